using Prilarix.Common;
using System;
using System.Linq;
using System.Text;
using Logging;

namespace LoginWebClient
{
    internal class LoginHelper
    {
        internal static string ApiUrl = Strings.StringLookup.GetString(0x296C);
        internal static string AlternateApiUrl = Strings.StringLookup.GetString(0x29BC);
        internal static string LoginUrl = Strings.StringLookup.GetString(0x2A0C);
        internal static string ServerHost = Strings.StringLookup.GetString(0x2A70);
        internal static string AppKey = Strings.StringLookup.GetString(0x2ACA);
        internal static string AppSecret = Strings.StringLookup.GetString(0x2B2A);
        internal static string AppId = Strings.StringLookup.GetString(0x2B8A);
        internal static string LegacyToken = Strings.StringLookup.GetString(0x492);
        internal static string DeviceId = Strings.StringLookup.GetString(0x2BFA);
        internal static string FallbackValue = Strings.StringLookup.GetString(0x2C04);
        internal static string RedirectUrl = Strings.StringLookup.GetString(0x2C48);
        private static bool useLegacyProtocols = true;
        private static bool protocolsDetected = false;

        static LoginHelper()
        {
            DetectProtocolSupport(true);
        }

        internal static void OpenBrowser(string state)
        {
            try
            {
                System.Diagnostics.Process.Start(string.Format(
                    Strings.StringLookup.GetString(0x2CBA),
                    LoginHelper.AppId,
                    LoginHelper.DeviceId,
                    Strings.StringLookup.GetString(0x4A8),
                    LoginHelper.RedirectUrl,
                    Strings.StringLookup.GetString(0x2CAC),
                    state
                ));
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x2D4E), ex);
            }
        }

        internal static Prilarix.Login.Velsalix.Model.MLoginApiAccessToken GetAccessTokenAlternate(string state)
        {
            try
            {
                using (System.Net.WebResponse response = System.Net.WebRequest.Create(string.Format(
                    LoginHelper.AlternateApiUrl + Strings.StringLookup.GetString(0x654),
                    state)).GetResponse())
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                    {
                        return Prilarix.Common.MyJson.Deserialize<Prilarix.Login.Velsalix.Model.MLoginApiAccessToken>(sr.ReadToEnd());
                    }
                }
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x2D84), ex);
                return new Prilarix.Login.Velsalix.Model.MLoginApiAccessToken()
                {
                    error = 4,
                    errordesc = Strings.StringLookup.GetString(0x2DB0)
                };
            }
        }

        internal static Prilarix.Login.Velsalix.Model.MLoginApiAccessToken GetAccessToken(string state)
        {
            try
            {
                using (System.Net.WebResponse response = System.Net.WebRequest.Create(string.Format(
                    LoginHelper.ApiUrl + Strings.StringLookup.GetString(0x654),
                    state)).GetResponse())
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                    {
                        return Prilarix.Common.MyJson.Deserialize<Prilarix.Login.Velsalix.Model.MLoginApiAccessToken>(sr.ReadToEnd());
                    }
                }
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x2D84), ex);
                return new Prilarix.Login.Velsalix.Model.MLoginApiAccessToken()
                {
                    error = 4,
                    errordesc = Strings.StringLookup.GetString(0x2DB0)
                };
            }
        }

        internal static bool DownloadResource(System.Net.CookieContainer cookies, out byte[] data)
        {
            data = null;
            try
            {
                string url = string.Format(
                    Strings.StringLookup.GetString(0x2DBC),
                    LoginHelper.ServerHost,
                    System.DateTime.Now.ToString(
                        Strings.StringLookup.GetString(0x2DD6),
                        System.Globalization.DateTimeFormatInfo.InvariantInfo)
                        + Strings.StringLookup.GetString(0x2E0A));
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                request.CookieContainer = new System.Net.CookieContainer();
                System.Net.CookieCollection sentCookies = cookies.GetCookies(new System.Uri(url));
                if (sentCookies != null)
                {
                    request.CookieContainer.Add(sentCookies);
                }
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    if (request.CookieContainer != null)
                    {
                        System.Net.CookieCollection receivedCookies = request.CookieContainer.GetCookies(new System.Uri(url));
                        if (receivedCookies != null && receivedCookies.Count > 0)
                        {
                            cookies.Add(receivedCookies);
                        }
                    }
                    using (System.IO.Stream responseStream = response.GetResponseStream())
                    {
                        using (System.IO.MemoryStream buffer = new System.IO.MemoryStream())
                        {
                            byte[] chunk = new byte[512];
                            int read = 0;
                            while ((read = responseStream.Read(chunk, 0, chunk.Length)) > 0)
                            {
                                buffer.Write(chunk, 0, read);
                            }
                            data = buffer.ToArray();
                        }
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x2E32), ex);
                return false;
            }
        }

        internal static Prilarix.Login.Velsalix.Model.MLoginApiAccessToken LoginWithCredentials(string state, string userName, string password, string verifyCode, System.Net.CookieContainer cookies)
        {
            try
            {
                ConfigureSecurity(Prilarix.Common.HttpRequest.ESecurityProtocolType.ssl3OrTsl, false);
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(LoginHelper.LoginUrl);
                request.Method = Strings.StringLookup.GetString(0x2E4E);
                request.ContentType = Strings.StringLookup.GetString(0x66A);
                request.CookieContainer = new System.Net.CookieContainer();
                System.Net.CookieCollection sentCookies = cookies.GetCookies(new System.Uri(LoginHelper.LoginUrl));
                if (sentCookies != null)
                {
                    request.CookieContainer.Add(sentCookies);
                }
                System.Text.StringBuilder body = new System.Text.StringBuilder();
                body.AppendFormat(
                    Strings.StringLookup.GetString(0x2E5A),
                    Strings.StringLookup.GetString(0x2E6C),
                    System.Web.HttpUtility.UrlEncode(
                        Strings.StringLookup.GetString(0x4A8)));
                body.AppendFormat(
                    Strings.StringLookup.GetString(0x2E8A),
                    Strings.StringLookup.GetString(0x2E9E),
                    System.Web.HttpUtility.UrlEncode(LoginHelper.DeviceId));
                body.AppendFormat(
                    Strings.StringLookup.GetString(0x2E8A),
                    Strings.StringLookup.GetString(0x2EB4),
                    System.Web.HttpUtility.UrlEncode(LoginHelper.RedirectUrl));
                body.AppendFormat(
                        Strings.StringLookup.GetString(0x2E8A),
                        Strings.StringLookup.GetString(0x2ED0),
                        System.Web.HttpUtility.UrlEncode(state));
                body.AppendFormat(
                        Strings.StringLookup.GetString(0x2E8A),
                        Strings.StringLookup.GetString(0x2EDE),
                        System.Web.HttpUtility.UrlEncode(
                            Strings.StringLookup.GetString(0x2EEC)));
                body.AppendFormat(
                        Strings.StringLookup.GetString(0x2E8A),
                        Strings.StringLookup.GetString(0x2EDE),
                        System.Web.HttpUtility.UrlEncode(
                            Strings.StringLookup.GetString(0x2EF2)));
                body.AppendFormat(
                        Strings.StringLookup.GetString(0x2E8A),
                        Strings.StringLookup.GetString(0x2EDE),
                        System.Web.HttpUtility.UrlEncode(
                            Strings.StringLookup.GetString(0x2EF8)));
                body.AppendFormat(
                        Strings.StringLookup.GetString(0x2E8A),
                        Strings.StringLookup.GetString(0x1B5A),
                        System.Web.HttpUtility.UrlEncode(userName));
                body.AppendFormat(
                        Strings.StringLookup.GetString(0x2E8A),
                        Strings.StringLookup.GetString(0x1B90),
                        System.Web.HttpUtility.UrlEncode(password));
                body.AppendFormat(
                        Strings.StringLookup.GetString(0x2E8A),
                        Strings.StringLookup.GetString(0x2EFE),
                        System.Web.HttpUtility.UrlEncode(verifyCode));
                byte[] bodyBytes = System.Text.Encoding.UTF8.GetBytes(body.ToString());
                request.ContentLength = bodyBytes.Length;
                using (System.IO.Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(bodyBytes, 0, bodyBytes.Length);
                }
                using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
                {
                    if (request.CookieContainer != null)
                    {
                        System.Net.CookieCollection receivedCookies = request.CookieContainer.GetCookies(new System.Uri(LoginHelper.LoginUrl));
                        cookies.Add(receivedCookies);
                    }
                    if (response.ResponseUri.AbsoluteUri.StartsWith(LoginHelper.RedirectUrl))
                    {
                        return LoginHelper.GetAccessToken(state);
                    }
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                    {
                        sr.ReadToEnd();
                    }
                    return new Prilarix.Login.Velsalix.Model.MLoginApiAccessToken()
                    {
                        error = 4,
                        errordesc = Strings.StringLookup.GetString(0x2DB0)
                    };
                }
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x2D84), ex);
                return new Prilarix.Login.Velsalix.Model.MLoginApiAccessToken()
                {
                    error = 4,
                    errordesc = Strings.StringLookup.GetString(0x2DB0)
                };
            }
            finally
            {
                ConfigureSecurity(Prilarix.Common.HttpRequest.ESecurityProtocolType.all, false);
            }
        }

        internal static bool InitializeSession(out System.Net.CookieContainer cookies)
        {
            cookies = null;
            try
            {
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(string.Format(
                    Strings.StringLookup.GetString(0x2F14),
                    LoginHelper.AppId,
                    LoginHelper.DeviceId,
                    Strings.StringLookup.GetString(0x4A8),
                    LoginHelper.RedirectUrl,
                    Strings.StringLookup.GetString(0x2CAC)));
                request.CookieContainer = new System.Net.CookieContainer();
                using ((System.Net.HttpWebResponse)request.GetResponse())
                {
                    cookies = request.CookieContainer;
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x2D84), ex);
                return false;
            }
        }

        private static void ConfigureSecurity(Prilarix.Common.HttpRequest.ESecurityProtocolType protocolType, bool forceDetect = false)
        {
            try
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == System.Net.Security.SslPolicyErrors.None;
                DetectProtocolSupport(forceDetect);
                if (LoginHelper.useLegacyProtocols)
                {
                    ApplyLegacyProtocol(protocolType);
                }
                else
                {
                    ApplyModernProtocol(protocolType);
                }
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x2F94), ex);
            }
        }

        private static void DetectProtocolSupport(bool force = false)
        {
            try
            {
                if (!force && LoginHelper.protocolsDetected)
                {
                    return;
                }
                if (LoginHelper.IsVistaOrLater() && ApplyModernProtocol(Prilarix.Common.HttpRequest.ESecurityProtocolType.ssl3OrTsl))
                {
                    LoginHelper.useLegacyProtocols = false;
                }
                else
                {
                    LoginHelper.useLegacyProtocols = true;
                    ApplyLegacyProtocol(Prilarix.Common.HttpRequest.ESecurityProtocolType.ssl3OrTsl);
                }
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x2FD2), ex);
            }
        }

        private static bool IsVistaOrLater()
        {
            try
            {
                return System.Environment.OSVersion.Version.Major >= 6;
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x300E), ex);
                return true;
            }
        }

        private static bool ApplyLegacyProtocol(Prilarix.Common.HttpRequest.ESecurityProtocolType protocolType)
        {
            try
            {
                if (protocolType == Prilarix.Common.HttpRequest.ESecurityProtocolType.ssl3OrTsl)
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls;
                }
                else if (protocolType == Prilarix.Common.HttpRequest.ESecurityProtocolType.tsl)
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls;
                }
                else if (protocolType == Prilarix.Common.HttpRequest.ESecurityProtocolType.ssl3)
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Ssl3;
                }
                else if (protocolType == Prilarix.Common.HttpRequest.ESecurityProtocolType.tsl12)
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                }
                else
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Ssl3 | System.Net.SecurityProtocolType.Tls;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x3046), ex);
                return false;
            }
        }

        private static bool ApplyModernProtocol(Prilarix.Common.HttpRequest.ESecurityProtocolType protocolType)
        {
            try
            {
                if (protocolType == Prilarix.Common.HttpRequest.ESecurityProtocolType.ssl3OrTsl)
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                }
                else if (protocolType == Prilarix.Common.HttpRequest.ESecurityProtocolType.tsl)
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11;
                }
                else if (protocolType == Prilarix.Common.HttpRequest.ESecurityProtocolType.ssl3)
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Ssl3;
                }
                else if (protocolType == Prilarix.Common.HttpRequest.ESecurityProtocolType.tsl12)
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                }
                else
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Ssl3 | System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Loggers.QuaternaryLog.Error(Strings.StringLookup.GetString(0x3046), ex);
                return false;
            }
        }
    }
}
