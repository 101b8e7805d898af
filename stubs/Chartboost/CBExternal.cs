// Stand-in for the Chartboost plug-in's CBExternal and CBLocation: no ad network is reached; each
// call prints what it did.
using UnityEngine;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name) { this.name = name; }

		public override string ToString() { return name; }
	}

	public static class CBExternal
	{
		public static void init() { Engine.Print("Chartboost: started"); }

		public static void cacheInterstitial(CBLocation location) { Engine.Print("Chartboost: interstitial cached at " + location); }

		public static void showInterstitial(CBLocation location) { Engine.Print("ad shown: Chartboost interstitial at " + location); }
	}
}
