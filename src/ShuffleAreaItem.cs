/*
 * Base for items in a shuffle area: subclasses override Show and call DoneShowing when finished,
 * which raises Done.
 */
using UnityEngine;
using System;

public class ShuffleAreaItem : MonoBehaviour {

	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------

	public Action Done = () => {};

	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	public virtual void Show () {
	}

	protected virtual void DoneShowing () {
		Done();
	}
}
