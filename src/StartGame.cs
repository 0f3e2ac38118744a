/*
 * On the start button, loads LoadingScene when the game data's found flag is false, and Garage
 * otherwise.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {

	public void OnStartButton()
	{
		GameDataManager gdm = this.gameObject.GetComponent<GameDataManager>();
		
		if(gdm.gameData.found == false)
		{
			print("第一次进入游戏！");
			Application.LoadLevel("LoadingScene");
		}
		else
		{
			print("第二次进入游戏");
			Application.LoadLevel("Garage");
		}

	}
}
