/*
 * Carries one ad impression for reporting. The constants give the event name and the parameter
 * names its values are sent under, and the properties hold those values. The constructor sets only
 * the revenue source, the raw impression JSON and the completion status; the provider, placement
 * and eCPM properties stay null until assigned.
 */
namespace UnityEngine.GameGrowth
{
    public class AdImpressionData
    {
        public const string adImpressionEventName = "adImpression";
        public const string adCompletionStatusParamName = "adCompletionStatus";
        public const string adEcpmUsdParamName = "adEcpmUsd";
        public const string adProviderParamName = "adProvider";
        public const string placementIdParamName = "placementId";
        public const string placementNameParamName = "placementName";
        public const string placementTypeParamName = "placementType";

        public string adRevenueSource { get; set; }
        public AdCompletionStatus adCompletionStatus { get; set; }
        /// <summary>
        /// Nullable, so null marks an eCPM that was never set, as distinct from zero.
        /// </summary>
        public float? adEcpmUsd { get; set; }
        public string adProvider { get; set; }
        public string placementId { get; set; }
        public string placementName { get; set; }
        public string placementType { get; set; }
        public string impressionJsonData { get; set; }

        public AdImpressionData(string adRevenueSource, string impressionJsonData, AdCompletionStatus adCompletionStatus)
        {
            this.adRevenueSource = adRevenueSource;
            this.impressionJsonData = impressionJsonData;
            this.adCompletionStatus = adCompletionStatus;
        }
    }
}
