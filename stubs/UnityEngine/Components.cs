// Stand-ins for Unity's components and assets (not the real engine): no rendering, no sound, no physics;
// each keeps the state that the scripts set and read, so that the host can show it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture2D : Object { }
	public class AudioClip : Object { }
	public class Material : Object { }

	public class GUITexture : Behaviour
	{
		public Texture2D texture;
		// No screen layout here: only touches call it, and the desktop player has none.
		public bool HitTest(Vector2 screenPosition) { return false; }
	}

	public class GUIText : Behaviour { public string text; }
	public class TextMesh : Component { public string text; }
	public class Renderer : Component { public Material material; }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { Debug.Log("sound " + clip.name); }
	}

	public class Animation : Behaviour
	{
		public Dictionary<string, float> clips = new Dictionary<string, float>();
		public string clip;
		public bool playAutomatically;
		string playing;
		float left;

		public void Play(string animation) { playing = animation; left = clips[animation]; }
		public bool IsPlaying(string name) { return playing == name && left > 0; }
		internal void Advance(float seconds) { left -= seconds; }
	}

	// A box around the object's position; the host sets its size (a zero size is never hit by a ray).
	public class Collider : Component { public Vector3 size; }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force) { velocity = velocity + force; }
		public void Sleep() { velocity = Vector3.zero; }
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Engine.Everything().Where(g => g.active && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(); }
		}
		// The screen point (x, y) looks straight down onto the world's (x, z = y).
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, 1000, position.y), new Vector3(0, -1, 0)); }
	}

	public static class Physics
	{
		// The ray of ScreenPointToRay, straight down: the first box that it meets is the one with the highest top.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float top = float.MinValue;
			foreach (GameObject go in Engine.Everything().Where(g => g.active))
			{
				Collider c = go.GetComponent<Collider>();
				Vector3 p = go.transform.position;
				if (c == null || System.Math.Abs(origin.x - p.x) * 2 >= c.size.x || System.Math.Abs(origin.z - p.z) * 2 >= c.size.z || p.y + c.size.y / 2 <= top)
					continue;
				top = p.y + c.size.y / 2;
				hitInfo.collider = c;
				hitInfo.point = new Vector3(origin.x, top, origin.z);
			}
			return hitInfo.collider != null;
		}
	}
}
