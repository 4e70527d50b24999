/*
 * A serializable map from string keys to mediation ad unit settings.
 */
using System;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class MediationProviderConfiguration : SerializableDictionary<string, MediationAdUnitConfiguration> {}
}
