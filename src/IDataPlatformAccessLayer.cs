using System;

namespace UnityEngine.GameGrowth
{
    /// <summary>
    /// An interface for a data platform access layer.
    /// It defines the operations on the Data Platform that can be performed by the SDK directly.
    /// </summary>
    public interface IDataPlatformAccessLayer
    {
        /// <summary>
        /// Send a batch of IDs (across different entities and providers)
        /// to the Data Platform linked to an end user.
        /// </summary>
        /// <param name="requestCompletedCallback">A callback called with the results of a request to the Data Platform endpoint.</param>
        void SendIds(string idfa, string googleAdId, string adjustId, string ddnaUserId, string ddnaEnvironmentKey, string deviceId, string platform, string unityAnalyticsUserId, string unityProjectId, Action<IRequestCompletedData> requestCompletedCallback);
    }
}
