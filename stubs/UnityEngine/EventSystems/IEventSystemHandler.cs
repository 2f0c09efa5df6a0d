// Stand-in for the Unity engine: IEventSystemHandler, the base of the event handler interfaces.

namespace UnityEngine.EventSystems {

	/// <summary>Marks a component that handles events sent through ExecuteEvents.</summary>
	public interface IEventSystemHandler {
	}
}
