/*
 * Tracks objects with an AbyssItem that enter this trigger. Each one is flagged, moved to the
 * "FloatingInWater" layer, subscribed to, and announced through Enter and the ParseFallIntoAbyss
 * hook that subclasses override. An item leaves when it raises its own Leave or WasDestroyed
 * event, or when this object is destroyed. LeaveAbyss undoes the subscription and flag, then
 * raises ParseLeaveAbyss and Leave.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using Random = UnityEngine.Random;

public class Abyss : Pauseable
{
	public Action<AbyssItem> Enter=(AbyssItem a)=>{};
	public Action<AbyssItem> Leave=(AbyssItem a)=>{};
	
	private List<AbyssItem> _items = new List<AbyssItem>();
	/// <summary>
	/// A value of -1 turns cleanup off. With 6, the check runs before the new item is added, so
	/// cleanup starts when an item enters while seven are already listed.
	/// </summary>
	private int _cleanUpAfterX=6;

	protected virtual void OnDestroy()
	{	
		// LeaveAbyss removes the item from _items, so the loop ends even for items that are not
		// destroyed.
		while(_items.Count>0)
		{
			AbyssItem item=_items[0];	
			LeaveAbyss(item);
			if(item.canBeDestroyedByAbyss)
				Destroy(item.gameObject);
		}
	}

	private void OnTriggerEnter2D(Collider2D collider)
	{
		AbyssItem item=collider.gameObject.GetComponent<AbyssItem>();
		FallIntoAbyss(item);
	}
	
	private void OnAbyssItemLeave(AbyssItem item)
	{
		LeaveAbyss(item);
	}
	
	private void OnAbyssItemDestroy(AbyssItem item)
	{
		LeaveAbyss(item);
	}

	private void FallIntoAbyss(AbyssItem item)
	{
		if(item==null)
			return;
		
		// Guards against a second entry, for example from another of the item's colliders, which
		// would subscribe it twice.
		if(item.isInAbyss==true)
			return;
		
		item.isInAbyss=true;
		
		item.gameObject.layer=LayerMask.NameToLayer("FloatingInWater");
		
		if(!_cleanUpAfterX.Equals(-1) && _items.Count>_cleanUpAfterX)
		{
			// The destroyed item raises WasDestroyed, which calls LeaveAbyss and removes it from
			// the list.
			AbyssItem item_to_destroy=GetFirstDestroyableItem();
			if(item_to_destroy!=null)
			Destroy(item_to_destroy.gameObject);
		}
		
		
		
		item.Leave+=OnAbyssItemLeave;
		item.WasDestroyed+=OnAbyssItemDestroy;
	
		// Child items are flagged and subscribed but not listed, so they never count toward
		// cleanup.
		if(!item.isChildItem)
			_items.Add(item);
		
		Enter(item);
		ParseFallIntoAbyss(item);
	}

	private AbyssItem GetFirstDestroyableItem()
	{
	foreach(AbyssItem item in _items)
		{
			if(item.canBeDestroyedByAbyss)
				return item;
		}
		
		return null;
	}	

	private void LeaveAbyss(AbyssItem item)
	{
		item.Leave-=OnAbyssItemLeave;
		item.WasDestroyed-=OnAbyssItemDestroy;

		item.isInAbyss=false;

		if (_items.Contains (item))
				_items.Remove (item);

		
		ParseLeaveAbyss(item);
		Leave(item);
	}

	protected virtual void ParseFallIntoAbyss(AbyssItem item)
	{}

	protected virtual void ParseLeaveAbyss(AbyssItem item)
	{}

	public List<AbyssItem> GetItems()
	{
		return _items;
	}
}
