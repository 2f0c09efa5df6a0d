/*
 * One row in a list of level conditions: Start shows its text with the check mark hidden, and Mark
 * later shows the mark at a slight tilt.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening.Core.Easing;
using DG.Tweening;

public class ConditionUIItem : MonoBehaviour {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	public string textString = string.Empty;
	
	[SerializeField]
	private Text _text;
	
	[HideInInspector]
	public Criteria criteria;
	
	[SerializeField]
	private GameObject _mark;
	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	private void Start() {
		_text.text = textString;
		_mark.SetActive(false);
	}
	
	
	public void Mark() {
		// A random tilt between -2 and 2 degrees, so the marks do not all look identical.
		_mark.transform.localRotation = Quaternion.Euler(new Vector3(0,0,Random.Range(-2f, 2f)));
		_mark.SetActive(true);
	}
}
