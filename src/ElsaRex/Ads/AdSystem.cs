namespace ElsaRex.Ads
{
	/// <summary>
	/// The ad platform object that Ads.native returns. There is no ad SDK here, so both ad kinds
	/// are the project's own AdDataEditor.
	/// </summary>
	public class AdSystem
	{
		public AdData interstitial = new AdDataEditor();
		public AdData rewarded = new AdDataEditor();
	}
}
