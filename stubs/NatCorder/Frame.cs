// Stand-in for NatCorder: a video frame to record (declaration only).

namespace NatCorderU.Core {

	/// <summary>One video frame, got from INatCorder.AcquireFrame and given back to CommitFrame.</summary>
	public class Frame {
	}
}
