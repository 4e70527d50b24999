/*
 * Serializable AdMob settings holding the app ID as a PlatformValue, with separate Android and iOS
 * strings, plus labels for display.
 */
using System;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class AdMobProviderConfiguration
    {
        [HideInInspector]
        public PlatformValue appId;

        public AdMobProviderConfiguration() { }

        public AdMobProviderConfiguration(PlatformValue appId)
        {
            this.appId = appId;
        }

        public static readonly string k_AdMobLabel = "AdMob";
        public static readonly string k_AppIdLabel = "App ID";
    }
}
