using UnityEngine;

/// <summary>
/// The race's counts of nitro and missiles used, and its time, which stops while the game is paused.
/// </summary>
public class RaceCount : MonoBehaviour
{
	public int UseNo2Count;
	public int UseMissileCount;
	public float _raceTime;

	private void Update()
	{
		_raceTime += Time.deltaTime;
	}
}
