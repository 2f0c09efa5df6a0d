/*
 * Overlay listing every XP rank as a belt item and animating progress to the current one. Start
 * builds one item per XPSystem entry, then scrolls toward the active belt while a bar grows to the
 * current progress. Each belt the bar passes is marked as cleared, and the active belt is finally
 * selected. Dragging the scroll view cancels the auto-scroll.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

public class OverlayBelts : Overlay {

	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------

	[SerializeField]
	private XPSystem _system;

	[SerializeField]
	private Transform _content;

	[SerializeField]
	private OverlayBeltsItem _itemPrefab;

	[SerializeField]
	private ScrollRect _scrollRect;

	[SerializeField]
	private RectTransform _barContainer;
	private ScrollRectHandlers _scrollRectHandlers;

	OverlayBeltsItem _activeItem;
	private int _activeIndex;
	private float _itemHeight;

	private List<OverlayBeltsItem> _belts = new List<OverlayBeltsItem>();

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------

	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected override void Start () {
		base.Start();
		_scrollRectHandlers = _scrollRect.gameObject.GetComponent<ScrollRectHandlers>();
		CreateBelts();
		IntroAnimation();
		// Moves the bar's parent to the end of its siblings so it draws over the belts.
		_barContainer.transform.parent.SetAsLastSibling();
	}

	private void CreateBelts() {
		List<XPSystem.XPItem> items = _system.GetAllItems();
		int count = items.Count;

		Vector2 posOffset = Vector2.zero;
		_activeIndex = _system.GetCurrentItemIndex();

		// Built from the last entry down, so rank numbers are count - i: with 5 entries, index 4
		// gets 1 and index 0 gets 5.
		for(int i=count-1; i>=0; i--) {
			XPSystem.XPItem item = items[i];
			OverlayBeltsItem instance = Instantiate(_itemPrefab);
			instance.SetItem(item, count - i);
			instance.transform.SetParent(_content, false);

			if(i == _activeIndex) {
				_activeItem = instance;
			}
			_belts.Add(instance);
		}

		// Reversed so that _belts[i] matches items[i] again, which MarkPassedBelts relies on.
		_belts.Reverse();

		_itemPrefab.gameObject.SetActive(false);
	}

	private void IntroAnimation() {
		// Forces a layout pass so the sizeDelta values read below are current.
		Canvas.ForceUpdateCanvases();
		_scrollRect.verticalNormalizedPosition = 0;

		float fullHeight = _content.GetComponent<RectTransform>().sizeDelta.y;
		_itemHeight = _itemPrefab.GetComponent<RectTransform>().sizeDelta.y;

		// Scroll to active belt:
		float halfOfItem = _itemHeight * 0.5f;
		float activeHeight = _itemHeight * _activeIndex;
		// Example: items 100 high, active index 3 and content 1000 high give (300 - 50) / 1000 =
		// 0.25, and a duration of 1 s.
		float ratio = (1f/fullHeight) * (activeHeight - halfOfItem);

		if(ratio > 1) {
			ratio = 1;
		}
		else if(ratio < 0) {
			ratio = 0;
		}

		_scrollRectHandlers.BeginDragHandler += OnBeginDrag;

		DG.Tweening.Ease ease = DG.Tweening.Ease.InOutSine;
		float duration = ratio * 4f;

		_scrollRect.DOVerticalNormalizedPos(ratio, duration)
			.SetEase(ease)
			.SetDelay(0.4f);

		Vector2 barSize = _barContainer.sizeDelta;
		float barItemSize = _itemHeight * _system.GetCurrentProgress();
		// One full item for each belt below the active one, plus the fraction of the current belt
		// already earned.
		barSize.y = activeHeight + barItemSize;

		_barContainer.DOSizeDelta (barSize + new Vector2(0,10), duration)
			.SetEase(ease)
			.SetDelay(0.3f)
			.OnUpdate(MarkPassedBelts);

		Invoke("OnScrollEffectComplete", duration + 0.4f);
	}

	private void MarkPassedBelts() {
		for(int i=0;i<_activeIndex;i++) {
			float height = i * _itemHeight;
			// Stops at the first belt the bar has not reached; a bar 150 high clears belts 0 and 1
			// and stops at 2.
			if(_barContainer.sizeDelta.y < height) {
				return;
			}
			OverlayBeltsItem belt = _belts[i];
			belt.Cleared();
		}
	}

	private void OnDestroy() {
		_scrollRectHandlers.BeginDragHandler -= OnBeginDrag;
	}

	private void OnBeginDrag() {
		// Kills the tweens on the scroll rect so the auto-scroll does not fight the player's drag.
		_scrollRect.DOKill();
	}

	private void OnScrollEffectComplete() {
		_activeItem.Select();
	}
}
