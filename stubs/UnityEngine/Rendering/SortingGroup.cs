// Stand-in for the Unity engine: SortingGroup, draw order for a group of renderers (state only).
namespace UnityEngine.Rendering
{
	public sealed class SortingGroup : Behaviour
	{
		public int sortingOrder { get; set; }
	}
}
