using UnityEngine;

/// <summary>
/// A car's grade and stats, each stat between 0 and 1.
/// </summary>
public struct CarData
{
	public int _xingji;
	public float _jiasu;
	public float _Maxjiasu;
	public float _caokong;
	public float _danqi;
}
