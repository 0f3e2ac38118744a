using UnityEngine;

public class TestAudio : MonoBehaviour {



	// Use this for initialization
	void Start () {
		// Keeps this object alive across scene loads, so the Escape/End exit check runs in every
		// scene.
		DontDestroyOnLoad (this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.End))
		{
			// 当用户按下ESCAPE  
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					// Calls a Java method named "exit" on the current Android activity; that
					// method must exist there.
					jo.Call("exit");
				}
			}
		}
	}
}
