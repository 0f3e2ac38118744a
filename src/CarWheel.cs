using UnityEngine;

/// <summary>
/// One wheel: rolls about its axle and turns by the steer angle, kept within the maximum.
/// </summary>
public class CarWheel : MonoBehaviour
{
	public float _currentWheelAngle;
	public float _maxWheelAngle = 30;
	public float _currentWheelRollSpeed;
	private float _rollAngle;

	public void Roll()
	{
		_rollAngle = (_rollAngle + _currentWheelRollSpeed * Time.deltaTime) % 360;
		transform.localRotation = Quaternion.Euler(_rollAngle, _currentWheelAngle, 0);
	}

	public void Turn()
	{
		_currentWheelAngle = Mathf.Clamp(_currentWheelAngle, -_maxWheelAngle, _maxWheelAngle);
		transform.localRotation = Quaternion.Euler(_rollAngle, _currentWheelAngle, 0);
	}
}
