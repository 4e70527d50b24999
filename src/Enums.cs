/*
 * Defines the Sandbox and Store environments and maps each to a lowercase label: Sandbox gives
 * "sandbox", and any other value gives "store".
 */
namespace UnityEngine.GameGrowth
{
    public enum GameGrowthEnvironment
    {
        Sandbox,
        Store
    }

    public static class GameGrowthEnvironmentExtension
    {
        const string k_SandboxLabel = "sandbox";
        const string k_StoreLabel = "store";

        public static string ToString(this GameGrowthEnvironment environment)
        {
            if (environment == GameGrowthEnvironment.Sandbox)
            {
                return k_SandboxLabel;
            }
            else
            {
                return k_StoreLabel;
            }
        }
    }
}
