// The race scenes: the tutorial "1000" and the races "1001" to "1008", built as the engine would
// from their scene files.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Builds a race: the ground, a player car and a rival car, the track manager, the HUD, win and
	/// lose panels, the item prompt, and nitro and missile buttons. Only level "1000" goes on to
	/// add the tutorial objects.
	/// </summary>
	static void Race(string level)
	{
		GameObject track = Obj("Track", null, 0, 0);
		track.layer = LayerMask.NameToLayer("Track");
		// Scaled to 4000 by 4000 with a BoxCollider, this gives the cars a wide flat ground on the
		// "Track" layer.
		track.transform.localScale = new Vector3(4000, 1, 4000);
		track.AddComponent<BoxCollider>();

		// The player starts at z 0 with top speed 40 and acceleration 0.5; the rival starts 20
		// ahead with 30 and 0.3. The rival is therefore in front, where LaunchSocket looks for a
		// target.
		Car player = RaceCar("PlayerCar", 0, 40, 0.5f);
		player.gameObject.tag = "Player";
		player.gameObject.AddComponent<No2>();
		player.gameObject.AddComponent<LaunchSocket>();
		Car rival = RaceCar("RivalCar", 20, 30, 0.3f);
		rival.gameObject.AddComponent<CarAI>();
		// The big explosion is made a prefab and handed to the rival's Explosion component, which
		// LaunchSocket's Launch triggers on the car it hits.
		GameObject explosion = Engine.Prefab(Obj("ExplosionBig"));
		explosion.AddComponent<ExplosionCompeleted>();
		rival.gameObject.AddComponent<Explosion>()._explosionBig = explosion.transform;

		GameObject manager = Obj("TrackManager");
		manager.AddComponent<TrackManager>()._raceLength = 500;
		manager.AddComponent<RaceCount>();

		GameObject ui = Obj("UI Root", null, 0, 0, UIRootScale);
		RaceUI raceUI = Add<RaceUI>("RaceUI", ui);
		raceUI._steerSensitive = 0.5f;
		raceUI._uiSteer = Add<UISlider>("Slider_Steer", ui);
		// Moving the steer slider calls OnSteering, which is also how the "slide" command reaches
		// steering.
		raceUI._uiSteer.onChange = raceUI.OnSteering;
		raceUI._uiSpeed = Label("Label_Speed", ui, "0");
		raceUI._speedProgress = Sprite("Speed_Bar", ui, "sudu");
		raceUI._speedProgress.fillAmount = 0;
		raceUI._no = Label("Label_No", ui);
		raceUI._uiHint = Label("Label_Hint", ui);
		// Both hint tweens come from Tween, so they stay disabled until the game plays them.
		Tween<TweenScale>(raceUI._uiHint, 0.5f).from = Vector3.one * 2;
		Tween<TweenAlpha>(raceUI._uiHint, 2).to = 0;
		Button("Button_Hint", ui, () => raceUI.OnHint("GO"));
		// The lambda reads the player's nitrogen only when clicked, so it shows the count at that
		// moment.
		Button("Button_ShowNo", ui, () => raceUI.ShowNo(Player.GetInstance()._Nitrogen));
		CarControl control = player.GetComponent<CarControl>();
		Button("Button_StopCar", ui, control.StopCar);
		Button("Button_ChangeToAI", ui, control.ChangeToAI);

		raceUI._winPanel = Panel("Panel_Win", ui, 0);
		// The win and lose panels start inactive, so "click" cannot find their buttons until they
		// are shown.
		raceUI._winPanel.gameObject.SetActive(false);
		GameObject win = raceUI._winPanel.gameObject;
		raceUI._minuteLabel = Label("Label_Minute", win);
		raceUI._secondLabel = Label("Label_Second", win);
		raceUI._millisecondLabel = Label("Label_Millisecond", win);
		raceUI._missleCountLabel = Label("Label_MissileCount", win);
		raceUI._no2CountLabel = Label("Label_No2Count", win);
		Button("Button_WinReturnHall", win, win.AddComponent<WinUI>().returnHall);
		raceUI._losePanel = Panel("Panel_Lose", ui, 0);
		raceUI._losePanel.gameObject.SetActive(false);
		GameObject lose = raceUI._losePanel.gameObject;
		Button("Button_LoseReturnHall", lose, lose.AddComponent<LoseUI>().returnHall);

		// Parks the item prompt at y -2000, off screen, until it is moved in.
		UIPanel item = Panel("Panel_Item", ui, -2000);
		ItemPrompt(ui, item, Label("Label_DanQi", item.gameObject), Label("Label_DaoDan", item.gameObject));
		OnBuyItem prompt = item.GetComponent<OnBuyItem>();
		Button("Button_BuyNo2", item.gameObject, item.gameObject.AddComponent<BuyNo2UI>().BuyNo2);
		Button("Button_BuySocket", item.gameObject, item.gameObject.AddComponent<BuySocketUI>().BuySocket);

		// Created with no click handler because its handler lives on a component added to the
		// button itself; onClick is set once that component exists.
		UISprite no2Button = Button("Button_No2", ui, null);
		No2UI no2 = no2Button.gameObject.AddComponent<No2UI>();
		no2Button.GetComponent<UIButton>().onClick = no2.StartNo2;
		no2._num = Label("Label_No2Num", no2Button.gameObject);
		UISprite socketButton = Button("Button_Socket", ui, null);
		SocketUI socket = socketButton.gameObject.AddComponent<SocketUI>();
		socketButton.GetComponent<UIButton>().onClick = socket.LaunchSocket;
		socket._num = Label("Label_SocketNum", socketButton.gameObject);
		// The nitro and missile buttons share one item prompt: its panel, its picture and its two
		// buy buttons.
		no2._buyPanel = socket._buyPanel = item;
		no2._title = socket._title = prompt.pSprite;
		no2._buyMissle = socket._buyMissle = prompt._Button1;
		no2._buyNo2 = socket._buyNo2 = prompt._Button2;

		// Races 1001 to 1008 end here; only the tutorial continues.
		if (level != "1000")
			return;
		// The tutorial's steps wait inactive until its sequence shows each.
		GameObject finger = Sprite("TeachFinger", ui, "shouzhi").gameObject;
		finger.transform.localPosition = new Vector3(200, 0, 0);
		Tween<TweenPosition>(finger.transform, 1);
		finger.AddComponent<TeachFinger>();
		finger.SetActive(false);
		GameObject teachNo2 = Obj("TeachNo2UI", ui);
		teachNo2.AddComponent<TeachNo2UI>()._no2 = no2;
		teachNo2.SetActive(false);
		GameObject teachSocket = Obj("TeachSocketUI", ui);
		teachSocket.AddComponent<TeachSocketUI>()._socket = socket;
		teachSocket.SetActive(false);
		GameObject teachOver = Obj("TeachOver", ui);
		TeachOver over = teachOver.AddComponent<TeachOver>();
		over._no2 = no2Button.GetComponent<UIButton>();
		over._socket = socketButton.GetComponent<UIButton>();
		teachOver.SetActive(false);
	}

	/// <summary>
	/// Places the car 0.6 above its parent at the given z and puts four wheels at x ±0.8, z ±1.3,
	/// 0.3 below the body.
	/// </summary>
	static Car RaceCar(string name, float z, float maxSpeed, float acceleration)
	{
		GameObject go = Obj(name);
		go.transform.localPosition = new Vector3(0, 0.6f, z);
		Car car = go.AddComponent<Car>();
		car._maxSpeed = maxSpeed;
		car._acceleration = acceleration;
		car._wheelFL = Wheel("Wheel_FL", go, -0.8f, 1.3f);
		car._wheelFR = Wheel("Wheel_FR", go, 0.8f, 1.3f);
		car._wheelBL = Wheel("Wheel_BL", go, -0.8f, -1.3f);
		car._wheelBR = Wheel("Wheel_BR", go, 0.8f, -1.3f);
		Obj("MeshTransform", go);
		GameObject lines = Obj("SpeedLine", go);
		lines.AddComponent<Renderer>();
		// Reads an EffectCarSpeedLine from the car object, so one must be there once Car has been
		// added.
		go.GetComponent<EffectCarSpeedLine>()._speedLine = lines;
		return car;
	}

	static GameObject Wheel(string name, GameObject car, float x, float z)
	{
		GameObject wheel = Obj(name, car);
		wheel.transform.localPosition = new Vector3(x, -0.3f, z);
		wheel.AddComponent<CarWheel>();
		return wheel;
	}
}
