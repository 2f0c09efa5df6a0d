using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Base for overlays. Open shows the overlay's GameObject, Close and Dismiss hide it again.
/// </summary>
public class Overlay : MonoBehaviour {

	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------

	private List<Button> _disabledButtons = new List<Button>();
	private List<ButtonBase> _disabledButtonBases = new List<ButtonBase>();

	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected virtual void Awake() {
	}


	protected virtual void Start() {
	}


	public virtual void OnDestroy() {
	}


	/// <summary>
	/// Shows the overlay, with the buttons that DisableAllButtonInteraction turned off working again.
	/// </summary>
	public virtual void Open() {
		foreach(Button button in _disabledButtons) {
			button.interactable = true;
		}
		foreach(ButtonBase button in _disabledButtonBases) {
			button.enabled = true;
		}
		_disabledButtons.Clear();
		_disabledButtonBases.Clear();

		gameObject.SetActive(true);
	}


	/// <summary>
	/// Closes the overlay without confirming anything.
	/// </summary>
	public void Dismiss() {
		Close();
	}


	protected void Close() {
		gameObject.SetActive(false);
	}


	/// <summary>
	/// Turns off every button under the overlay, so nothing can be pressed until it opens again.
	/// </summary>
	protected void DisableAllButtonInteraction() {
		foreach(Button button in GetComponentsInChildren<Button>()) {
			if(button.interactable) {
				button.interactable = false;
				_disabledButtons.Add(button);
			}
		}
		foreach(ButtonBase button in GetComponentsInChildren<ButtonBase>()) {
			if(button.enabled) {
				button.enabled = false;
				_disabledButtonBases.Add(button);
			}
		}
	}
}
