// Stand-in for the ad service, which can't run here: shows no ad and writes one line for each call.
using System;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void HideBannner()
	{
		Console.WriteLine("ads: banner hidden");
	}

	public void ShowInterstitial()
	{
		Console.WriteLine("ads: interstitial (no ad shown)");
	}
}
