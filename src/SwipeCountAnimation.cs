/*
 * Plays the assigned RandomSound, passing false, when PlaySound is called.
 */
using UnityEngine;

public class SwipeCountAnimation : MonoBehaviour
{
	[SerializeField] private RandomSound _sound;

	public void PlaySound()
	{
		_sound.Play(false);
	}
}
