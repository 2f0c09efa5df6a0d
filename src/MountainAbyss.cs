/*
 * Abyss whose enter and leave hooks only call the base versions.
 */
using UnityEngine;

public class MountainAbyss : Abyss
{
	protected override void ParseFallIntoAbyss(AbyssItem item)
	{
		base.ParseFallIntoAbyss(item);
	}

	protected override void ParseLeaveAbyss(AbyssItem item)
	{
		base.ParseLeaveAbyss(item);
	
	}
}
