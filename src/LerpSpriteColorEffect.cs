/*
 * Tints each listed sprite between its own start and end color using one shared ratio. The tint is
 * applied on SetRatio and on Inspector edits, including in edit mode.
 */
using UnityEngine;
using System.Collections.Generic;
[ExecuteInEditMode]
public class LerpSpriteColorEffect : MonoBehaviour {
    
    [SerializeField, Range(0f, 1f)] private float _ratio;
    [SerializeField] private List<ColorItem> _colorItems;

    [System.Serializable]
    public class ColorItem
    {
        public Color colorStart;
        public Color colorEnd;
        public SpriteRenderer target;
    }

    public void SetRatio(float ratio)
    {
        _ratio = ratio;
        UpdateToRatio();
    }

    void OnValidate()
    {
        UpdateToRatio();
    }

    void UpdateToRatio()
    {
        foreach (ColorItem colorItem in _colorItems)
        {
            // A ratio of 0 gives colorStart, 1 gives colorEnd and 0.5 gives the midpoint. Every
            // item needs a target sprite.
            colorItem.target.color = Color.Lerp(colorItem.colorStart, colorItem.colorEnd, _ratio);
        }
    }
}
