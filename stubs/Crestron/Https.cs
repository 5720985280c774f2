// Stand-in for the Crestron runtime: the HTTPS client of Crestron.SimplSharp.Net.Https, sending real
// requests through System.Net.Http to http:// or https:// URLs. A failed connection throws.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Crestron.SimplSharp.Net.Https
{
    public enum RequestType { Get, Put, Post, Delete }

    public class UrlParser
    {
        public Uri Uri { get; private set; }

        public void Parse(string url) { Uri = new Uri(url); }
    }

    public class HttpsHeaders
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void SetHeaderValue(string name, string value) { Values[name] = value; }
    }

    public class HttpsClientRequest
    {
        public UrlParser Url = new UrlParser();
        public RequestType RequestType;
        public HttpsHeaders Header = new HttpsHeaders();
        public string ContentString;
    }

    public class HttpsClientResponse
    {
        public int Code;
        public string ContentString;
        public byte[] ContentBytes;
    }

    public class HttpsClient
    {
        public bool PeerVerification = true;
        /// <summary>
        /// HostVerification is stored but never read, because only PeerVerification reaches the
        /// handler in Dispatch, so setting it to false changes nothing here, whereas the Crestron
        /// client uses it to turn host-name checking on or off.
        /// </summary>
        public bool HostVerification = true;
        HttpClient client;

        public HttpsClientResponse Dispatch(HttpsClientRequest request)
        {
            var handler = new HttpClientHandler();
            if (!PeerVerification)
                handler.ServerCertificateCustomValidationCallback = HttpClientHandler.DangerousAcceptAnyServerCertificateValidator;
            client = new HttpClient(handler);

            var message = new HttpRequestMessage(new HttpMethod(request.RequestType.ToString().ToUpperInvariant()), request.Url.Uri);
            if (request.ContentString != null)
                message.Content = new StringContent(request.ContentString);
            foreach (var header in request.Header.Values)
            {
                if (header.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                {
                    if (message.Content != null)
                        message.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(header.Value);
                }
                else
                    message.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            using (var answer = client.Send(message))
            {
                var bytes = answer.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                return new HttpsClientResponse
                {
                    Code = (int)answer.StatusCode,
                    ContentBytes = bytes,
                    ContentString = System.Text.Encoding.UTF8.GetString(bytes)
                };
            }
        }

        /// <summary>May be called more than once.</summary>
        public void Dispose()
        {
            if (client != null)
                client.Dispose();
        }
    }
}
