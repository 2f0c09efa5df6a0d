using UnityEngine;

/// <summary>
/// Animation helpers.
/// </summary>
public static class AnimationExtensions
{
    /// <summary>
    /// The state at index in the component's clip order, or null when there is none.
    /// </summary>
    public static AnimationState GetStateAtIndex(this Animation animation, int index)
    {
        int i = 0;
        foreach (AnimationState state in animation)
        {
            if (i == index)
                return state;
            i++;
        }
        return null;
    }
}
