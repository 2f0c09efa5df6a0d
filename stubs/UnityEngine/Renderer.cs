// Stand-in for the Unity engine: Renderer, the base of drawn components (state only; nothing is drawn).
namespace UnityEngine
{
	/// <summary>Draw settings kept as plain values. material gives the renderer its own copy of the shared material, as in Unity.</summary>
	public class Renderer : Component
	{
		private Material _sharedMaterial;
		private bool _ownMaterial;

		public bool enabled { get; set; } = true;
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }

		public Material sharedMaterial
		{
			get { return _sharedMaterial; }
			set
			{
				_sharedMaterial = value;
				_ownMaterial = false;
			}
		}

		public Material material
		{
			get
			{
				if (!_ownMaterial && _sharedMaterial != null)
				{
					string original = _sharedMaterial.name;
					_sharedMaterial = Object.Instantiate(_sharedMaterial);
					_sharedMaterial.name = original + " (Instance)";
					_ownMaterial = true;
				}
				return _sharedMaterial;
			}
			set { sharedMaterial = value; }
		}

		internal override void OnCloned()
		{
			base.OnCloned();
			_ownMaterial = false;
		}
	}
}
