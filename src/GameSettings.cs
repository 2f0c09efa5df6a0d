using UnityEngine;

/// <summary>
/// Geeft een standaard opbouw voor de instellingen van het spel. Aan te passen voor elk spel.
/// </summary>
[CreateAssetMenu(fileName = "GameSettings", menuName = "Game/Settings")]
public class GameSettings : ScriptableObject
{
    public ControlsCollection mainControls;
}
