// Stand-in for the Chartboost ad SDK: no ad network is reachable, so what was asked is counted and printed.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static int cached, shown;

		public static void cacheInterstitial(CBLocation location)
		{
			cached++;
			Console.WriteLine("Chartboost interstitial cached");
		}

		public static void showInterstitial(CBLocation location)
		{
			shown++;
			Console.WriteLine("Chartboost interstitial shown");
		}
	}
}
