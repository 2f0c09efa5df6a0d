/*
 * At start, replaces the [VERSION] placeholder in this object's Text with the application version
 * string.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersionNumber : MonoBehaviour
{
    [SerializeField] private Text _text;

    private void OnValidate()
    {
        if ( _text == null )
        {
            _text = GetComponent<Text>();
        }
    }

    void Start()
    {
        _text.text = _text.text.Replace("[VERSION]", Application.version);
    }
}
