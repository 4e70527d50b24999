/*
 * A ScriptableObject that keeps a serialized ProjectSummary and exposes it read-only through
 * projectSummary; nothing here assigns it.
 */
using Newtonsoft.Json;
using UnityEngine;

namespace UnityEngine.GameGrowth
{
    public class GameGrowthConfigurationAsset : ScriptableObject
    {
        [SerializeField]
        ProjectSummary m_ProjectSummary;

        public ProjectSummary projectSummary
        {
            get
            {
                return m_ProjectSummary;
            }
        }
    }
}
