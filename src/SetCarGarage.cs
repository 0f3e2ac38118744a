/*
 * Button handlers that each load a scene: viewing cars, returning to the garage, or starting play.
 */
using UnityEngine;
/// <summary>
/// 到达车库
/// </summary>
public class SetCarGarage : MonoBehaviour {

    public void OnCarGarage()
    {
        print("跳转查看车辆");
        Application.LoadLevel("CanCarage");
       
      
    }
    public void OnBack() {
        Application.LoadLevel("Garage");
    }

    public void OnGoGame()
    {
        // A WindowSize above 1900 loads guankaScene2; exactly 1900 still loads guankaScene.
        if (Player.GetInstance().WindowSize > 1900)
        {
            Application.LoadLevel("guankaScene2"); 

        }
        else
        {
            Application.LoadLevel("guankaScene");
        }
    }
}
