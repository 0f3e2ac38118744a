/*
 * Returns to Garage, calls SetUnlocklevels(true) and restarts the music.
 */
using UnityEngine;

public class WinUI : MonoBehaviour {

	public void returnHall()
	{
		Application.LoadLevel("Garage");
		Player.GetInstance().SetUnlocklevels(true);
		Player.GetInstance()._Music.Play ();
	}
	
}
