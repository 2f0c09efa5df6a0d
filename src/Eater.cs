/*
 * An empty marker component that EatEffectDetect looks for to decide what counts as an eater.
 */
using UnityEngine;

public class Eater : MonoBehaviour 
{

}
