/*
 * Plus, Equals and keypad-plus multiply the intensity of every Light under "-GameState-" by 1.2,
 * and minus divides it: 1 becomes 1.2, then 1.44, and one minus takes it back to 1.2.
 */
using UnityEngine;

public class GammaControls : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Equals)||Input.GetKeyDown(KeyCode.Plus)||Input.GetKeyDown(KeyCode.KeypadPlus))
		{
			foreach(Light light in GameObject.Find("-GameState-").GetComponentsInChildren<Light>())
			{	
				light.intensity *= 1.2f;
			}
		}
		if(Input.GetKeyDown(KeyCode.Minus)||Input.GetKeyDown(KeyCode.KeypadMinus))
		{
			foreach(Light light in GameObject.Find("-GameState-").GetComponentsInChildren<Light>())
			{	
				light.intensity/= 1.2f;
			}
		}
	}
}
