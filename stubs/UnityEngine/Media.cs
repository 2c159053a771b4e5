// Stand-in for the Unity engine (not Unity's code): lights, renderers, camera, animation, sound and GUI.
// Nothing is rendered or heard: each keeps the state that the scripts set, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum LightType { Spot, Point }

	public enum LightRenderMode { Auto, ForcePixel }

	public class Light : Behaviour
	{
		public Color color;
		public LightType type = LightType.Point;
		public float range = 10;
		public float intensity = 1;
		public LightRenderMode renderMode;
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material();
	}

	public class Camera : Behaviour
	{
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public List<AudioClip> oneShots = new List<AudioClip>();

		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		/// <summary>
		/// The delay is ignored and playback counts as started at once, whereas Unity first waits
		/// that many samples.
		/// </summary>
		public void Play(ulong delay) { Play(); }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Texture
	{
	}

	public class Texture2D : Texture
	{
		public static readonly Texture2D whiteTexture = new Texture2D();
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class GUI
	{
		public static Color color;
		public static List<Rect> drawn = new List<Rect>();

		public static void DrawTexture(Rect position, Texture image) { drawn.Add(position); }
	}
}
