// Stand-in for the Unity engine: Material, a shader's settings (plain values; nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Texture scales by property name.</summary>
	public class Material : Object
	{
		private Dictionary<string, Vector2> _scales = new Dictionary<string, Vector2>();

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
			_scales = new Dictionary<string, Vector2>(mat._scales);
			mainTexture = mat.mainTexture;
		}

		internal override void OnCloned()
		{
			base.OnCloned();
			CopyPropertiesFromMaterial(this);
		}
	}
}
