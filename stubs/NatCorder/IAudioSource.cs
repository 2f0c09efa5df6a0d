// Stand-in for NatCorder: a source of audio samples for a recording (declaration only).

namespace NatCorderU.Core {

	/// <summary>Feeds audio to a recording; disposed when the recording no longer needs it.</summary>
	public interface IAudioSource : System.IDisposable {
	}
}
