// Stand-ins for the ad services the game calls (Chartboost, Unity Ads, Google Mobile Ads) and for
// PlayerPrefsX, not their code. No ads are shown here: each call is printed as a line.
using System;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location)
        {
            Console.WriteLine("Chartboost: cache interstitial " + location);
        }

        public static void showInterstitial(CBLocation location)
        {
            Console.WriteLine("Chartboost: show interstitial " + location);
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool allowPrecache;

        /// <summary>
        /// isSupported is fixed true in this stub, while Unity's depends on the platform.
        /// </summary>
        public static bool isSupported => true;

        public static void Initialize(string appId)
        {
            Console.WriteLine("UnityAds: initialize " + appId);
        }

        public static void Show()
        {
            Console.WriteLine("UnityAds: show");
        }
    }
}

// CharacterSelection imports these and uses nothing in them.
namespace GoogleMobileAds
{
}

namespace GoogleMobileAds.Api
{
}

// A bool kept in PlayerPrefs as 1 or 0.
public static class PlayerPrefsX
{
    public static bool GetBool(string name, bool defaultValue)
    {
        return PlayerPrefs.GetInt(name, defaultValue ? 1 : 0) == 1;
    }
}
