// Stand-in for the Unity engine: AnimationEvent, a method called by name at a time of a clip.
namespace UnityEngine
{
	/// <summary>At time seconds into its clip, functionName is sent to the GameObject (with the parameter the receiver takes).</summary>
	public sealed class AnimationEvent
	{
		public float time { get; set; }
		public string functionName { get; set; }
		public string stringParameter { get; set; }
		public float floatParameter { get; set; }
		public int intParameter { get; set; }
		public Object objectReferenceParameter { get; set; }

		/// <summary>The state that fired the event.</summary>
		public AnimationState animationState { get; internal set; }
	}
}
