/*
 * A character skin asset that holds prefabs, colors, the needed XP level and the product. It adds
 * two color helpers derived from the main color.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Skin", menuName = "Skins/Skin")]
public class OddmanSkin : Skin
{
    public Player playerPrefab;
    
    public Color color;

    public Color levelSelectorBackgroundColor;
    
    public Sprite thumb;

    public int neededXPLevel;

    public ProductSkin product;

    public GameObject characterAnimatedForUI;


    public Color GetContrastColor()
    {
        // Moves 30% of the way toward white. For example, pure red (1, 0, 0) becomes (1, 0.3,
        // 0.3).
        Color c = Color.Lerp(color, Color.white, 0.3f);
        return c;
    }

    public Color GetColorMixedWithAlpha(float alpha)
    {
        // Lerps toward a fully transparent copy, so the argument acts as a transparency amount. On
        // an opaque color, 1 gives alpha 0 and 0.8 gives alpha 0.2.
        Color c = color;
        c.a = 0;
        Color newC = Color.Lerp(color, c, alpha);

        return newC;
    }
}
