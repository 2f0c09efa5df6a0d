// Stand-in for the Unity engine: UnityAction, the parameterless callback of UnityEvent.

namespace UnityEngine.Events {

	/// <summary>A parameterless listener of a UnityEvent.</summary>
	public delegate void UnityAction();
}
