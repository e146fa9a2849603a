// Stand-in for the Unity engine's camera, renderers, text, audio and coroutine waits. Nothing is
// drawn or heard: each keeps the state the scripts set and read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		public const int width = 800, height = 600;
	}

	// An orthographic camera over the fixed screen size.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Host.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		Vector3 Half { get { return new Vector3(orthographicSize * Screen.width / Screen.height, orthographicSize, 1); } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			var c = transform.position;
			return new Vector3(c.x + (position.x - 0.5f) * 2 * Half.x, c.y + (position.y - 0.5f) * 2 * Half.y, c.z + position.z);
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			var d = position - transform.position;
			return new Vector3(d.x / (2 * Half.x) + 0.5f, d.y / (2 * Half.y) + 0.5f, d.z);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };

		public Material material { get { return materials[0]; } }
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { return offsets.GetValueOrDefault(propertyName); }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioClip : Object
	{
		public float length;

		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	// A disabled source plays nothing; a non-looping clip ends once its length has passed.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		bool playing;
		float startTime;

		public bool isPlaying
		{
			get { return enabled && playing && clip != null && (loop || Time.time < startTime + clip.length); }
		}

		// The delay is counted in samples at 44.1 kHz.
		public void Play(ulong delay = 0)
		{
			playing = enabled;
			startTime = Time.time + delay / 44100f;
		}

		public void Stop() { playing = false; }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
