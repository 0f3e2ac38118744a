/*
 * A plain data class that GameDataManager serializes with XmlSerializer, so each public field
 * becomes one XML element in the save file.
 */
using UnityEngine;

/// <summary>
/// The saved game. A new game starts with these values.
/// </summary>
public class GameData
{
	/// <summary>
	/// Starts at 1001, the same as _GuankaID, while CarMax starts at 1005.
	/// </summary>
	public int _id = 1001;
	public int CarMax = 1005;
	/// <summary>
	/// This is the only flag that starts true; every other bool starts false.
	/// </summary>
	public bool Limit_button = true;
	public int _GuankaID = 1001;
	public bool _Jishu;
	public bool found;

	public bool Carlock_two;
	public bool Carlock_three;
	public bool Carlock_four;
	public bool Carlock_five;

	public bool _guanka1;
	public bool _guanka2;
	public bool _guanka3;
	public bool _guanka4;
	public bool _guanka5;
	public bool _guanka6;
	public bool _guanka7;
	public bool _guanka8;

	public bool _suo2;
	public bool _suo3;
	public bool _suo4;
	public bool _suo5;
	public bool _suo6;
	public bool _suo7;
	public bool _suo8;

	public int Number;
	public bool NovicePackage;
	public int Missile;
	public int Nitrogen;
	public bool Newbie_buy;
}
