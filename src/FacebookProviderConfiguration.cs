/*
 * Serializable Facebook settings holding a single app ID string for both platforms, unlike the
 * per-platform PlatformValue used for AdMob, plus display labels.
 */
using System;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class FacebookProviderConfiguration
    {
        [HideInInspector]
        public string appId;

        public FacebookProviderConfiguration() { }

        public FacebookProviderConfiguration(string appId)
        {
            this.appId = appId;
        }

        public static readonly string k_FacebookLabel = "Facebook";
        public static readonly string k_AppIdLabel = "App ID";
    }
}
