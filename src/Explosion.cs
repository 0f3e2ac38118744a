/*
 * Spawns the big explosion at this object's pose and plays the player car's explosion sound.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {

	public Transform _explosionBig;

	public void Boom()
	{
		Instantiate(_explosionBig,transform.position,transform.rotation);
		TrackManager.GetInstance()._PlayerCar.GetComponent<CarAudio>().PlayExplosion(1);
	}
}
