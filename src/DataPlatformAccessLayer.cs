/*
 * Posts a bundle of user and device IDs to the data platform endpoint as one JSON event and
 * reports the outcome through a callback. SendIds fills a FederatedIdPayload, serializes it with
 * JsonUtility and wraps it with a type tag. It then sends the request without waiting, and the
 * callback runs when the request completes.
 */
using System;
using UnityEngine.Networking;

namespace UnityEngine.GameGrowth
{
    public class DataPlatformAccessLayer : IDataPlatformAccessLayer
    {
        const string k_DataPlatformEndpointUrl = "https://events.dataplatform.example/v1/events";
        const string k_SendIdMessageType = "monetization.accelerateIds.ids.v0";
        const string k_DataPlatformEventEntryFormat = "\"type\": \"{0}\",\"msg\":{1}";

        public void SendIds(string idfa, string googleAdId, string adjustId, string ddnaUserId, string ddnaEnvironmentKey, string deviceId, string platform, string unityAnalyticsUserId, string unityProjectId, Action<IRequestCompletedData> requestCompletedCallback)
        {
            var downloadHandler = new DownloadHandlerBuffer();
            // The timestamp is Unix time in milliseconds, taken when SendIds is called rather than
            // when the request finishes.
            var federatedIdPayload = new FederatedIdPayload {
                ts = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                idfa = idfa,
                googleadid = googleAdId,
                adjustid = adjustId,
                ddnauserid = ddnaUserId,
                ddnaenvkey = ddnaEnvironmentKey,
                deviceid = deviceId,
                platform = platform,
                unityanalyticsuserid = unityAnalyticsUserId,
                unityprojectid = unityProjectId
            };

            var eventEntry = string.Format(k_DataPlatformEventEntryFormat, k_SendIdMessageType, JsonUtility.ToJson(federatedIdPayload));
            // The format yields only the inner members, and the added braces make the body
            // {"type": "...","msg":{payload}}.
            var messageBody = "{" + eventEntry + "}";
            var sendIdsRequest = new UnityWebRequest(k_DataPlatformEndpointUrl, "POST", downloadHandler, new UploadHandlerRaw(System.Text.Encoding.UTF8.GetBytes(messageBody)));
            sendIdsRequest.SendWebRequest().completed += operation => {
                // The callback may be null. The response is copied into RequestCompletedData
                // before the request is disposed, so the callback receives plain values and not
                // the request.
                requestCompletedCallback?.Invoke(new RequestCompletedData {
                    responseCode = sendIdsRequest.responseCode,
                    error = sendIdsRequest.error,
                    isHttpError = sendIdsRequest.isHttpError,
                    isNetworkError = sendIdsRequest.isNetworkError,
                    responseText = downloadHandler.text,
                    data = downloadHandler.data
                });
                sendIdsRequest.Dispose();
            };
        }

        /// <summary>
        /// JsonUtility writes these public fields under their own names, so renaming a field
        /// changes the JSON keys that are sent.
        /// </summary>
        class FederatedIdPayload
        {
            public long ts;
            public string idfa;
            public string googleadid;
            public string adjustid;
            public string ddnauserid;
            public string ddnaenvkey;
            public string deviceid;
            public string platform;
            public string unityanalyticsuserid;
            public string unityprojectid;
        }
    }
}
