/*
 * The Unity Monetization ad unit map: the shared mediation configuration plus a display label.
 */
using System;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class UnityMonetizationProviderConfiguration : MediationProviderConfiguration
    {
        public static readonly string k_UnityMonetizationLabel = "Unity Monetization";
    }
}
