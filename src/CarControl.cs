/*
 * Drives a car each physics step: it rolls and turns the wheels, turns a stored heading by the
 * front-right wheel angle, faces the transform along that heading, sets the rigidbody velocity
 * from the speed held in Car, then snaps the car onto the Track layer. Speed and acceleration live
 * on the shared Car component, so StopCar, CrashCar and RepairCar change motion by flipping the
 * sign of acceleration.
 */
using UnityEngine;

public class CarControl : MonoBehaviour
{
	protected Car _car;
	protected CarWheel _wheelFL;
	protected CarWheel _wheelFR;
	protected CarWheel _wheelBL;
	protected CarWheel _wheelBR;
	public Vector3 _currentCarDirection;
	protected float _rotateSpeedFactor;
	protected float _rotateBreakFactor;
	
	protected float _currentRotateDecay;
	protected float _breakRotateFactor;
	
	protected float _breakRotateRange;
	protected float _breakTimeCount;
	RaycastHit hit;//碰撞信息类
	protected Transform _carMesh;
	private Transform _carTransform;
	private Vector3 _lastPosition;
	
	private bool _isDrift;
				
	protected void Start ()
	{
		_carTransform=transform;
		_lastPosition=_carTransform.position;
		
		_car=GetComponent<Car>();
		_carMesh=_carTransform.FindChild("MeshTransform");
		_wheelFL=_car._wheelFL.GetComponent<CarWheel>();
		_wheelFR=_car._wheelFR.GetComponent<CarWheel>();
		_wheelBL=_car._wheelBL.GetComponent<CarWheel>();
		_wheelBR=_car._wheelBR.GetComponent<CarWheel>();
		
		_currentCarDirection=rigidbody.transform.forward;
		_rotateSpeedFactor=2;
		_rotateBreakFactor=35;
		
		_currentRotateDecay=0.01f;
		_breakRotateFactor	=0.01f;
		
		_breakRotateRange=0.01f;
		_breakTimeCount=10;
		
		_isDrift=true;
	}
	
	// Update is called once per frame
	protected void Update ()
	{
	}
	
	protected void FixedUpdate()
	{
		// The order matters: the heading is turned before the transform faces it, and the velocity
		// then follows the newly faced forward vector.
		ApplyDrift();
		ApplyCarWheel();
		ApplyMoveDirection();
		ApplyCarDirection();
		ApplyCarMove();
		FixPosition();
	}	
	
	protected void ApplyDrift()
	{
		
	}
	
	protected void ApplyCarWheel()
	{
		_wheelFL.Roll();
		_wheelFR.Roll();
		_wheelBL.Roll();
		_wheelBR.Roll();
		
		_wheelFL.Turn();
		_wheelFR.Turn();
	}
	
	protected void ApplyMoveDirection()
	{
		// The turn scales with steering angle and step time, so a zero wheel angle leaves the
		// heading unchanged.
		float elapsedAngle=_wheelFR._currentWheelAngle*Time.deltaTime*_rotateSpeedFactor;
		
		_currentCarDirection=HelperTools.RotateVector3(_currentCarDirection,elapsedAngle);
		
		// Above half of max speed, turning costs speed. Example: acceleration 1, wheel angle 4
		// gives deltaAcc 1 - 1/4 = 0.75; angles of 1 or less give 0.
		if(_car._currentSpeed>_car._maxSpeed*0.5f)
		{
			float deltaAcc=_car._acceleration-_car._acceleration/Mathf.Clamp(Mathf.Abs(_wheelFL._currentWheelAngle),1,_wheelFL._maxWheelAngle);
			
			_car._currentSpeed-=Mathf.Abs(elapsedAngle*0.5f)*0.8f+deltaAcc;
		}
	}
	
	protected void ApplyCarMove()
	{
		// Acceleration is added every step and speed is then clamped to 0..max, so a negative
		// acceleration brakes the car to zero but never reverses it.
		_car._currentSpeed+=_car._acceleration;
		_car._currentSpeed=Mathf.Clamp(_car._currentSpeed,0,_car._maxSpeed);
		
		float wheelRollSpeed=_car._currentSpeed*25;
		
		_wheelFL._currentWheelRollSpeed=wheelRollSpeed;
		_wheelFR._currentWheelRollSpeed=wheelRollSpeed;
		_wheelBL._currentWheelRollSpeed=wheelRollSpeed;
		_wheelBR._currentWheelRollSpeed=wheelRollSpeed;
		
		Vector3 forceVec=_carTransform.forward*_car._currentSpeed;
		rigidbody.velocity= forceVec;
	}	
	
	protected void ApplyCarDirection()
	{
		_carTransform.LookAt(_carTransform.position+_currentCarDirection);
		
		// The body mesh leans against the steering by one fifth of the wheel angle.
		_carMesh.localRotation=Quaternion.AngleAxis(-_wheelFL._currentWheelAngle*0.2f,Vector3.back);
	}
	
	private void FixPosition()
	{
        // The ray starts 30 units above the car and reaches 50 down, so track between 30 above and
        // 20 below is found; the car is then set 0.1 above the hit.
        if (Physics.Raycast(_carTransform.position + Vector3.up * 30, Vector3.down, out hit, 50.0f, 1 << LayerMask.NameToLayer("Track")))
		{
			_carTransform.position=new Vector3(_carTransform.position.x,hit.point.y+0.1f,_carTransform.position.z);
		}
	}
	
	public void StopCar()
	{
		_car._acceleration=-_car._acceleration;
	}
	
	public void ChangeToAI()
	{
		gameObject.AddComponent<CarAI>();
		GetComponent<CarEffects>().enabled=false;
	}

	
	public void CrashCar()
	{
		// After two seconds RepairCar flips the acceleration back.
		_car._currentSpeed = 5;					//撞到之后的速度
		_car._acceleration=-_car._acceleration;
		_car._isCrashed=true;

		Invoke("RepairCar",2);
	}
	
	public void RepairCar()
	{
		_car._isCrashed=false;
		_car._acceleration=-_car._acceleration;
	}
}
