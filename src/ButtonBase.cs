using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Clickable UI element. A pointer click raises OnClickAllowed and then runs ClickAction, so
/// listeners can still change what the click does (MainMenu rewrites the level to load). The event
/// system sends no clicks to a disabled button.
/// </summary>
public class ButtonBase : MonoBehaviour, IPointerClickHandler
{
    public Action<ButtonBase> OnClickAllowed = (button) => { };

    public void OnPointerClick(PointerEventData eventData)
    {
        OnClickAllowed(this);
        ClickAction();
    }

    /// <summary>
    /// What the button does when clicked.
    /// </summary>
    protected virtual void ClickAction()
    {
    }
}
