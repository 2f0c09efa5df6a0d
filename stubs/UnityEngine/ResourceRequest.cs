// Stand-in for the Unity engine: ResourceRequest, the handle of Resources.LoadAsync.
namespace UnityEngine
{
	/// <summary>The result of Resources.LoadAsync: asset is there once isDone (the next frame).</summary>
	public class ResourceRequest : AsyncOperation
	{
		private readonly Object _asset;

		internal ResourceRequest(Object asset) { _asset = asset; }

		public Object asset { get { return isDone ? _asset : null; } }
	}
}
