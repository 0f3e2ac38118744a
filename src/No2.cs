using UnityEngine;

/// <summary>
/// Nitro: a higher top speed for a few seconds, then back.
/// </summary>
public class No2 : MonoBehaviour
{
	public float _jetSpeed = 20;
	public float _jetTime = 3;

	public void StartJet()
	{
		GetComponent<Car>()._maxSpeed += _jetSpeed;
		Invoke("StopJet", _jetTime);
	}

	private void StopJet()
	{
		GetComponent<Car>()._maxSpeed -= _jetSpeed;
	}
}
