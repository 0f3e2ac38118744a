/*
 * Slides a settings panel in and out with one position tween, and exits the app on Android.
 */
using UnityEngine;



public class Setup : MonoBehaviour {

    public TweenPosition pos;

    public void OnGoSetUp() {
        pos.PlayForward();
    }

    public void InSetUp() {
        pos.PlayReverse();
    }

    public void OnGameOver()
    {
         // The using blocks dispose both Java wrappers once exit has been called on the current
         // Unity activity.
         using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
         {
             using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
             {
                 jo.Call("exit");
             }
         }
    }

    public void OkGameSettings()
    {
       // Confirming settings closes the panel just as InSetUp does.
       pos.PlayReverse();
    }


}
