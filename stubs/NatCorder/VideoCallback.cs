// Stand-in for NatCorder: the callback that receives a finished recording (declaration only).

namespace NatCorderU.Core {

	/// <summary>Called with the path of the recorded video file.</summary>
	public delegate void VideoCallback (string path);
}
