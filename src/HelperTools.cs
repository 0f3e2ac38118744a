using UnityEngine;

public static class HelperTools
{
	/// <summary>
	/// The vector turned about the up axis by that many degrees.
	/// </summary>
	public static Vector3 RotateVector3(Vector3 vector, float angle)
	{
		return Quaternion.AngleAxis(angle, Vector3.up) * vector;
	}
}
