using UnityEngine;

/// <summary>
/// Fires a missile at the nearest car ahead, which explodes and crashes. With none ahead it hits
/// nothing.
/// </summary>
public class LaunchSocket : MonoBehaviour
{
	public void Launch()
	{
		Car target = null;
		float nearest = float.MaxValue;
		foreach (Car car in FindObjectsOfType<Car>())
		{
			Vector3 offset = car.transform.position - transform.position;
			if (car.gameObject != gameObject && Vector3.Dot(offset, transform.forward) > 0 && offset.magnitude < nearest)
			{
				nearest = offset.magnitude;
				target = car;
			}
		}
		if (target == null)
			return;
		target.GetComponent<Explosion>().Boom();
		target.GetComponent<CarControl>().CrashCar();
	}
}
