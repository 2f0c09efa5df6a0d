// Stand-in for the Unity engine: Behaviour, a component that can be enabled and disabled.
namespace UnityEngine
{
	/// <summary>A component with an enabled flag; toggling it sends OnEnable/OnDisable to scripts.</summary>
	public class Behaviour : Component
	{
		internal bool enabledField = true;

		public bool enabled
		{
			get { return enabledField; }
			set { Engine.SetEnabled(this, value); }
		}

		public bool isActiveAndEnabled { get { return enabledField && go != null && go.activeInHierarchy; } }

		internal override bool IsEnabled { get { return enabledField; } }
	}
}
