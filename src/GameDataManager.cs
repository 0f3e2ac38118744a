using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Keeps the saved game as XML in one file under persistentDataPath, shared by every
/// GameDataManager. It loads when it wakes; with no file, it holds a new game.
/// </summary>
public class GameDataManager : MonoBehaviour
{
	public GameData gameData;

	private static string DataPath
	{
		get { return Path.Combine(Application.persistentDataPath, "GameData.xml"); }
	}

	void Awake()
	{
		Load();
	}

	public void Load()
	{
		if (!File.Exists(DataPath))
		{
			gameData = new GameData();
			return;
		}
		using (FileStream stream = File.OpenRead(DataPath))
		{
			gameData = (GameData)new XmlSerializer(typeof(GameData)).Deserialize(stream);
		}
	}

	public void Save()
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		using (FileStream stream = File.Create(DataPath))
		{
			new XmlSerializer(typeof(GameData)).Serialize(stream, gameData);
		}
	}
}
