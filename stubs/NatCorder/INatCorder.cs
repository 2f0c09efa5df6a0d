// Stand-in for NatCorder: the recorder interface that src/NatCorderU/Core/Platforms/NatCorderNull implements.

namespace NatCorderU.Core {

	/// <summary>A platform recorder: records video frames and audio samples into a file.</summary>
	public interface INatCorder {

		/// <summary>Whether a recording is running.</summary>
		bool IsRecording { get; }

		/// <summary>Starts recording with the given configuration; videoCallback gets the file when done.</summary>
		void StartRecording (Configuration configuration, VideoCallback videoCallback, IAudioSource audioSource);

		/// <summary>Finishes the recording.</summary>
		void StopRecording ();

		/// <summary>A frame to draw into, or null when there is none.</summary>
		Frame AcquireFrame ();

		/// <summary>Submits a frame got from AcquireFrame.</summary>
		void CommitFrame (Frame frame);

		/// <summary>Submits audio samples taken at timestamp.</summary>
		void CommitSamples (float[] sampleBuffer, long timestamp);
	}
}
