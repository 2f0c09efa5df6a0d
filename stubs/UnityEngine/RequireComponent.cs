// Stand-in for the Unity engine: RequireComponent, components AddComponent adds first.
using System;

namespace UnityEngine
{
	/// <summary>AddComponent of a class with this attribute first adds the required components if missing.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
