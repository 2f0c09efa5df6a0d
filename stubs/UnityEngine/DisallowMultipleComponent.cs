// Stand-in for the Unity engine: DisallowMultipleComponent, one of this script per GameObject (not enforced here).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class DisallowMultipleComponent : Attribute
	{
	}
}
