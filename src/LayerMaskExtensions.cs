using UnityEngine;

/// <summary>
/// LayerMask helpers.
/// </summary>
public static class LayerMaskExtensions
{
    /// <summary>
    /// True when the layer's bit is set in the mask.
    /// </summary>
    public static bool IsInLayerMask(this LayerMask mask, int layer)
    {
        int bits = mask;
        return (bits & (1 << layer)) != 0;
    }
}
