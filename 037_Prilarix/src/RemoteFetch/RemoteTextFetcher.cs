/*
 * Downloads one remote resource as UTF-8 text and returns it, or an empty string if anything
 * fails. A static lock lets only one request run at a time.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using Prilarix.Login.V3;

namespace RemoteFetch
{
    internal class RemoteTextFetcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FetchRemoteText()
        {
            // Starts empty, so any failure returns "" instead of null; callers cannot tell a
            // failure from an empty body.
            string result = string.Empty;
            try
            {
                // The whole request and response read happen inside the lock, so concurrent
                // callers wait for each other.
                lock (RemoteTextFetcher.syncRoot)
                {
                    WebRequest webRequest = WebRequest.Create(Strings.StringLookup.GetString(10404));
                    // The request's default proxy is replaced only when the system proxy is not
                    // selected.
                    if (!Config.IsSysProxy)
                    {
                        webRequest.Proxy = Config.Proxy;
                    }
                    using (WebResponse response = webRequest.GetResponse())
                    {
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            result = streamReader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the method returns the empty
                // result.
                Logging.Loggers.QuinaryLog.Error(Strings.StringLookup.GetString(10496), ex);
            }
            return result;
        }

        private static readonly object syncRoot = new object();
    }
}
