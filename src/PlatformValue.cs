/*
 * Holds one string for Android and one for iOS. Json.NET uses the key "iosValue" for the iOS field
 * in place of its name.
 */
using System;
using Newtonsoft.Json;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class PlatformValue
    {
        [HideInInspector]
        public string androidValue;

        [JsonProperty("iosValue")]
        [HideInInspector]
        public string iOSValue;

        public PlatformValue() { }

        public PlatformValue(string androidValue, string iOSValue)
        {
            this.androidValue = androidValue;
            this.iOSValue = iOSValue;
        }
    }
}
