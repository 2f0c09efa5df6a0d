#pragma warning disable 67

namespace NatCorderU.Core.Platforms {

    using UnityEngine;
    using NatCorderU.Core;

    /// <summary>
    /// NatCorder recorder for unsupported platforms
    /// </summary>
    public sealed class NatCorderNull : INatCorder {

        #region --Constructor--

        public NatCorderNull () {
            // Logged once per instance, when it is created.
            Debug.Log("NatCorder: NatCorder 1.2 is not supported on this platform");
        }
        #endregion


        #region --Properties--

        /// <summary>
        /// Always false, since StartRecording never begins a recording.
        /// </summary>
        public bool IsRecording { get { return false; } }
        #endregion 


        #region --Methods--

        /// <summary>
        /// Start recording with a given configuration
        /// </summary>
        /// <param name="configuration">Recording configuration</param>
        /// <param name="videoCallback">Continuous video frame callback</param>
        /// <param name="audioSource">Audio source</param>
        public void StartRecording (Configuration configuration, VideoCallback videoCallback, IAudioSource audioSource) {
            // Nothing is recorded here, but the audio source passed in is still disposed so it is
            // released either way; a null source is allowed.
            audioSource?.Dispose();
        }

        /// <summary>
        /// Finish recording
        /// </summary>
        public void StopRecording () {}

        /// <summary>
        /// Acquire a video frame
        /// </summary>
        public Frame AcquireFrame () {
            // Always null on this platform, so callers must check the frame before using it.
            return null;
        }

        /// <summary>
        /// Submit a video frame
        /// </summary>
        /// <param name="frame">Video frame</param>
        public void CommitFrame (Frame frame) {}

        /// <summary>
        /// Submit audio samples
        /// </summary>
        /// <param name="sampleBuffer">Audio sample buffer</param>
        /// <param name="timestamp">Sample timestamp</param>
        public void CommitSamples (float[] sampleBuffer, long timestamp) {}
        #endregion
    }
}
