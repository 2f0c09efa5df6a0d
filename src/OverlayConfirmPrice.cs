/*
 * Confirmation overlay that also shows a price string and a preview object placed in a given area.
 */
using UnityEngine;
using UnityEngine.UI;

public class OverlayConfirmPrice : OverlayConfirm {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private Text _price;
	
	[SerializeField]
	private Transform _previewArea;
	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected override void Start () {
		base.Start();
	}
	
	
	public void SetPrice(string price) {
		_price.text = price;
	}
	
	
	public void SetPreviewContent(GameObject gameObject) {
		// worldPositionStays is false, so the preview keeps its local position, rotation and scale
		// relative to the preview area; the parameter hides the component's own gameObject
		// property.
		gameObject.transform.SetParent(_previewArea, false);
	}
}
