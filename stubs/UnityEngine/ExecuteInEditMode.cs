// Stand-in for the Unity engine: ExecuteInEditMode, running a script in the editor too (no effect here).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
