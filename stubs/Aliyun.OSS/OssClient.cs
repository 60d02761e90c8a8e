// Stand-in for the Aliyun OSS client (Aliyun.OSS), which no registry here serves. Written from its
// callers in parts 008 and 061: append a local file to an object, ask whether an object exists, and
// make a signed GET address for an object. Requests go to the endpoint the caller gives (the
// address in the upload token the program is handed), signed with the given temporary key as the
// OSS REST interface describes, so a stand-in server on 127.0.0.1 can answer them. An endpoint
// whose host is an IP address or localhost is addressed path-style (http://host/bucket/key),
// any other as bucket.host/key.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Aliyun.OSS
{
    public enum SignHttpMethod
    {
        Get,
    }

    public class ObjectMetadata
    {
        public string ContentType { get; set; }
    }

    /// <summary>Appends Content to the object Key in BucketName, from position 0 (a new object).</summary>
    public class AppendObjectRequest
    {
        public AppendObjectRequest(string bucketName, string key)
        {
            BucketName = bucketName;
            Key = key;
        }

        public string BucketName { get; }
        public string Key { get; }
        public Stream Content { get; set; }
        public ObjectMetadata ObjectMetadata { get; set; }
    }

    public class AppendObjectResult
    {
        public string ETag { get; internal set; }

        /// <summary>Where the next append would start: the object's length after this one.</summary>
        public long NextAppendPosition { get; internal set; }
    }

    public class GeneratePresignedUriRequest
    {
        internal readonly SortedDictionary<string, string> QueryParams = new SortedDictionary<string, string>(StringComparer.Ordinal);

        public GeneratePresignedUriRequest(string bucketName, string key, SignHttpMethod method)
        {
            BucketName = bucketName;
            Key = key;
            Method = method;
            Expiration = DateTime.Now.AddMinutes(15);
        }

        public string BucketName { get; }
        public string Key { get; }
        public SignHttpMethod Method { get; }
        public DateTime Expiration { get; set; }

        /// <summary>Adds a query parameter (e.g. x-oss-process) that is signed with the address.</summary>
        public void AddQueryParam(string name, string value)
        {
            QueryParams[name] = value;
        }
    }

    public class OssClient
    {
        private readonly Uri endpoint;
        private readonly string accessKeyId;
        private readonly string accessKeySecret;
        private readonly string securityToken;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
            if (string.IsNullOrWhiteSpace(endpoint)) throw new ArgumentException("An endpoint is needed.", nameof(endpoint));
            endpoint = endpoint.Trim();
            if (!endpoint.Contains("://")) endpoint = "http://" + endpoint;
            this.endpoint = new Uri(endpoint);
            this.accessKeyId = accessKeyId;
            this.accessKeySecret = accessKeySecret;
            this.securityToken = securityToken;
        }

        public AppendObjectResult AppendObject(AppendObjectRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            if (request.Content == null) throw new ArgumentException("The request has no content.", nameof(request));
            const string subResource = "append&position=0";
            var web = Create("POST", request.BucketName, request.Key, subResource, request.ObjectMetadata?.ContentType ?? "application/octet-stream");
            using (var body = web.GetRequestStream()) request.Content.CopyTo(body);
            using (var response = Send(web))
            {
                long.TryParse(response.Headers["x-oss-next-append-position"], NumberStyles.Integer, CultureInfo.InvariantCulture, out long next);
                return new AppendObjectResult { ETag = (response.Headers["ETag"] ?? "").Trim('"'), NextAppendPosition = next };
            }
        }

        public bool DoesObjectExist(string bucketName, string key)
        {
            var web = Create("HEAD", bucketName, key, null, "");
            try
            {
                using (Send(web)) return true;
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
            {
                return false;
            }
        }

        public Uri GeneratePresignedUri(GeneratePresignedUriRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            var query = new SortedDictionary<string, string>(request.QueryParams, StringComparer.Ordinal);
            if (!string.IsNullOrEmpty(securityToken)) query["security-token"] = securityToken;
            long expires = (long)(request.Expiration.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            string resource = Resource(request.BucketName, request.Key) + (query.Count == 0 ? "" : "?" + string.Join("&", query.Select(p => p.Key + "=" + p.Value)));
            string signature = Sign("GET\n\n\n" + expires.ToString(CultureInfo.InvariantCulture) + "\n" + resource);
            var parts = new List<string>
            {
                "Expires=" + expires.ToString(CultureInfo.InvariantCulture),
                "OSSAccessKeyId=" + Uri.EscapeDataString(accessKeyId ?? ""),
                "Signature=" + Uri.EscapeDataString(signature),
            };
            parts.AddRange(query.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));
            return new Uri(ObjectUrl(request.BucketName, request.Key) + "?" + string.Join("&", parts));
        }

        private bool PathStyle
        {
            get { return endpoint.HostNameType == UriHostNameType.IPv4 || endpoint.HostNameType == UriHostNameType.IPv6 || endpoint.IsLoopback; }
        }

        private string ObjectUrl(string bucket, string key)
        {
            string escapedKey = string.Join("/", (key ?? "").Split('/').Select(Uri.EscapeDataString));
            string authority = endpoint.Scheme + "://" + (PathStyle ? endpoint.Authority + "/" + bucket : bucket + "." + endpoint.Authority);
            return authority + "/" + escapedKey;
        }

        private static string Resource(string bucket, string key)
        {
            return "/" + bucket + "/" + key;
        }

        private HttpWebRequest Create(string verb, string bucket, string key, string subResource, string contentType)
        {
            var web = (HttpWebRequest)WebRequest.Create(ObjectUrl(bucket, key) + (subResource == null ? "" : "?" + subResource));
            web.Method = verb;
            string date = DateTime.UtcNow.ToString("r", CultureInfo.InvariantCulture);
            web.Date = DateTime.UtcNow;
            if (!string.IsNullOrEmpty(contentType)) web.ContentType = contentType;
            var ossHeaders = new SortedDictionary<string, string>(StringComparer.Ordinal);
            if (!string.IsNullOrEmpty(securityToken)) ossHeaders["x-oss-security-token"] = securityToken;
            foreach (var h in ossHeaders) web.Headers[h.Key] = h.Value;
            string canonicalHeaders = string.Concat(ossHeaders.Select(h => h.Key + ":" + h.Value + "\n"));
            string toSign = verb + "\n\n" + (contentType ?? "") + "\n" + date + "\n" + canonicalHeaders + Resource(bucket, key) + (subResource == null ? "" : "?" + subResource);
            web.Headers[HttpRequestHeader.Authorization] = "OSS " + accessKeyId + ":" + Sign(toSign);
            return web;
        }

        private static HttpWebResponse Send(HttpWebRequest web)
        {
            return (HttpWebResponse)web.GetResponse();
        }

        private string Sign(string toSign)
        {
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(accessKeySecret ?? "")))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(toSign)));
        }
    }
}
