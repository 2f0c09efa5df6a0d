using UnityEngine;

/// <summary>
/// Overlay for animated player GFX
/// </summary>
public class OverlayCharacter : Overlay {

	#region --Inspector--

	[SerializeField]private Animation _animation = null;
	#endregion


	#region --Loop--

	protected override void Start () {
		base.Start();
		// Runs after base.Start and plays only the first state of the Animation component.
		_animation.Play(_animation.GetStateAtIndex(0).name);
	}
	#endregion
}
