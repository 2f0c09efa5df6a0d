using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Sits next to a ScrollRect and reports when the user starts dragging it.
/// </summary>
public class ScrollRectHandlers : MonoBehaviour, IBeginDragHandler {

	public Action BeginDragHandler = () => {};

	public void OnBeginDrag(PointerEventData eventData) {
		BeginDragHandler();
	}
}
