// Stands in for Unity 4's immediate-mode GUI (UnityEngine.GUI, GUIStyle): GUI.Button is true in the frame after the
// start's `gui CAPTION` (StandIn.Engine.GuiPressed); nothing is drawn.
using StandIn;

namespace UnityEngine
{
	public class GUI
	{
		public static bool Button(Rect position, string text)
		{
			return Engine.GuiPressed(text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
		}
	}

	public class GUIStyle
	{
	}
}
