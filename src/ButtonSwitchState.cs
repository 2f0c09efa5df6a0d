using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One state of a ButtonSwitch. Its Graphic is tinted with the active or the inactive colour.
/// </summary>
public class ButtonSwitchState : MonoBehaviour
{
    [SerializeField]
    private Color _activeColor = Color.white;

    [SerializeField]
    private Color _inactiveColor = new Color(1f, 1f, 1f, 0.5f);

    public void MakeActive()
    {
        GetComponent<Graphic>().color = _activeColor;
    }

    public void MakeInactive()
    {
        GetComponent<Graphic>().color = _inactiveColor;
    }
}
