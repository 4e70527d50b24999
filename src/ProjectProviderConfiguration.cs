/*
 * Groups the settings of every provider a project can use: Adjust, deltaDNA, AdMob, Facebook, and
 * two mediation ad unit maps, MoPub and the one serialized as openMediation.
 * enabledMediationPlatform names one of the two mediation platforms and is null when none is set.
 */
using System;
using Newtonsoft.Json;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class ProjectProviderConfiguration
    {
        [HideInInspector]
        public AdjustProviderConfiguration adjust;

        [HideInInspector]
        public DeltaDNAProviderConfiguration ddna;

        [HideInInspector]
        public AdMobProviderConfiguration admob;

        [HideInInspector]
        public FacebookProviderConfiguration facebook;

        [HideInInspector]
        public MediationProviderPlatform? enabledMediationPlatform;

        [HideInInspector]
        public MoPubProviderConfiguration mopub;

        /// <summary>
        /// Json.NET uses "openMediation" for this field, the same text the unityMonetization enum
        /// member carries, so the key and the platform name match.
        /// </summary>
        [JsonProperty("openMediation")]
        [HideInInspector]
        public UnityMonetizationProviderConfiguration unityMonetization;

        public ProjectProviderConfiguration() { }

        /// <summary>
        /// Stores every argument as given, keeping any nulls.
        /// </summary>
        public ProjectProviderConfiguration(
            AdjustProviderConfiguration adjust,
            DeltaDNAProviderConfiguration ddna,
            AdMobProviderConfiguration admob,
            FacebookProviderConfiguration facebook,
            MediationProviderPlatform? enabledMediationPlatform,
            MoPubProviderConfiguration mopub,
            UnityMonetizationProviderConfiguration unityMonetization
        )
        {
            this.adjust = adjust;
            this.ddna = ddna;
            this.admob = admob;
            this.facebook = facebook;
            this.enabledMediationPlatform = enabledMediationPlatform;
            this.mopub = mopub;
            this.unityMonetization = unityMonetization;
        }
    }
}
