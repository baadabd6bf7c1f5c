// Stand-ins for the plugins: Odin Inspector, DOTween, Unity Ads, Unity UI, Ultimate Joystick.
namespace DG.Tweening { }
namespace UnityEngine.Advertisements { }
namespace UnityEngine.UI { }

namespace Sirenix.OdinInspector
{
	public class GUIColorAttribute : System.Attribute { public GUIColorAttribute(string color) { } }
	public class ReadOnlyAttribute : System.Attribute;
}

public static class UltimateJoystick
{
	public static float GetHorizontalAxis(string name) => 0;
	public static float GetVerticalAxis(string name) => 0;
}
