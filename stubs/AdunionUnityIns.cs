// Stand-in for the ad SDK's Unity bridge (AdunionUnityIns). It shows no ad: it records each call
// the game makes and prints it, so a run shows which ad the game asked for.
using System;
using System.Collections.Generic;

public class AdunionUnityIns
{
	public static readonly AdunionUnityIns Instance = new AdunionUnityIns();

	/// <summary>Every call made so far, e.g. "full screen gamegift", "banner 1", "close banner".</summary>
	public readonly List<string> Calls = new List<string>();

	public void InitAdunionInsCs()
	{
		Record("init");
	}

	public void ShowFullScreenAdCs(string key)
	{
		Record("full screen " + key);
	}

	public void ShowBannerAdCs(int position)
	{
		Record("banner " + position);
	}

	public void CloseBannerAdCs()
	{
		Record("close banner");
	}

	private void Record(string call)
	{
		Calls.Add(call);
		UnityEngine.Host.Print("ad: " + call);
	}
}
