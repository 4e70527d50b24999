/*
 * The MoPub ad unit map: the shared mediation configuration plus a display label.
 */
using System;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class MoPubProviderConfiguration : MediationProviderConfiguration
    {
        public static readonly string k_MoPubLabel = "MoPub";
    }
}
