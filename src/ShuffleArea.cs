/*
 * Cycles through a list of items: when the shown item reports Done it hands over to the next one,
 * wrapping at the end. The area slides so the active item sits at local x 0.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class ShuffleArea : StateControllerConnection {

	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private List<ShuffleAreaItem> _items;

	private int _index;
	private ShuffleAreaItem _activeItem;

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------

	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected override void Show() {
		base.Show();
		ShowNextItem();
	}

	public void ShowNextItem() {
		_activeItem = _items[_index];
		// Showing again before the item is done would otherwise hook it twice.
		_activeItem.Done -= OnItemDone;
		_activeItem.Done += OnItemDone;
		_activeItem.Show();

		transform.DOKill();
		// Moving to the negative of the item's x centres it, and the DOKill call before this stops
		// any slide still running.
		transform.DOLocalMoveX(-_activeItem.transform.localPosition.x, 0.7f)
			.SetEase(Ease.InOutExpo);
	}

	protected override void OnDestroy() {
		base.OnDestroy();

		if(_activeItem != null) {
			_activeItem.Done -= OnItemDone;
		}
	}

	private void OnItemDone() {
		_activeItem.Done -= OnItemDone;

		_index ++;
		// With three items the index runs 0, 1, 2, 0; the list must not be empty.
		if(_index > _items.Count - 1) {
			_index = 0;
		}

		// A single item is shown once and is not restarted.
		if(_items.Count == 1) {
			return;
		}
		ShowNextItem();
	}
}
