// A stand-in for the Unity engine: a text on the screen (nothing is drawn).
using System.Linq;

namespace UnityEngine;

/// <summary>
/// A text whose upper-left corner is transform.position in the viewport (0 to 1).
/// </summary>
public class GUIText : Behaviour {
	const float charWidth = 8;
	const float lineHeight = 16;
	public string text = "";
	public Color color = new Color(1, 1, 1, 1);

	/// <summary>
	/// True where the screen point falls in the text's box, a fixed width a character and height
	/// a line; never on an empty text.
	/// </summary>
	public bool HitTest (Vector3 screenPoint)
	{
		string[] lines = text.Split('\n');
		float left = transform.position.x * Screen.width;
		float top = transform.position.y * Screen.height;
		return text != "" && screenPoint.x >= left && screenPoint.x <= left + lines.Max(line => line.Length) * charWidth
			&& screenPoint.y <= top && screenPoint.y >= top - lines.Length * lineHeight;
	}
}
