/*
 * Resolves pushes as PushForce does, then punches the camera's rotation by 4.5 times forceRatio,
 * signed by direction.
 */
using UnityEngine;

public class CharacterPushForce : PushForce
{
	protected override void ResolveCollision (Collision2D coll, float angle, float force, float forceRatio, float dir)
	{
		base.ResolveCollision (coll, angle, force, forceRatio, dir);
		Camera2D.script.GetPlugin<Camera2DPunchRotation>().Punch(4.5f*forceRatio*dir);
	}
}
