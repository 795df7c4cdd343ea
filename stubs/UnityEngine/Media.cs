// Engine stand-in: renderers, materials, sound and animation. Nothing is drawn or heard; what the
// scripts ask for is kept so that a host can read it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		public Material(string name) { this.name = name; }
		public Material(Material source) : this(source.name)
		{
			color = source.color; mainTexture = source.mainTexture;
			offsets = new Dictionary<string, Vector2>(source.offsets); scales = new Dictionary<string, Vector2>(source.scales);
		}
		public Vector2 mainTextureScale
		{
			get { return scales.TryGetValue("_MainTex", out Vector2 s) ? s : new Vector2(1, 1); }
			set { scales["_MainTex"] = value; }
		}
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material("Default");
		internal override Component Copy() { var r = (Renderer)base.Copy(); r.material = new Material(material); return r; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		/// <summary>What was played, a line each: "Play clip", "PlayOneShot clip", "Stop", "Pause".</summary>
		public readonly List<string> played = new List<string>();

		/// <summary>
		/// Records the clip name and sets isPlaying, which stays true until Stop or Pause. In
		/// Unity, isPlaying turns false by itself when a clip that does not loop ends.
		/// </summary>
		public void Play() { isPlaying = true; played.Add("Play " + clip?.name); }
		public void Stop() { isPlaying = false; played.Add("Stop"); }
		public void Pause() { isPlaying = false; played.Add("Pause"); }
		public void PlayOneShot(AudioClip clip) { played.Add("PlayOneShot " + clip?.name); }
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public string clip = "";
		public bool isPlaying;
		/// <summary>The clips played, in order.</summary>
		public readonly List<string> played = new List<string>();
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public bool Play() { return Play(clip); }
		/// <summary>
		/// Always returns true and only records the name, whereas Unity's Play returns false when
		/// the object has no clip of that name.
		/// </summary>
		public bool Play(string animation) { isPlaying = true; played.Add(animation); return true; }
		public void Stop() { isPlaying = false; }
		public AnimationState this[string name]
		{
			get { if (!states.ContainsKey(name)) states[name] = new AnimationState(); return states[name]; }
		}
	}

	public class Animator : Behaviour { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class LineRenderer : Renderer
	{
		public readonly Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public bool isStopped;
		public int emitted;
		public void Emit(int count) { emitted += count; }
	}
}
