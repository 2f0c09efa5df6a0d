using UnityEngine;

/// <summary>
/// Adds to the Menu scene (placeholder).
/// </summary>
public static class MenuAds
{
	public static void Build()
	{
	}
}
