// Stand-in for the Unity engine (UnityEngine): the engine's components and assets. They keep the
// values and the play state that the scripts set and read; nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 64;
		public int height = 64;
	}

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class MovieTexture : Texture
	{
		public bool loop;

		/// <summary>
		/// Play does nothing here and no play state is kept, whereas Unity's MovieTexture starts
		/// the movie.
		/// </summary>
		public void Play() { }
	}

	public class Material : Object
	{
		private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		private readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		private readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Material() { }
		public Material(Material source)
		{
			name = source.name;
			foreach (KeyValuePair<string, Texture> p in source.textures) textures[p.Key] = p.Value;
			foreach (KeyValuePair<string, Vector2> p in source.offsets) offsets[p.Key] = p.Value;
			foreach (KeyValuePair<string, Vector2> p in source.scales) scales[p.Key] = p.Value;
			foreach (KeyValuePair<string, Color> p in source.colors) colors[p.Key] = p.Value;
		}

		public void CopyPropertiesFromMaterial(Material source)
		{
			Material copy = new Material(source);
			textures.Clear();
			offsets.Clear();
			scales.Clear();
			colors.Clear();
			foreach (KeyValuePair<string, Texture> p in copy.textures) textures[p.Key] = p.Value;
			foreach (KeyValuePair<string, Vector2> p in copy.offsets) offsets[p.Key] = p.Value;
			foreach (KeyValuePair<string, Vector2> p in copy.scales) scales[p.Key] = p.Value;
			foreach (KeyValuePair<string, Color> p in copy.colors) colors[p.Key] = p.Value;
		}

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		public Texture GetTexture(string propertyName)
		{
			Texture t;
			return textures.TryGetValue(propertyName, out t) ? t : null;
		}
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Color GetColor(string propertyName)
		{
			Color c;
			return colors.TryGetValue(propertyName, out c) ? c : Color.white;
		}
		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 v;
			return offsets.TryGetValue(propertyName, out v) ? v : new Vector2(0, 0);
		}
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureScale(string propertyName)
		{
			Vector2 v;
			return scales.TryGetValue(propertyName, out v) ? v : new Vector2(1, 1);
		}
		public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[] { new Material() };
		private bool ownMaterials;

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
			set { sharedMaterials = new Material[] { value }; ownMaterials = false; }
		}

		// As the engine: the first read makes this renderer its own copies of its materials.
		public Material[] materials
		{
			get
			{
				if (!ownMaterials) {
					Material[] own = new Material[sharedMaterials.Length];
					for (int i = 0; i < own.Length; i++)
						own[i] = sharedMaterials[i] == null ? null : new Material(sharedMaterials[i]);
					sharedMaterials = own;
					ownMaterials = true;
				}
				return (Material[])sharedMaterials.Clone();
			}
			set { sharedMaterials = (Material[])value.Clone(); ownMaterials = true; }
		}
		public Material material
		{
			get { Material[] m = materials; return m.Length > 0 ? m[0] : null; }
			set { sharedMaterials = new Material[] { value }; ownMaterials = true; }
		}
		/// <summary>
		/// These bounds are a box at the transform's position sized by its lossy scale, not the
		/// mesh's world-space bounding box that Unity gives.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
		public float time = 5;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public Color color = Color.white;
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// length is a settable field that defaults to 1 here; in Unity it is the clip's read-only
		/// duration taken from its audio data.
		/// </summary>
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		private float vol = 1;
		// As the engine: the volume stays within 0 and 1.
		public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }
		public bool loop;
		public float time;
		private bool playing;
		// The one-shot clips still sounding, with the time each has left.
		internal readonly List<float> shots = new List<float>();

		public bool isPlaying { get { return playing || shots.Count > 0; } }

		public void Play()
		{
			playing = clip != null;
			time = 0;
		}
		public void Stop()
		{
			playing = false;
			shots.Clear();
			time = 0;
		}
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
		/// <summary>
		/// volumeScale is ignored here and only the clip's length is tracked, whereas Unity plays
		/// the clip at that volume scale.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip != null)
				shots.Add(clip.length);
		}

		// An AudioSource plays for its clip's length.
		internal static void Advance(GameObject[] scene)
		{
			foreach (GameObject g in scene)
				foreach (Component c in g.components) {
					AudioSource a = c as AudioSource;
					if (a == null)
						continue;
					for (int i = a.shots.Count - 1; i >= 0; i--) {
						a.shots[i] -= Time.deltaTime;
						if (a.shots[i] <= 0)
							a.shots.RemoveAt(i);
					}
					if (!a.playing)
						continue;
					a.time += Time.deltaTime;
					if (a.clip != null && a.time >= a.clip.length) {
						if (a.loop)
							a.time -= a.clip.length;
						else
							a.Stop();
					}
				}
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length = 1;
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1;
		public float time;
		public WrapMode wrapMode;
		internal bool playing;

		public float length { get { return clip == null ? 0 : clip.length; } }
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public WrapMode wrapMode;
		public AnimationClip[] clips = new AnimationClip[0];
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] { get { return State(name); } }

		private AnimationState State(string name)
		{
			AnimationState s;
			if (states.TryGetValue(name, out s))
				return s;
			AnimationClip c = null;
			foreach (AnimationClip a in clips)
				if (a != null && a.name == name)
					c = a;
			if (c == null && clip != null && clip.name == name)
				c = clip;
			if (c == null)
				return null;
			s = new AnimationState();
			s.name = name;
			s.clip = c;
			s.wrapMode = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode;
			states[name] = s;
			return s;
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in states.Values)
					if (s.playing)
						return true;
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState s;
			return states.TryGetValue(name, out s) && s.playing;
		}

		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string name)
		{
			AnimationState s = State(name);
			if (s == null)
				return false;
			foreach (AnimationState o in states.Values)
				o.playing = false;
			s.playing = true;
			s.time = 0;
			return true;
		}
		public void Stop()
		{
			foreach (AnimationState s in states.Values) {
				s.playing = false;
				s.time = 0;
			}
		}
		public void Stop(string name)
		{
			AnimationState s;
			if (states.TryGetValue(name, out s)) {
				s.playing = false;
				s.time = 0;
			}
		}

		// A clip plays for its length; one that loops goes on.
		internal static void Advance(GameObject[] scene)
		{
			foreach (GameObject g in scene)
				foreach (Component c in g.components) {
					Animation a = c as Animation;
					if (a == null || !a.enabled)
						continue;
					foreach (AnimationState s in a.states.Values) {
						if (!s.playing)
							continue;
						s.time += Time.deltaTime * s.speed;
						if (s.time >= s.length && s.wrapMode != WrapMode.Loop && s.wrapMode != WrapMode.PingPong && s.wrapMode != WrapMode.ClampForever)
							s.playing = false;
					}
				}
		}
	}

	public class ParticleSystem : Component
	{
		private bool playing;

		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Play(bool withChildren) { playing = true; }
		public void Stop() { playing = false; }
		public void Stop(bool withChildren) { playing = false; }
		public void Pause(bool withChildren) { playing = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class GUIElement : Behaviour
	{
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
		public Vector2 pixelOffset;
		public Material material = new Material();
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}

	public class NavMeshAgent : Behaviour
	{
		/// <summary>
		/// Setting destination only stores the value in this class, whereas Unity's agent plans a
		/// path and moves toward it at speed.
		/// </summary>
		public Vector3 destination;
		public float speed = 3.5f;
	}
}
