/*
 * Serializable Adjust settings: an app token per platform and a single purchase token shared by
 * both platforms, with display labels.
 */
using System;
using Newtonsoft.Json;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class AdjustProviderConfiguration
    {
        [HideInInspector]
        public PlatformValue appToken;

        /// <summary>
        /// Json.NET reads and writes this field under the key "purchase"; Unity's own serializer
        /// still uses the field name.
        /// </summary>
        [JsonProperty("purchase")]
        [HideInInspector]
        public string purchaseToken;

        public AdjustProviderConfiguration() {}
        public AdjustProviderConfiguration(PlatformValue appToken, string purchaseToken)
        {
            this.appToken = appToken;
            this.purchaseToken = purchaseToken;
        }

        public static readonly string k_AdjustLabel = "Adjust";
        public static readonly string k_AppTokenLabel = "AppToken";
        public static readonly string k_PurchaseTokenLabel = "Purchase Token";
    }
}
