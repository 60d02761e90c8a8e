// MyHttp: the plain HTTP transport that HttpOper calls (missing from the part); written from
// HttpOper's calls only. Each call returns false on a transport failure, with the reply body in
// response when the server answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Prilarix.Common;

namespace QuaveNor.Ellanix.V4
{
    internal class MyHttp
    {
        /// <summary>web请求超时时间</summary>
        public int TimeOut = 60 * 1000;

        public bool Get(string url, Action<WebRequest> action, out string response)
        {
            return Send("GET", url, null, action, out response);
        }

        public bool Post(string url, string body, Action<WebRequest> action, out string response)
        {
            return Send("POST", url, body, action, out response);
        }

        public bool Put(string url, string body, Action<WebRequest> action, out string response)
        {
            return Send("PUT", url, body, action, out response);
        }

        public bool Patch(string url, string body, Action<WebRequest> action, out string response)
        {
            return Send("PATCH", url, body, action, out response);
        }

        public bool Delete(string url, string body, Action<WebRequest> action, out string response)
        {
            return Send("DELETE", url, body, action, out response);
        }

        /// <summary>?a=1&amp;b=2 对对象进行Url参数转换 (values UTF-8 url-encoded; the caller's encoding argument names no other); empty without a pair.</summary>
        public string UrlQuerys(object data, string encoding = "")
        {
            Dictionary<string, string> dics = MyJson.Deserialize<Dictionary<string, string>>(MyJson.SerializeObjectIgnoreNull(data, ""));
            if (dics == null || dics.Count == 0)
            {
                return string.Empty;
            }
            var str = new StringBuilder();
            foreach (var item in dics)
            {
                str.Append(str.Length == 0 ? "" : "&").Append(item.Key).Append('=').Append(HttpUtility.UrlEncode(item.Value));
            }
            return "?" + str.ToString();
        }

        private bool Send(string method, string url, string body, Action<WebRequest> action, out string response)
        {
            response = null;
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Method = method;
                request.Timeout = TimeOut;
                action?.Invoke(request);
                if (body != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                using (WebResponse res = request.GetResponse())
                using (var reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                {
                    response = reader.ReadToEnd();
                }
                return true;
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                {
                    response = reader.ReadToEnd();
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
