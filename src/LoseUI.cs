/*
 * Returns to the Garage scene with the music playing and timeScale reset to 1.
 */
using UnityEngine;

public class LoseUI : MonoBehaviour {

	public void returnHall()
	{
		Application.LoadLevel("Garage");
		Player.GetInstance().SetXinShouJiaoCheng();
		Player.GetInstance()._Music.Play ();
		Time.timeScale = 1f;
	}
}
