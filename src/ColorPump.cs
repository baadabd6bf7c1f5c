/*
 * Stores the colour a bump carries, which Level sets to blue.
 */
using UnityEngine;

public class ColorPump : MonoBehaviour
{
	public Color currentColor;
}
