// Stand-in for the Unity engine: Random, a seedable random number generator.
using System;

namespace UnityEngine
{
	/// <summary>Xorshift128 generator seeded with InitState, as Unity's. Range(float, float) includes max; Range(int, int) excludes it.</summary>
	public static class Random
	{
		private static uint s_x, s_y, s_z, s_w;

		static Random() { InitState(0); }

		public static void InitState(int seed)
		{
			s_x = (uint)seed;
			s_y = s_x * 1812433253u + 1u;
			s_z = s_y * 1812433253u + 1u;
			s_w = s_z * 1812433253u + 1u;
		}

		private static uint Next()
		{
			uint t = s_x ^ (s_x << 11);
			s_x = s_y;
			s_y = s_z;
			s_z = s_w;
			s_w = s_w ^ (s_w >> 19) ^ t ^ (t >> 8);
			return s_w;
		}

		/// <summary>A number from 0 to 1, both included.</summary>
		public static float value { get { return (Next() & 0x7FFFFFu) / 8388607f; } }

		public static float Range(float minInclusive, float maxInclusive)
		{
			return minInclusive + (maxInclusive - minInclusive) * value;
		}

		public static int Range(int minInclusive, int maxExclusive)
		{
			if (minInclusive == maxExclusive)
			{
				return minInclusive;
			}
			long span = (long)maxExclusive - minInclusive;
			long offset = (long)(Next() % (ulong)Math.Abs(span));
			return (int)(span > 0 ? minInclusive + offset : minInclusive - offset);
		}
	}
}
