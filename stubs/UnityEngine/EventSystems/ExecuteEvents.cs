// Stand-in for the Unity engine: ExecuteEvents, which sends an event to the handlers on an object.

using System.Collections.Generic;

namespace UnityEngine.EventSystems {

	/// <summary>Sends events to the components of a GameObject that implement a handler interface.</summary>
	public static class ExecuteEvents {

		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

		public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } =
			(handler, data) => handler.OnPointerClick(AsPointerData(data));

		/// <summary>
		/// Calls functor on each component of target that implements T and is enabled (Behaviours), in component
		/// order; an inactive target gets nothing; an exception is logged. Returns whether any handled it.
		/// </summary>
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor)
			where T : IEventSystemHandler {
			if (target == null || !target.activeInHierarchy) {
				return false;
			}
			var handlers = new List<T>();
			foreach (Component component in target.GetComponents<Component>()) {
				if (component is T handler && (!(component is Behaviour behaviour) || behaviour.isActiveAndEnabled)) {
					handlers.Add(handler);
				}
			}
			foreach (T handler in handlers) {
				try {
					functor(handler, eventData);
				} catch (System.Exception e) {
					// As in Unity, a handler's exception is logged and the other handlers still run.
					Messages.Report(e);
				}
			}
			return handlers.Count > 0;
		}

		private static PointerEventData AsPointerData(BaseEventData data) {
			if (data is PointerEventData pointerData) {
				return pointerData;
			}
			throw new System.ArgumentException("Invalid type: " + data?.GetType() + " passed to event expecting PointerEventData");
		}
	}
}
