/*
 * Water abyss that, for items with a Rigidbody2D, spawns an entry effect at the item's x and the
 * wave's height.
 */
using UnityEngine;

public class Water : Abyss
{
	[SerializeField] private EnterWaterEffect _prefabEnterWaterEffect;
	[SerializeField] private Wave _wave;
	protected override void ParseFallIntoAbyss(AbyssItem item)
	{
		base.ParseFallIntoAbyss(item);
	
		Rigidbody2D body=item.GetComponent<Rigidbody2D>();
		if(body!=null)
		{
			EnterWaterEffect effect=Instantiate(_prefabEnterWaterEffect, new Vector2(item.transform.position.x, _wave.transform.position.y), Quaternion.identity);
				float maxVelocity=40;
				// The effect size is speed over 40, capped at 1, so a speed of 20 gives 0.5.
				float ratio=1f/maxVelocity*body.velocity.magnitude;
				if(ratio>1)
					ratio=1;
			effect.ratio=ratio;
		}
	}
}
