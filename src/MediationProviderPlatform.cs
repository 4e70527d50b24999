/*
 * Names the mediation platforms; unityMonetization serializes as "openMediation" wherever
 * EnumMember is honored.
 */
using System.Runtime.Serialization;

namespace UnityEngine.GameGrowth
{
    public enum MediationProviderPlatform
    {
        mopub,
        [EnumMember(Value = "openMediation")]
        unityMonetization
    }
}
