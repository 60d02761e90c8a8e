// Stand-in for the Torrovik (360) account sign-in service client that AccountLogin and
// AccountLoginAgent call. Sign-in services are not rebuilt here: every call refuses, and the
// screens take their own failure paths (no success text in a reply, a payload with no token, no
// captcha image, a failed manager login). Nothing goes out over the network.
using System;
using System.Net;
using QuaveNor;
using QuaveNor.Model;

namespace Prilarix.Login.Torrovik
{
    /// <summary>
    /// The notice the login page answers with: a version (0 when usable) and a token.
    /// </summary>
    internal class LoginPayload
    {
        private readonly int version;
        private readonly string token;

        internal LoginPayload(int aVersion, string aToken)
        {
            version = aVersion;
            token = aToken;
        }

        internal int GetVersion() => version;

        internal string GetToken() => token;
    }

    internal static class LoginClient
    {
        private const string Refused = "sign-in service not available";

        /// <summary>Posts the login form; the stand-in's reply is empty, so no login succeeds.</summary>
        internal static string PostLoginForm(string aName, string aPassword, string aSessionToken, string aToken, string aQCode, CookieContainer aCookie)
        {
            return string.Empty;
        }

        /// <summary>The second form post after a redirect; an empty reply.</summary>
        internal static string PostDecodedForm(string aToken, CookieContainer aCookie)
        {
            return string.Empty;
        }

        /// <summary>Reads the login page; no captcha code comes back.</summary>
        internal static void FetchPage(string aToken, out string aQCode)
        {
            aQCode = string.Empty;
        }

        /// <summary>The login notice: refused (version -1, no token).</summary>
        internal static LoginPayload WAVI0C9lU0(string aToken)
        {
            return new LoginPayload(-1, string.Empty);
        }

        /// <summary>The captcha image: none.</summary>
        internal static byte[] DownloadBytes(CookieContainer aCookie)
        {
            return null;
        }

        /// <summary>The browser login address: refused.</summary>
        internal static string BuildUrl(string aToken)
        {
            throw new InvalidOperationException(Refused);
        }

        /// <summary>The manager (agent) login: refused with no accounts.</summary>
        internal static ReturnArray<CustomerItem> ManagerLogin(string aName, string aPassword)
        {
            return new ReturnArray<CustomerItem> { Status = EStatus.Fail, Message = Refused };
        }
    }
}
