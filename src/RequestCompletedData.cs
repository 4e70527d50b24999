namespace UnityEngine.GameGrowth
{
    /// <summary>
    /// The data sent by the callbacks used when a request is completed.
    /// </summary>
    class RequestCompletedData : IRequestCompletedData
    {
        /// <inheritdoc/>
        public long responseCode { get; set; }
        /// <inheritdoc/>
        public string error { get; set; }
        /// <inheritdoc/>
        public bool isHttpError { get; set; }
        /// <inheritdoc/>
        public bool isNetworkError { get; set; }
        /// <inheritdoc/>
        public string responseText { get; set; }
        /// <summary>
        /// Binary representation of the data.
        /// </summary>
        /// <value>The data</value>
        public byte[] data { get; set; }
    }
}
