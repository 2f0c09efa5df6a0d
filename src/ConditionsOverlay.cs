/*
 * Overlay listing the criteria of the scene's assassin level segment and ticking the ones already
 * met. At Start it clones the child ConditionUIItem template once per criterion and then destroys
 * the template. Each Show plays the fly-in animations and marks every fulfilled criterion, and
 * Hide plays the fly-out.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConditionsOverlay : StateControllerConnection {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private Animation _animation;
	
	[SerializeField]
	private Animation _flyAnimation;
	
	[SerializeField]
	private ConditionUIItem _prefabConditionItem;
	
	private List<ConditionUIItem> _items;
	
	[SerializeField]
	private LevelSegmentAssasin _levelSegment;
	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	private void OnValidate() {
		if(_prefabConditionItem == null) {
			// The child item in the hierarchy doubles as the template that CreateCriteriaItems
			// clones.
			_prefabConditionItem = GetComponentInChildren<ConditionUIItem>();
		}
		if(_levelSegment == null) {
			// Found in the editor and saved with the scene, so CreateCriteriaItems has it at runtime.
			_levelSegment = FindObjectOfType<LevelSegmentAssasin>();
		}
	}
	
	
	protected override void Start() {
		base.Start();
		CreateCriteriaItems();
	}
	
	
	protected override void OnDestroy() {
		base.OnDestroy();
	}
	
	
	protected override void Show() {
		base.Show();
		Debug.Log("Show();");
		
		_animation.Play("OverlayFlyIn", PlayMode.StopAll);
		_flyAnimation.Play(_flyAnimation.GetStateAtIndex(0).name, PlayMode.StopAll);
		
		MarkCriterias();
	}
	
	
	private void CreateCriteriaItems() {
		_items = new List<ConditionUIItem>();
		
		Criterias criterias = _levelSegment.GetCriterias();
		foreach(Criteria item in criterias.GetList()) {
			ConditionUIItem instance = Instantiate(_prefabConditionItem);
			instance.textString = item.GetDescription();
			instance.criteria = item;
			// Clones go under the template's parent with scale reset to one and position to zero,
			// so they sit in the same list as the template did.
			instance.transform.SetParent(_prefabConditionItem.transform.parent);
			instance.transform.localScale = Vector3.one;
			instance.transform.localPosition = Vector3.zero;
			_items.Add(instance);
		}
		
		// The template is removed only after all clones exist, since each Instantiate copies it.
		Destroy(_prefabConditionItem.gameObject);
	}
	
	
	private void MarkCriterias() {
		// Guards against a Show that arrives before Start has built the items.
		if(_items == null) {
			return;
		}
		foreach(ConditionUIItem item in _items) {
			// Fulfilment is checked again on every Show, so the marks reflect progress at that
			// moment; an item, once marked, stays marked.
			if(item.criteria.IsFulfilled()) {
				item.Mark();
			}
		}
	}
	
	
	protected override void Hide() {
		base.Hide();
		Debug.Log("Hide();");
		_animation.Play("OverlayFlyOut", PlayMode.StopAll);
	}
}
