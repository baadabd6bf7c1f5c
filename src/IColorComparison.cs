/*
 * Lets a type expose its current colour for reading through a shared contract.
 */
using UnityEngine;

public interface IColorComparison
{
	Color currentColor { get; }
}
