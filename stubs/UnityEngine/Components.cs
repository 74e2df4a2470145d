// Stand-in for the Unity engine's built-in components and assets: GUI textures and texts,
// renderers, animations, cameras, audio, sphere colliders and terrain data. Nothing is drawn or
// heard; each keeps the state the game's scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
	}

	public class Font : Object
	{
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>
	/// A flat picture whose screen rect follows its position (in screen fractions), scale and inset.
	/// </summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = Color.white;
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			Vector3 s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w + pixelInset.x - s.x * w / 2f, p.y * h + pixelInset.y - s.y * h / 2f,
				pixelInset.width + s.x * w, pixelInset.height + s.y * h);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public int fontSize;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[] { new Material() };

		public Material material { get { return materials[0]; } }

		internal override void Cloned()
		{
			materials = Array.ConvertAll(materials, m => (Material)m.Copy());
		}
	}

	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2
	}

	public class AnimationState
	{
		public float time;
		public float speed = 1f;
		public WrapMode wrapMode;
	}

	/// <summary>
	/// Keeps each clip's state and which clip was played or faded to last.
	/// </summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state))
				{
					state = states[name] = new AnimationState();
				}
				return state;
			}
		}

		public void CrossFade(string animation, float fadeLength) { playing = animation; }
		public bool Play(string animation) { playing = animation; return true; }
		public bool IsPlaying(string name) { return playing == name; }

		internal override void Cloned()
		{
			states = new Dictionary<string, AnimationState>();
		}
	}

	public enum CameraClearFlags
	{
		Skybox = 1,
		Color = 2,
		Depth = 3,
		Nothing = 4
	}

	public class Camera : Behaviour
	{
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>
		/// Nothing is heard here.
		/// </summary>
		public void Play()
		{
		}
	}

	/// <summary>
	/// Every collider is a sphere of this radius about its transform's position.
	/// </summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion) { transform.position += motion; }

		/// <summary>
		/// Moves horizontally only, by speed times this frame's time.
		/// </summary>
		public bool SimpleMove(Vector3 speed)
		{
			transform.position += new Vector3(speed.x, 0f, speed.z) * Time.deltaTime;
			return true;
		}
	}

	public class SplatPrototype
	{
		public Texture2D texture;
		public Vector2 tileSize;
	}

	/// <summary>
	/// Detail layers and alphamaps of a 16 by 16 terrain, stored for real. The game reads and
	/// writes them whole, from 0, 0.
	/// </summary>
	public class TerrainData : Object
	{
		Dictionary<int, int[,]> details = new Dictionary<int, int[,]>();
		float[,,] alphamaps = new float[16, 16, 1];
		SplatPrototype[] splats = new SplatPrototype[0];

		public int detailWidth { get { return 16; } }
		public int detailHeight { get { return 16; } }
		public int alphamapWidth { get { return 16; } }
		public int alphamapHeight { get { return 16; } }
		public int heightmapWidth { get { return 16; } }
		public int heightmapHeight { get { return 16; } }

		public SplatPrototype[] splatPrototypes
		{
			get { return splats; }
			set
			{
				splats = value;
				alphamaps = new float[16, 16, Math.Max(1, value.Length)];
			}
		}

		public int[,] GetDetailLayer(int xBase, int yBase, int width, int height, int layer)
		{
			int[,] stored;
			return details.TryGetValue(layer, out stored) ? (int[,])stored.Clone() : new int[height, width];
		}

		public void SetDetailLayer(int xBase, int yBase, int layer, int[,] details)
		{
			this.details[layer] = (int[,])details.Clone();
		}

		public float[,,] GetAlphamaps(int x, int y, int width, int height) { return (float[,,])alphamaps.Clone(); }
		public void SetAlphamaps(int x, int y, float[,,] map) { alphamaps = (float[,,])map.Clone(); }
	}

	public class Terrain : Component
	{
		public TerrainData terrainData;
	}
}
