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

		public Shader shader { get; set; }
		public Texture mainTexture { get; set; }

		public void SetTextureScale(string name, Vector2 value) { _scales[name] = value; }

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
