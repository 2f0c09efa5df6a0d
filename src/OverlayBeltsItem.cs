/*
 * One belt row: SetItem fills in the sprite at its native size, the rank number and the circle
 * colour; Select plays the active animation with a scale punch; Cleared plays the passed
 * animation.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class OverlayBeltsItem : MonoBehaviour {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private Image _image;
	
	[SerializeField]
	private Animation _animation;

	[SerializeField]
	private Text _number;

	[SerializeField]
	private Image _circle;

	[SerializeField]
	private Image _divider;
	private bool _wasPassed = false;
	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	public void SetItem(XPSystem.XPItem item, int rankeNumber) {
		_image.sprite = item.image;
		_image.SetNativeSize();

		_number.text = rankeNumber.ToString();
		_circle.color = item.color;

		// An entry that needs no XP shows no divider.
		if(item.neededXP == 0) {
			_divider.enabled = false;
		}
	}
	
	public void Select() {
		_animation.Play("ActiveBelt", PlayMode.StopAll);
		_image.transform.DOPunchScale(Vector3.one * 0.2f, 0.75f, 10, 1f);
	}

	public void Cleared() {
		// Called on every bar tween update, so this flag keeps the passed animation from
		// restarting each frame.
		if(_wasPassed) {
			return;
		}
		_wasPassed = true;
		_animation.Play("BeltPassed", PlayMode.StopAll);
	}
}
