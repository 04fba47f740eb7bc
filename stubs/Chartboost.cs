// Stand-in for the Chartboost plug-in (ChartboostSDK): no network, an interstitial is there once
// cached at a location, and showing it prints a line and uses it up.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string name;

		CBLocation(string name) { this.name = name; }

		public override string ToString() => name;
	}

	public static class Chartboost
	{
		internal static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location) => cached.Add(location);
		public static bool hasInterstitial(CBLocation location) => cached.Contains(location);

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location)) Engine.Print("ad chartboost interstitial shown " + location);
		}
	}
}
