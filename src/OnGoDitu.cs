/*
 * Loads one of two level-select scenes, choosing by whether the screen is at least 1920 pixels
 * wide.
 */
using UnityEngine;

public class OnGoDitu : MonoBehaviour {


	public void OnGoDituScene()
	{
		if (Screen.width >= 1920) {
			Application.LoadLevel("guankaScene2");
		}else{
			Application.LoadLevel("guankaScene");
		}

	}
}
