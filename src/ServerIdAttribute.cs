using UnityEngine;

/// <summary>
/// Marks a string field as an id under which data is stored (GameData.id keys its PlayerPrefs).
/// </summary>
public class ServerIdAttribute : PropertyAttribute
{
}
