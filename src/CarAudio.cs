/*
 * Plays the car's AudioSource at a given volume; RequireComponent keeps that AudioSource attached.
 */
using UnityEngine;

/// <summary>
/// The car's sounds.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class CarAudio : MonoBehaviour
{
	public void PlayExplosion(float volume_)
	{
		AudioSource explosion = GetComponent<AudioSource>();
		explosion.volume = volume_;
		explosion.Play();
	}
}
