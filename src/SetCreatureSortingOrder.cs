/*
 * At runtime, gives each creature's sorting group the next value of a counter shared by all
 * instances, so creatures that start later draw above earlier ones. In the editor, OnValidate
 * gives named parts of the creature hierarchy this component's sorting layer and fixed orders
 * within the group. The orders are: skeleton 0, legs and body gfx 100, highlight 200, face 300,
 * eyes and mustache 400, arms 500.
 */
using UnityEngine;

public class SetCreatureSortingOrder : MonoBehaviour
{
    public string layerName;
    /// <summary>
    /// Shared by every instance and not reset in this class, so values keep rising with each
    /// creature that starts.
    /// </summary>
    public static int Index = 0;

    [SerializeField]
    private UnityEngine.Rendering.SortingGroup _group;

    private void Start()
    {
        if(_group != null)
        {
            // Example: the third creature to start with a group gets order 2.
            _group.sortingOrder = Index;
            Index++;
        }
        else
        {
            Debug.LogError(this.gameObject.name + " meeds sorting group");
        }
    }

    private void OnValidate()
    {
        if(_group == null)
        {
            _group = GetComponent<UnityEngine.Rendering.SortingGroup>();
        }

        // Legs are handled before the BodyContainer check, so they are sorted even when that check
        // returns early.
        var legs = GetComponentsInChildren<Leg>();
        for (int i = 0; i < legs.Length; i++)
        {
            SetSortingOrder(legs[i].gameObject, 100);  
        }

        var bodyContainer = transform.Find("BodyContainer");
        if(bodyContainer == null)
        {
            Debug.Log("Unable to run SetCreatureSortingOrder.cs on : " + gameObject.name);
            return;
        }
        
        // Transform.Find matches direct children by name. Skeleton and Mustache are checked for
        // null; the other named parts are expected to exist.
        SetSortingOrder(bodyContainer.Find("Gfx").gameObject, 100);

        if (bodyContainer.Find("Skeleton") != null)
        {
            SetSortingOrder(bodyContainer.Find("Skeleton").gameObject, 0);
        }

        SetSortingOrder(bodyContainer.Find("BodyHighlightContainer").Find("Gfx").gameObject, 200);   
        SetSortingOrder(bodyContainer.Find("FaceContainer").Find("Gfx").gameObject, 300);

        SetSortingOrder(bodyContainer.Find("FaceContainer").Find("EyeContainer").Find("EyeLeft").gameObject, 400);
        SetSortingOrder(bodyContainer.Find("FaceContainer").Find("EyeContainer").Find("EyeRight").gameObject, 400);   

        if (bodyContainer.Find("FaceContainer").Find("Mustache") != null)
        {
            SetSortingOrder(bodyContainer.Find("FaceContainer").Find("Mustache").gameObject, 400);
        }

        SetSortingOrder(bodyContainer.Find("ArmContainer").Find("ArmLeft").gameObject, 500);
        SetSortingOrder(bodyContainer.Find("ArmContainer").Find("ArmRight").gameObject, 500);
    }

    private void SetSortingOrder(GameObject target, int order)
    {
        // Objects without a Renderer are skipped without notice.
        var renderer = target.GetComponent<Renderer>();
        if (renderer != null)
        {
            renderer.sortingLayerName = layerName;
            renderer.sortingOrder = order;
        }
    }
}
