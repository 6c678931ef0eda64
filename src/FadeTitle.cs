using UnityEngine;

/// <summary>
/// Disabled until the story enables it; then fades the title's text out over 2 seconds and hides
/// the title.
/// </summary>
public class FadeTitle : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		GUIText title = GetComponent<GUIText>();
		title.color = new Color(title.color.r, title.color.g, title.color.b, title.color.a - Time.deltaTime/2);
		if(title.color.a <= 0)
		{
			gameObject.SetActive(false);
		}
	}
}
