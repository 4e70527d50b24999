// A plain stand-in for the data platform's events endpoint, which can't be had here. It listens at
// the prefix given as its argument (http://127.0.0.1:5080/ by default) and accepts each POST whose
// body is a JSON object with a "type" string and a "msg" object.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;

namespace DataPlatform
{
    static class Program
    {
        const string k_DefaultPrefix = "http://127.0.0.1:5080/";

        static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : k_DefaultPrefix);
            listener.Start();
            Console.WriteLine("Data platform stand-in listening at " + string.Join(" ", listener.Prefixes));
            var received = 0;
            while (true)
            {
                var context = listener.GetContext();
                var body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                var reason = Check(context.Request.HttpMethod, body);
                if (reason == null)
                {
                    received++;
                    Console.WriteLine("Event " + received + ": " + body);
                    Answer(context.Response, 200, "{\"received\":" + received + "}");
                }
                else
                {
                    Console.WriteLine("Refused: " + reason);
                    Answer(context.Response, 400, reason);
                }
            }
        }

        /// <summary>
        /// Returns why the request is refused, or null when it holds an event.
        /// </summary>
        static string Check(string method, string body)
        {
            if (method != "POST")
            {
                return "only POST is accepted";
            }
            try
            {
                using (var document = JsonDocument.Parse(body))
                {
                    var root = document.RootElement;
                    if (root.ValueKind != JsonValueKind.Object)
                    {
                        return "the body is not a JSON object";
                    }
                    if (!root.TryGetProperty("type", out var type) || type.ValueKind != JsonValueKind.String)
                    {
                        return "the body has no \"type\" string";
                    }
                    if (!root.TryGetProperty("msg", out var msg) || msg.ValueKind != JsonValueKind.Object)
                    {
                        return "the body has no \"msg\" object";
                    }
                    return null;
                }
            }
            catch (JsonException e)
            {
                return "the body is not JSON: " + e.Message;
            }
        }

        static void Answer(HttpListenerResponse response, int status, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
