/*
 * Drives the race HUD and steering. Update finds the Player-tagged car, then each frame turns its
 * front wheels from drag or tilt input and shows its speed. ShowWin, ShowLose, OnHint and ShowNo
 * are public entry points for the end panels, the hint label and the number label.
 */
using UnityEngine;

public class RaceUI : MonoBehaviour 
{
	/// 汽车控制变量
	public UISlider _uiSteer;
	public Transform _steerSprite;
	public Transform _steerCenter;
	protected bool _isSteering;
	protected float _currentSteerValue;
	protected float _steerRadius;
	protected float _steerControl;

	/// 速度变量
	public UILabel _uiSpeed;
	protected Car _car;
	protected CarWheel _wheelFL;
	protected CarWheel _wheelFR;

	/// 转向相关变量
	public UILabel _uiHint;
	public Texture _steerImg;
	public Vector2 _steerSize;
	public float _steerSensitive;
	protected Vector2 _steerPos;
	protected float _gravitySensitive;
	public bool _IsGravitySensor { get; set; }

	/// 过关
	public UISprite _speedProgress;
	public UIPanel _winPanel;
	public UIPanel _losePanel;
	public UILabel _minuteLabel;
	public UILabel _secondLabel;
	public UILabel _millisecondLabel;
	
	public UILabel _missleCountLabel;
	public UILabel _no2CountLabel;

	/// 氮气
	public UILabel _no;
	
	
	private void Start()
	{
		_IsGravitySensor = true;
		// Tilt steering uses 50 times the drag sensitivity. For example, _steerSensitive 0.4 gives
		// 20, so acceleration.x 0.5 sets the wheel angle to 10.
		_gravitySensitive = _steerSensitive *50f;

		_isSteering = true;
		_currentSteerValue = 0;
		_steerRadius = 520;
		_steerControl = 20;
		
	}
	
	
	/// <summary>
	/// Maps a slider value in 0..1 to 0.5..-0.5 in reverse: 0 gives 0.5, 0.5 gives 0 and 1 gives
	/// -0.5.
	/// </summary>
	private float GetRealSliderValue(float TargetValue)
	{
		return (1 - TargetValue) - (0.5f);
		
	}
	
	public void OnHoldSteer () 
	{
		_isSteering = true;
	}
	
	public void OnSteering()
	{
		_currentSteerValue = GetRealSliderValue(_uiSteer.value);
	}
	
	public void OnReleaseSteer()
	{
		_isSteering = false;
		_currentSteerValue = 0;
	}
	
	private void FindTarget()
	{
		_car = GameObject.FindGameObjectWithTag("Player").GetComponent<Car>();
		_wheelFL = _car._wheelFL.GetComponent<CarWheel>();
		_wheelFR = _car._wheelFR.GetComponent<CarWheel>();
	}
	
	private void Update()
	{
		// The car is looked up on demand, and the frame that finds it returns before steering.
		if (!_car)
		{
			FindTarget();
			return;
		}
		ApplyUISteer();
		
		
		ApplyUISpeed();
	}
	
	private void ApplyUISteer()
	{
		float delta = 0.0f;
		// While button 0 is held, drag adds to the current wheel angle. Otherwise tilt sets the
		// angle outright, so letting go hands steering straight back to the accelerometer.
		if (Input.GetMouseButton(0))
		{
			if(Input.touchCount > 0)
			{
				delta = Input.GetTouch(0).deltaPosition.x;
			}
			else
			{
				delta = Input.GetAxis("Mouse X");
			}
			
			_wheelFL._currentWheelAngle += delta * _steerSensitive;
			_wheelFR._currentWheelAngle += delta * _steerSensitive;
		}
		else
		{
			_wheelFL._currentWheelAngle = Input.acceleration.x * _gravitySensitive;
			_wheelFR._currentWheelAngle = Input.acceleration.x * _gravitySensitive;
		}
	}

	
	private void ApplyUISpeed()
	{
		// The bar is capped at 0.9, so top speed never fills it; for example, speed 30 of a 60
		// maximum gives 0.5.
		_speedProgress.fillAmount = Mathf.Clamp(_car._currentSpeed / _car._maxSpeed, 0.0f, 0.9f);
		_uiSpeed.text = ((int)(_car._currentSpeed * 3)).ToString();
	}

	public void OnHint(string hint_, float duration_ = 2f)
	{
		_uiHint.text = hint_;
		_uiHint.GetComponent<TweenScale>().ResetToBeginning();
		_uiHint.GetComponent<TweenAlpha>().ResetToBeginning();
		_uiHint.GetComponent<TweenScale>().PlayForward();
		_uiHint.GetComponent<TweenAlpha>().duration = duration_;
		_uiHint.GetComponent<TweenAlpha>().PlayForward();
	}
	
	public void ShowWin( float time_, int useMissileCount_, int useNo2Count_)
	{
		// For example, 125.25 s shows 2 minutes, 5 seconds and 250, the last from (5.25 * 1000) %
		// 1000.
		_minuteLabel.text = ((int)(time_ / 60)).ToString();
		_secondLabel.text = ((int)(time_ % 60)).ToString();
		_millisecondLabel.text = ((int)(time_ % 60 * 1000) % 1000).ToString();
		_missleCountLabel.text = useMissileCount_.ToString();
		_no2CountLabel.text = useNo2Count_.ToString();
		_winPanel.gameObject.SetActive(true);
	}


	
	public void ShowLose()
	{
		_losePanel.gameObject.SetActive(true);
	}
	
	public void ShowNo(int no_)
	{
		if (_no)
		{
			_no.text = no_.ToString();
		}
	}
	
}
