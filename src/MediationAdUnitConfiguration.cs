/*
 * Serializable description of one mediation ad unit as four strings: its name, type, value and
 * target platform. Mediation provider configurations store these by string key.
 */
using System;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class MediationAdUnitConfiguration
    {
        [HideInInspector]
        public string name;

        [HideInInspector]
        public string type;

        [HideInInspector]
        public string value;

        [HideInInspector]
        public string platform;

        public MediationAdUnitConfiguration() {}

        public MediationAdUnitConfiguration(string name, string type, string value, string platform)
        {
            this.name = name;
            this.type = type;
            this.value = value;
            this.platform = platform;
        }
    }
}
