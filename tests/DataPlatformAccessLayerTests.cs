/*
 * Runs SendIds against a listener on a free loopback port. It checks the posted body and the
 * reported result for a 200 answer, a 400 answer and a port where nothing listens. SendIds points
 * the request at that port through WEB_REQUEST_HOST. SendIdsTo answers the one request while the
 * send completes in the background.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using UnityEngine.GameGrowth;
using Xunit;

namespace GameGrowth.Tests
{
    public class DataPlatformAccessLayerTests
    {
        static int FreeLoopbackPort()
        {
            // Port 0 asks the system for any free port. The socket is stopped at once so the port
            // can be given to a listener or left empty.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        static Task<IRequestCompletedData> SendIds(int port)
        {
            // WEB_REQUEST_HOST is process-wide. It replaces the request URL's scheme, host and
            // port, so the path SendIds chose is kept.
            Environment.SetEnvironmentVariable("WEB_REQUEST_HOST", "http://127.0.0.1:" + port);
            var result = new TaskCompletionSource<IRequestCompletedData>();
            new DataPlatformAccessLayer().SendIds("idfa-1", "gaid-1", "adj-1", "ddna-1", "env-1", "device-1", "android", "ua-1", "project-1", result.SetResult);
            return result.Task;
        }

        /// <summary>
        /// Answers one request with the given status and text, and gives back the posted body.
        /// </summary>
        static async Task<(string body, IRequestCompletedData result)> SendIdsTo(int status, string answer)
        {
            var port = FreeLoopbackPort();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // The send starts before the listener waits, and its callback completes the
                // returned task.
                var sent = SendIds(port);
                var context = await listener.GetContextAsync();
                var body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
                context.Response.StatusCode = status;
                // Disposing the writer closes the response stream, which finishes the response so
                // the client can read the status and text.
                using (var writer = new StreamWriter(context.Response.OutputStream))
                {
                    await writer.WriteAsync(answer);
                }
                // WaitAsync fails the test after 10 seconds instead of hanging if the callback
                // never runs.
                return (body, await sent.WaitAsync(TimeSpan.FromSeconds(10)));
            }
        }

        [Fact]
        public async Task SendIdsPostsEveryIdAndReportsTheResponse()
        {
            var (body, result) = await SendIdsTo(200, "accepted");

            // The body is checked as raw text, down to the space after "type":, and only then is
            // its msg parsed.
            Assert.StartsWith("{\"type\": \"monetization.accelerateIds.ids.v0\",\"msg\":{", body);
            var msg = (JObject)JObject.Parse(body)["msg"];
            // ts is Unix time in milliseconds and must fall within the 10 seconds before this
            // check.
            Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - (long)msg["ts"], 0, 10000);
            Assert.Equal("idfa-1", (string)msg["idfa"]);
            Assert.Equal("gaid-1", (string)msg["googleadid"]);
            Assert.Equal("adj-1", (string)msg["adjustid"]);
            Assert.Equal("ddna-1", (string)msg["ddnauserid"]);
            Assert.Equal("env-1", (string)msg["ddnaenvkey"]);
            Assert.Equal("device-1", (string)msg["deviceid"]);
            Assert.Equal("android", (string)msg["platform"]);
            Assert.Equal("ua-1", (string)msg["unityanalyticsuserid"]);
            Assert.Equal("project-1", (string)msg["unityprojectid"]);
            Assert.Equal(200, result.responseCode);
            Assert.Equal("accepted", result.responseText);
            Assert.False(result.isHttpError || result.isNetworkError);
            Assert.Null(result.error);
        }

        [Fact]
        public async Task SendIdsReportsAnHttpError()
        {
            var (_, result) = await SendIdsTo(400, "bad");

            Assert.Equal(400, result.responseCode);
            Assert.True(result.isHttpError);
            Assert.False(result.isNetworkError);
            Assert.NotNull(result.error);
        }

        [Fact]
        public async Task SendIdsReportsANetworkErrorWhenNothingListens()
        {
            var result = await SendIds(FreeLoopbackPort()).WaitAsync(TimeSpan.FromSeconds(10));

            Assert.True(result.isNetworkError);
            Assert.False(result.isHttpError);
            Assert.NotNull(result.error);
        }
    }
}
