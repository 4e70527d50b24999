/*
 * Names the Adjust attribution event and its parameters, and pairs each parameter name with a
 * maximum value length in a DeltaDnaEventParam. Each object is built once by a static initializer,
 * and its getter returns that same instance every time. Changing its name or maxLength through the
 * public setters therefore changes it for every caller. GetStringValue on one of these objects
 * cuts a value to its maxLength.
 */
namespace UnityEngine.GameGrowth
{
    public static class AdjustAttributionExtensions
    {
        /// <summary>
        /// This is only the event name; no DeltaDnaEventParam is defined for it.
        /// </summary>
        public const string adjustAttributionEventName = "adjustAttribution";
        public const string acquisitionChannelParamName = "acquisitionChannel";
        public const string activityKind = "adjAttrActivityKind";
        public const string adGroupParamName = "adjAttrAdgroup";
        public const string campaignParamName = "adjAttrCampaign";
        public const string creativeParamName = "adjAttrCreative";
        public const string networkParamName = "adjAttrNetwork";
        public const string trackerNameParamName = "adjAttrTrackerName";
        public const string trackerTokenParamName = "adjAttrTrackerToken";

        /// <summary>
        /// Limit 72: a 100-character channel passed through GetStringValue comes back as its first
        /// 72 characters, and null comes back as an empty string.
        /// </summary>
        static readonly DeltaDnaEventParam m_AcquisitionChannelParam = new DeltaDnaEventParam() { name = acquisitionChannelParamName, maxLength = 72 };
        public static DeltaDnaEventParam acquisitionChannelParam
        {
            get
            {
                return m_AcquisitionChannelParam;
            }
        }

        /// <summary>
        /// Activity kind uses the same 72 limit as the acquisition channel.
        /// </summary>
        static readonly DeltaDnaEventParam m_ActivityKindParam = new DeltaDnaEventParam() { name = activityKind, maxLength = 72 };
        public static DeltaDnaEventParam activityKindParam
        {
            get
            {
                return m_ActivityKindParam;
            }
        }

        /// <summary>
        /// Ad group, campaign, creative and network all share the 255 limit.
        /// </summary>
        static readonly DeltaDnaEventParam m_AdGroupParam = new DeltaDnaEventParam() { name = adGroupParamName, maxLength = 255 };
        public static DeltaDnaEventParam adGroupParam
        {
            get
            {
                return m_AdGroupParam;
            }
        }

        static readonly DeltaDnaEventParam m_CampaignParam = new DeltaDnaEventParam() { name = campaignParamName, maxLength = 255 };
        public static DeltaDnaEventParam campaignParam
        {
            get
            {
                return m_CampaignParam;
            }
        }

        static readonly DeltaDnaEventParam m_CreativeParam = new DeltaDnaEventParam() { name = creativeParamName, maxLength = 255 };
        public static DeltaDnaEventParam creativeParam
        {
            get
            {
                return m_CreativeParam;
            }
        }

        static readonly DeltaDnaEventParam m_NetworkParam = new DeltaDnaEventParam() { name = networkParamName, maxLength = 255 };
        public static DeltaDnaEventParam networkParam
        {
            get
            {
                return m_NetworkParam;
            }
        }

        /// <summary>
        /// Tracker name and tracker token allow 4096 characters, the largest limit here.
        /// </summary>
        static readonly DeltaDnaEventParam m_TrackerNameParam = new DeltaDnaEventParam() { name = trackerNameParamName, maxLength = 4096 };
        public static DeltaDnaEventParam trackerNameParam
        {
            get
            {
                return m_TrackerNameParam;
            }
        }

        static readonly DeltaDnaEventParam m_TrackerTokenParam = new DeltaDnaEventParam() { name = trackerTokenParamName, maxLength = 4096 };
        public static DeltaDnaEventParam trackerTokenParam
        {
            get
            {
                return m_TrackerTokenParam;
            }
        }
    }
}
