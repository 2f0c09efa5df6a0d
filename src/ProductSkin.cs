using UnityEngine;

/// <summary>
/// The store product that would sell a skin (OddmanSkin.product). The game has no store, so it
/// carries nothing.
/// </summary>
[CreateAssetMenu(fileName = "ProductSkin", menuName = "Skins/Product")]
public class ProductSkin : ScriptableObject {
}
