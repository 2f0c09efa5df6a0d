// Stand-in for the Unity engine: Material, a shader's settings (plain values; nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Colours, floats and texture scales by property name; color is "_Color", mainTextureScale is "_MainTex".</summary>
	public class Material : Object
	{
		private Dictionary<string, Color> _colors = new Dictionary<string, Color>();
		private Dictionary<string, float> _floats = new Dictionary<string, float>();
		private Dictionary<string, Vector2> _scales = new Dictionary<string, Vector2>();
		private Dictionary<string, Vector2> _offsets = new Dictionary<string, Vector2>();

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader != null ? shader.name : "";
		}

		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			CopyPropertiesFromMaterial(source);
		}

		public Shader shader { get; set; }
		public Texture mainTexture { get; set; }
		public int renderQueue { get; set; } = -1;

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Vector2 mainTextureScale
		{
			get { return GetTextureScale("_MainTex"); }
			set { SetTextureScale("_MainTex", value); }
		}

		public Vector2 mainTextureOffset
		{
			get { return GetTextureOffset("_MainTex"); }
			set { SetTextureOffset("_MainTex", value); }
		}

		public Color GetColor(string name) { return _colors.TryGetValue(name, out Color c) ? c : Color.white; }
		public void SetColor(string name, Color value) { _colors[name] = value; }
		public float GetFloat(string name) { return _floats.TryGetValue(name, out float f) ? f : 0f; }
		public void SetFloat(string name, float value) { _floats[name] = value; }
		public Vector2 GetTextureScale(string name) { return _scales.TryGetValue(name, out Vector2 v) ? v : Vector2.one; }
		public void SetTextureScale(string name, Vector2 value) { _scales[name] = value; }
		public Vector2 GetTextureOffset(string name) { return _offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero; }
		public void SetTextureOffset(string name, Vector2 value) { _offsets[name] = value; }
		public bool HasProperty(string name) { return true; }

		public void CopyPropertiesFromMaterial(Material mat)
		{
			_colors = new Dictionary<string, Color>(mat._colors);
			_floats = new Dictionary<string, float>(mat._floats);
			_scales = new Dictionary<string, Vector2>(mat._scales);
			_offsets = new Dictionary<string, Vector2>(mat._offsets);
			mainTexture = mat.mainTexture;
		}

		internal override void OnCloned()
		{
			base.OnCloned();
			CopyPropertiesFromMaterial(this);
		}
	}
}
