// Stand-in for NatCorder: the recording configuration (declaration only).

namespace NatCorderU.Core {

	/// <summary>Size and frame rate of a recording.</summary>
	public class Configuration {

		public readonly int width, height, framerate;

		public Configuration (int width, int height, int framerate = 30) {
			this.width = width;
			this.height = height;
			this.framerate = framerate;
		}
	}
}
