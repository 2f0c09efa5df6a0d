// Stand-in for the Unity engine: CreateAssetMenuAttribute, an editor menu entry for a ScriptableObject.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class CreateAssetMenuAttribute : Attribute
	{
		public string menuName { get; set; }
		public string fileName { get; set; }
	}
}
