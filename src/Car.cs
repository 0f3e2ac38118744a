/*
 * Holds a car's speed, acceleration, wheel, GPS-marker and crash fields as a Unity component with
 * no logic of its own.
 */
using UnityEngine;

/// <summary>
/// Unity adds each listed component when Car is attached and blocks removing them while Car stays.
/// </summary>
[RequireComponent(typeof(CarEffects))]
[RequireComponent(typeof(EffectCarSpeedLine))]
[RequireComponent(typeof(CarCollide))]
[RequireComponent(typeof(CarAudio))]
[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(CarControl))]
[RequireComponent(typeof(EffectCarCollide))]
public class Car : MonoBehaviour {
    public float _maxSpeed;
    public float _currentSpeed;
    public float _acceleration;
    public GameObject _wheelFL;
    public GameObject _wheelFR;
    public GameObject _wheelBL;
    public GameObject _wheelBR;

    public float _steerFeedback;

    public Transform _gpsFront;
    public Transform _gpsBack;

    public bool _isCrashed;
}
