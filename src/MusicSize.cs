/*
 * Binds a slider and a toggle to the shared Player's music volume and music on/off state: Start
 * loads the current values into the widgets, and the two callbacks write widget changes back to
 * the Player.
 */
using UnityEngine;

public class MusicSize : MonoBehaviour {
	public UISlider sir;
	public UIToggle tog;

	/// <summary>
	/// False until the first OnToggleCallback, which only sets it and returns without touching the
	/// music.
	/// </summary>
	protected bool _One ;
	void Start () {
		// The slider shows twice the volume, so a volume of 0.5 fills the slider to 1.0;
		// OnSliderCallback halves the value back.
		sir.value = Player.GetInstance()._Music.volume *2.0f;
		tog.value = Player.GetInstance ().StopMusic;
	
	}
	public void OnSliderCallback()
	{

		Player.GetInstance()._Music.volume = sir.value/2.0f;
		print ("OnSliderCallback  .........");
	}
	public void OnToggleCallback()
	{

		if (!_One) {
				_One = true;
			
				return;
			}
		if (tog.value) {
						Player.GetInstance()._Music.Play();
						Player.GetInstance().StopMusic = true;
			Player.GetInstance()._Listener.enabled = true;
					} else {
						Player.GetInstance()._Music.Stop();
						Player.GetInstance().StopMusic = false;
			Player.GetInstance()._Listener.enabled = false;
				}
		print ("OnToggleCallback  .........");
	}
}
