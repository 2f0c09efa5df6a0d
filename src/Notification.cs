using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Message with an icon on a background. Show activates its content and hides it again after
/// showTime seconds; with autoShow it shows itself on Start.
/// </summary>
public class Notification : MonoBehaviour {

	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------

	/// <summary>
	/// The visual part, shown and hidden. A child, so this object stays active to time the hide.
	/// </summary>
	[SerializeField]
	private GameObject _content;

	[SerializeField]
	private Text _text;

	[SerializeField]
	private Image _icon;

	/// <summary>
	/// Resized to the text by UpdateToTextSize.
	/// </summary>
	[SerializeField]
	private RectTransform _background;

	/// <summary>
	/// Background width per character of the message, and the width added around the text.
	/// </summary>
	[SerializeField]
	private float _characterWidth = 20f;

	[SerializeField]
	private float _padding = 40f;

	[SerializeField]
	protected bool autoShow = true;

	/// <summary>
	/// Seconds the notification stays up.
	/// </summary>
	[SerializeField]
	protected float showTime = 3f;

	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected virtual void Start() {
		if(autoShow) {
			Show();
		}
	}


	/// <summary>
	/// Shows the content sized to the text; it hides after showTime, counted from the latest Show.
	/// </summary>
	public virtual void Show() {
		UpdateToTextSize();
		_content.SetActive(true);

		StopAllCoroutines();
		StartCoroutine(HideAfterShowTime());
	}


	public void Hide() {
		StopAllCoroutines();
		_content.SetActive(false);
	}


	protected void SetMessage(string message) {
		_text.text = message;
	}


	protected void SetIcon(Sprite icon) {
		_icon.sprite = icon;
	}


	protected void SetTextColor(Color color) {
		_text.color = color;
	}


	/// <summary>
	/// Sizes the background's width to the message: _characterWidth per character plus _padding.
	/// </summary>
	protected void UpdateToTextSize() {
		Vector2 size = _background.sizeDelta;
		size.x = _text.text.Length * _characterWidth + _padding;
		_background.sizeDelta = size;
	}


	private IEnumerator HideAfterShowTime() {
		yield return new WaitForSeconds(showTime);
		_content.SetActive(false);
	}
}
