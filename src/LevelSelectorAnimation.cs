/*
 * Plays idle animations on a level-selector character. One random arm clip plays at start. After
 * that, two self-rescheduling Invoke loops each play a random clip: one on the eyes, one on the
 * body. OnValidate finds the three Animation components by child path when they are unset.
 */
using UnityEngine;

public class LevelSelectorAnimation : MonoBehaviour
{
	[SerializeField] private Animation _eyeAnimation;
	[SerializeField] private Animation _armAnimation;
	[SerializeField] private Animation _bodyAnimation;
	
	void OnValidate()
	{
		if(_eyeAnimation==null)
		{
			_eyeAnimation=transform.Find("FaceContainer").Find("EyeContainer").GetComponent<Animation>();
		}
		
		if(_armAnimation==null)
		{
			_armAnimation=transform.Find("ArmContainer").GetComponent<Animation>();
		}
		
		if(_bodyAnimation==null)
		{
			_bodyAnimation=GetComponent<Animation>();
		}
		
	}
	
	void Start ()
	{
		PlayRandomAnimation(_armAnimation);

		WaitForNextEyeAnimation();
		WaitForNextLookAnimation();
	}

	#region Eyes
		private void WaitForNextEyeAnimation()
		{
			// The integer Random.Range excludes its maximum, so the delay is 2 to 5 whole seconds.
			Invoke("EyeAnimation", Random.Range(2,6));
		}
		
		private void EyeAnimation()
		{
			PlayRandomAnimation(_eyeAnimation);
			
			WaitForNextEyeAnimation();
		}
	#endregion

	#region Look around
		private void WaitForNextLookAnimation()
		{
			// The delay is 5 to 14 whole seconds.
			Invoke("LookAnimation", Random.Range(5,15));
		}
		
		private void LookAnimation()
		{
			PlayRandomAnimation(_bodyAnimation);
			
			WaitForNextLookAnimation();
		}
	#endregion

	private void PlayRandomAnimation(Animation animation)
	{
			int clips_number=animation.GetClipCount();
			// The index runs from 0 to count minus 1, so every clip can be picked.
			int index=Random.Range(0,clips_number);
			animation.Play(animation.GetStateAtIndex(index).name,PlayMode.StopAll);
	}
}
