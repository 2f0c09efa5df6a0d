using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Character button of the selector. A click selects it; Select marks it and raises WasSelected.
/// </summary>
public class ButtonCharacter : MonoBehaviour, IPointerClickHandler
{
    public Skin skin;

    public Action<ButtonCharacter> WasSelected = (button) => { };

    [SerializeField]
    private Image _background;

    /// <summary>
    /// Shown while this button is the selected one.
    /// </summary>
    [SerializeField]
    private GameObject _selectedMark;

    public void OnPointerClick(PointerEventData eventData)
    {
        Select();
    }

    /// <summary>
    /// Raised on every call, also for the selected button, so a listener can tell a repeated press.
    /// </summary>
    public void Select()
    {
        _selectedMark.SetActive(true);
        WasSelected(this);
    }

    public void Deselect()
    {
        _selectedMark.SetActive(false);
    }

    public void SetBackgroundColor(Color color)
    {
        _background.color = color;
    }
}
