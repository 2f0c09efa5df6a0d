// Stand-in for the Unity engine: AsyncOperation, a background load that finishes a frame later.
using System;

namespace UnityEngine
{
	/// <summary>A load started in one frame; isDone from the next frame on. A coroutine may yield it.</summary>
	public class AsyncOperation : YieldInstruction
	{
		private readonly int _startFrame = Time.frameCount;
		private bool _completedSent;

		public bool isDone
		{
			get
			{
				bool done = Time.frameCount > _startFrame;
				if (done && !_completedSent)
				{
					_completedSent = true;
					completed?.Invoke(this);
				}
				return done;
			}
		}

		/// <summary>Raised when isDone is first seen true.</summary>
		public event Action<AsyncOperation> completed;
	}
}
