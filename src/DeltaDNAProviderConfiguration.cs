/*
 * Serializable deltaDNA settings: development and live keys, each wrapped in a Key object holding
 * one string, collect and engage URLs as plain strings, and labels for display.
 */
using System;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class DeltaDNAProviderConfiguration
    {
        /// <summary>
        /// Holds one key string; devKey and liveKey are both of this type.
        /// </summary>
        [Serializable]
        public class Key
        {
            [HideInInspector]
            public string value;

            public Key() {}
            public Key(string value)
            {
                this.value = value;
            }
        }

        [HideInInspector]
        public Key devKey;

        [HideInInspector]
        public Key liveKey;

        [HideInInspector]
        public string collect;

        [HideInInspector]
        public string engage;

        public DeltaDNAProviderConfiguration() { }

        /// <summary>
        /// Stores the given objects as they are; no URL or key is checked here.
        /// </summary>
        public DeltaDNAProviderConfiguration(Key devKey, Key liveKey, string collect, string engage)
        {
            this.devKey = devKey;
            this.liveKey = liveKey;
            this.collect = collect;
            this.engage = engage;
        }

        public static readonly string k_DdnaLabel = "deltaDNA";
        public static readonly string k_DevelopmentKeyLabel = "Development Key";
        public static readonly string k_LiveKeyLabel = "Live Key";
        public static readonly string k_CollectUrlLabel = "Collect URL";
        public static readonly string k_EngageUrlLabel = "Engage URL";
    }
}
