// Stand-in for the Unity engine: WrapMode, what an animation does at the end of its clip.
namespace UnityEngine
{
	/// <summary>Once (and Default) stops at the end; Loop and PingPong wrap; ClampForever holds the last frame.</summary>
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8
	}
}
