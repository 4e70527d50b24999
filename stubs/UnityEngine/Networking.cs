// A plain stand-in for the engine's UnityEngine.Networking: only the types that src/ uses. It sends
// for real with HttpClient, in the background. Where the environment variable WEB_REQUEST_HOST is
// set (e.g. http://127.0.0.1:5080), it replaces a request's scheme, host and port.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        const string k_HostVariable = "WEB_REQUEST_HOST";
        static readonly HttpClient k_Client = new HttpClient();

        readonly string m_Url;
        readonly string m_Method;
        readonly DownloadHandlerBuffer m_DownloadHandler;
        readonly UploadHandlerRaw m_UploadHandler;

        public UnityWebRequest(string url, string method, DownloadHandlerBuffer downloadHandler, UploadHandlerRaw uploadHandler)
        {
            m_Url = url;
            m_Method = method;
            m_DownloadHandler = downloadHandler;
            m_UploadHandler = uploadHandler;
        }

        public long responseCode { get; private set; }
        public string error { get; private set; }
        /// <summary>
        /// True for a response status of 400 or more.
        /// </summary>
        public bool isHttpError { get; private set; }
        /// <summary>
        /// True when no response came.
        /// </summary>
        public bool isNetworkError { get; private set; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var operation = new UnityWebRequestAsyncOperation();
            Task.Run(async () =>
            {
                await Send();
                operation.Complete();
            });
            return operation;
        }

        async Task Send()
        {
            try
            {
                using (var request = new HttpRequestMessage(new HttpMethod(m_Method), RequestUri()))
                {
                    request.Content = new ByteArrayContent(m_UploadHandler.data);
                    using (var response = await k_Client.SendAsync(request))
                    {
                        responseCode = (long)response.StatusCode;
                        m_DownloadHandler.data = await response.Content.ReadAsByteArrayAsync();
                        if (responseCode >= 400)
                        {
                            isHttpError = true;
                            error = "HTTP " + responseCode + " " + response.ReasonPhrase;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = e.Message;
            }
        }

        /// <summary>
        /// The engine frees the request's native memory and its handlers here; the stand-in holds none.
        /// </summary>
        public void Dispose()
        {
        }

        Uri RequestUri()
        {
            var host = Environment.GetEnvironmentVariable(k_HostVariable);
            if (string.IsNullOrEmpty(host))
            {
                return new Uri(m_Url);
            }
            var target = new Uri(host);
            return new UriBuilder(m_Url) { Scheme = target.Scheme, Host = target.Host, Port = target.Port }.Uri;
        }
    }

    /// <summary>
    /// Calls each completed listener once, also one added after the request has finished.
    /// </summary>
    public class UnityWebRequestAsyncOperation
    {
        readonly object m_Lock = new object();
        Action<UnityWebRequestAsyncOperation> m_Completed;
        bool m_IsDone;

        public event Action<UnityWebRequestAsyncOperation> completed
        {
            add
            {
                lock (m_Lock)
                {
                    if (!m_IsDone)
                    {
                        m_Completed += value;
                        return;
                    }
                }
                value(this);
            }
            remove
            {
                lock (m_Lock)
                {
                    m_Completed -= value;
                }
            }
        }

        internal void Complete()
        {
            Action<UnityWebRequestAsyncOperation> completed;
            lock (m_Lock)
            {
                m_IsDone = true;
                completed = m_Completed;
                m_Completed = null;
            }
            completed?.Invoke(this);
        }
    }

    /// <summary>
    /// Keeps the response body in memory.
    /// </summary>
    public class DownloadHandlerBuffer
    {
        public byte[] data { get; internal set; }

        public string text
        {
            get
            {
                return data == null ? null : Encoding.UTF8.GetString(data);
            }
        }
    }

    /// <summary>
    /// Sends the given bytes as the request body.
    /// </summary>
    public class UploadHandlerRaw
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
        }

        public byte[] data { get; }
    }
}
