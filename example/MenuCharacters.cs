using UnityEngine;

/// <summary>
/// Adds to the Menu scene (placeholder).
/// </summary>
public static class MenuCharacters
{
	public static void Build()
	{
	}
}
