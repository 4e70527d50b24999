using UnityEngine.Events;

namespace UnityEngine.GameGrowth
{
    /// <summary>
    /// Handler to listen to <c>OnAdImpressionData</c>.
    /// </summary>
    [System.Serializable]
    public class AdImpressionHandler : UnityEvent<AdImpressionData>{}
}
