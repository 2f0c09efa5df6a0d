/*
 * Forwards PlayWingFlap to the wing-flap RandomSound.
 */
using UnityEngine;

public class FlySound : MonoBehaviour
{
    public RandomSound wingFlap;
  
    public void PlayWingFlap()
    {
        wingFlap.Play();
    }
}
