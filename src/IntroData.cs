/*
 * Asset describing one intro: the control type it applies to, the scene to load, and an id that
 * keys its seen flag in PlayerPrefs.
 */
using UnityEngine;

[CreateAssetMenu(fileName="IntroItem", menuName="Intro/Item")]
public class IntroData : ScriptableObject {

	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------

	[SerializeField]
	private ControlType _targetControls;

	public LevelInfo scene;

	/// <summary>
	/// Used as the PlayerPrefs key, so intro assets that share an id also share one seen flag.
	/// </summary>
	public string id = string.Empty;

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------

	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	public bool UseFor(ControlType controlType) {
		return controlType == _targetControls;
	}

	public bool HasSeen {
		get {
			// A missing key reads as 0, so an intro counts as unseen until 1 is stored under its
			// id.
			return PlayerPrefs.GetInt(id, 0) == 1;
		}
		set {
			PlayerPrefs.SetInt(id, 1);
		}
	}
}
