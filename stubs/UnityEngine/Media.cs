// Plain stand-in for the Unity engine (namespace UnityEngine), written for this project from what
// its scripts call: renderers with material colours, audio, light and texture. Nothing is drawn
// or heard; the state is kept so that it can be read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Color GetColor(string propertyName)
		{
			Color color;
			return colors.TryGetValue(propertyName, out color) ? color : Color.white;
		}

		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioListener : Behaviour
	{
	}

	public class Light : Behaviour
	{
	}

	public class Texture : Object
	{
	}
}
