using System;

namespace ElsaRex.Ads.Mediation
{
	/// <summary>
	/// One platform's Fyber settings, as listed in FyberCredentials.
	/// </summary>
	[Serializable]
	public class FyberPlatformDTO
	{
	}
}
