using UnityEngine;

namespace UnityEngine.GameGrowth
{
    /// <summary>
    /// Configuration settings for GameGrowth
    /// </summary>
    public class GameGrowthConfiguration : ScriptableObject
    {
        /// <summary>
        /// Asset path kept as a constant. Moving the asset requires updating this path.
        /// </summary>
        const string k_MainAssetPath =  "Assets/GameGrowth/Launcher/GameGrowthConfiguration.asset";

        /// <summary>
        /// Serialized by Unity. The default is Sandbox, the first enum member, and renaming the
        /// field drops stored values.
        /// </summary>
        [SerializeField]
        GameGrowthEnvironment m_Environment;

        /// <summary>
        /// Specify the ongoing GameGrowth environment.
        /// </summary>
        public GameGrowthEnvironment environment
        {
            get
            {
                return m_Environment;
            }
            set
            {
                m_Environment = value;
            }
        }
    }
}
