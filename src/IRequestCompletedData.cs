namespace UnityEngine.GameGrowth
{
    /// <summary>
    /// An interface to describe the data sent in a callback used when a request is completed.
    /// It is the same kind of data available from <c>UnityEngine.Networking.UnityWebRequest</c>.
    /// </summary>
    public interface IRequestCompletedData
    {
        /// <summary>
        /// The HTTP status code of the responses.
        /// </summary>
        long responseCode { get; set; }

        /// <summary>
        /// The actual HTTP error string. If no error occurred it is <c>null</c>
        /// </summary>
        string error { get; set; }

        /// <summary>
        /// Indicate whether an HTTP error happened.
        /// </summary>
        bool isHttpError { get; set; }

        /// <summary>
        /// Indicate whether a network error happened (e.g. connection problem, DNS failure).
        /// </summary>
        bool isNetworkError { get; set; }

        /// <summary>
        /// Text representation of the data parsed as UTF-8.
        /// </summary>
        string responseText { get; set; }
    }
}
