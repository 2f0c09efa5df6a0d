// Stand-in for the Unity engine: PropertyAttribute, the base of inspector field attributes.
using System;

namespace UnityEngine
{
	/// <summary>Base of attributes that change how a field shows in the inspector (no effect here).</summary>
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public abstract class PropertyAttribute : Attribute
	{
	}
}
