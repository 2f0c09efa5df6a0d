using UnityEngine;

/// <summary>
/// Opens its overlay when resolved. Subclasses decide when to call Resolve.
/// </summary>
public class OverlayResolver : MonoBehaviour {

	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private Overlay _overlay;

	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected virtual void OnValidate() {
	}


	protected virtual void Start() {
	}


	protected virtual void OnDestroy() {
	}


	protected void Resolve() {
		_overlay.Open();
	}
}
