/*
 * Each physics step shows the speed-line effect while the car's speed exceeds 90% of its max speed
 * and stops it otherwise; Start replaces the default of 50.
 */
using UnityEngine;

public class CarEffects : MonoBehaviour {
	
	protected Car _car;
	protected EffectCarSpeedLine _carSpeedLine;
	
	protected float _showSpeedLine=50;//当达到这个速度的时候，出现速度线
	
	private void Start ()
	{
		_car=GetComponent<Car>();
		_carSpeedLine=GetComponent<EffectCarSpeedLine>();
		_showSpeedLine=_car._maxSpeed*0.9f;
	}	
	
	private void FixedUpdate()
	{
		ApplySpeedLine();
	}
	
	private void ApplySpeedLine()
	{
		if(_car._currentSpeed>_showSpeedLine)
		{
			_carSpeedLine.ShowFastEffect(_car._currentSpeed,_showSpeedLine,_car._maxSpeed);
		}
		else
		{
			_carSpeedLine.StopFastEffect();
		}
	}
}
