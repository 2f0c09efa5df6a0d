/*
 * Holds per-platform mediation settings as an array edited in the Inspector.
 */
using UnityEngine;

namespace ElsaRex.Ads.Mediation
{
public class FyberCredentials : MonoBehaviour {
		[SerializeField] public FyberPlatformDTO[] platforms;
    }
}
