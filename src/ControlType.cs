/*
 * Asset pairing a Controls prefab with the string id used to store and look it up.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Controls", menuName = "Controls/ControlType")]
public class ControlType : ScriptableObject {
    public Controls controls;
    public string id = "unique_id";
}
