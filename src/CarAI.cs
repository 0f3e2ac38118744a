using UnityEngine;

/// <summary>
/// Drives the car on by itself: CarControl keeps it going and this brings the front wheels back
/// to straight each physics step.
/// </summary>
public class CarAI : MonoBehaviour
{
	private void FixedUpdate()
	{
		Car car = GetComponent<Car>();
		car._wheelFL.GetComponent<CarWheel>()._currentWheelAngle = 0;
		car._wheelFR.GetComponent<CarWheel>()._currentWheelAngle = 0;
	}
}
