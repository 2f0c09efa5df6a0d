/*
 * On Awake instantiates the forced control type's prefab when one is set, otherwise the active
 * type from the settings' main collection.
 */
using UnityEngine;

public class SpawnControls : MonoBehaviour {
    [SerializeField]
    private GameSettings _settings;

    [SerializeField]
    private ControlType _forced;

    private void Awake() {
        Instantiate(_forced!=null?_forced.controls:_settings.mainControls.GetActiveControlType().controls);
    }
}
