/*
 * Downloads the remote configuration text from Config.configUrl with a GET request and reads the
 * body as UTF-8. A static lock serializes the requests, and any failure is logged and returned as
 * an empty string.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Logging;
using QuaveNor.Sogou;
using ApiRoutes;

namespace RemoteSettings
{
    internal class RemoteConfigReader
    {
        private static readonly object syncRoot = new object();

        internal static string FetchRemoteConfig()
        {
            string result = string.Empty;
            try
            {
                lock (syncRoot)
                {
                    WebRequest request = WebRequest.Create(Config.configUrl);
                    // When the system proxy is not wanted, Config.Proxy is applied; if it is left
                    // null, the request goes direct.
                    if (!Config.IsSysProxy) { request.Proxy = Config.Proxy; }

                    using (WebResponse response = request.GetResponse())
                    {
#pragma warning disable CS0618 // 类型或成员已过时
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
#pragma warning restore CS0618 // 类型或成员已过时
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Log.Error(EndpointTable.GetString(2624), ex);
            }

            return result;
        }
    }
}
