/*
 * Marks an object as able to fall into an Abyss and passes its destruction or explicit exit on as
 * events that the Abyss listens to. In the editor, isChildItem is kept matching whether any
 * ancestor also has an AbyssItem.
 */
using UnityEngine;
using System;

public class AbyssItem : MonoBehaviour
{
	public bool canBeDestroyedByAbyss=true;
	public bool isChildItem;
	[HideInInspector] public bool isInAbyss;

	public Action<AbyssItem> WasDestroyed=(AbyssItem a)=>{};
	public Action<AbyssItem> Leave=(AbyssItem a)=>{};

	void OnValidate()
	{
		bool isChild=CalculateIsChildItem();
		if(!isChild.Equals(isChildItem))
		{
			Debug.Log(gameObject.name+" is child item "+isChild);
			isChildItem=isChild;
		}
	}
	
	private bool CalculateIsChildItem()
	{
		Transform parent=transform.parent;
		
		while(parent!=null)
		{
			
			AbyssItem item=parent.gameObject.GetComponent<AbyssItem>();
			if(item!=null)
			{
				return true;
			}

			parent=parent.parent;
		}
		
		return false;
	}
	
	void OnDestroy()
	{
		WasDestroyed(this);
	}

	public void LeaveAbyss()
	{
		Leave(this);
	}
}
