using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The race scene's track. The first car to cover the race length ends the race: the player's car
/// wins and is handed to the AI, a rival's makes the player lose.
/// </summary>
public class TrackManager : MonoBehaviour
{
	public GameObject _PlayerCar;
	public float _raceLength = 500;

	private static TrackManager instance = null;
	private Dictionary<Car, Vector3> _lastPositions = new Dictionary<Car, Vector3>();
	private Dictionary<Car, float> _distances = new Dictionary<Car, float>();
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
			Vector3 last;
			float distance;
			_lastPositions.TryGetValue(car, out last);
			_distances.TryGetValue(car, out distance);
			if (_lastPositions.ContainsKey(car))
				distance += Vector3.Distance(last, car.transform.position);
			_lastPositions[car] = car.transform.position;
			_distances[car] = distance;
			if (distance >= _raceLength)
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
