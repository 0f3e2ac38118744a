using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The race scene's track. The first car to cover the race length along the track ends the race:
/// the player's car wins and is handed to the AI, a rival's makes the player lose.
/// </summary>
public class TrackManager : MonoBehaviour
{
	public GameObject _PlayerCar;
	public float _raceLength = 500;

	private static TrackManager instance = null;
	private Dictionary<Car, Vector3> _starts = new Dictionary<Car, Vector3>();
	private bool _isOver;

	public static TrackManager GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance = this;
		_PlayerCar = GameObject.FindGameObjectWithTag("Player");
	}

	private void FixedUpdate()
	{
		if (_isOver)
			return;
		foreach (Car car in FindObjectsOfType<Car>())
		{
			if (!_starts.ContainsKey(car))
				_starts[car] = car.transform.position;
			// The race length is measured along the track, which runs along this object's forward.
			if (Vector3.Dot(car.transform.position - _starts[car], transform.forward) >= _raceLength)
			{
				EndRace(car);
				return;
			}
		}
	}

	private void EndRace(Car winner)
	{
		_isOver = true;
		RaceUI raceUI = FindObjectOfType<RaceUI>();
		if (winner.gameObject == _PlayerCar)
		{
			RaceCount count = GetComponent<RaceCount>();
			raceUI.ShowWin(count._raceTime, count.UseMissileCount, count.UseNo2Count);
			_PlayerCar.GetComponent<CarControl>().ChangeToAI();
		}
		else
		{
			raceUI.ShowLose();
		}
	}
}
