// Stand-in for the Unity engine: LayerMask, a bit mask of layers, and layer names.
using System;

namespace UnityEngine
{
	/// <summary>Bit mask of layers (bit n = layer n). Layer names come from ProjectSettings.</summary>
	[Serializable]
	public struct LayerMask
	{
		private int m_Mask;

		public int value { get { return m_Mask; } set { m_Mask = value; } }

		public static implicit operator int(LayerMask mask) { return mask.m_Mask; }

		public static implicit operator LayerMask(int intVal)
		{
			LayerMask mask;
			mask.m_Mask = intVal;
			return mask;
		}

		/// <summary>Layer index of a layer name, or -1 when no layer has it.</summary>
		public static int NameToLayer(string layerName)
		{
			for (int i = 0; i < 32; i++)
			{
				if (ProjectSettings.LayerName(i) == layerName && layerName.Length > 0)
					return i;
			}
			return -1;
		}

		/// <summary>Mask of the named layers; unknown names are left out.</summary>
		public static int GetMask(params string[] layerNames)
		{
			if (layerNames == null)
				throw new ArgumentNullException(nameof(layerNames));
			int mask = 0;
			foreach (string name in layerNames)
			{
				int layer = NameToLayer(name);
				if (layer != -1)
					mask |= 1 << layer;
			}
			return mask;
		}

		public override string ToString() { return m_Mask.ToString(); }
	}
}
