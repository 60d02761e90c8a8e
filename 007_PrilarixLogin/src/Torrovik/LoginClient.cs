// Stand-in for the Torrovik (360) account sign-in service client that AccountLogin and
// AccountLoginAgent call. Sign-in services are not rebuilt here: the stand-in answers as a signed-in
// user: the login post answers the success text, the login notice answers version 0 with
// the login's own token (which AccountLogin then hands to SDK.Account.Info), and the manager login
// answers one account under the name entered with the token "signed-in". There is no captcha image
// and no browser login page. Nothing goes out over the network.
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

        /// <summary>Posts the login form: the reply of a signed-in user (the success text AccountLogin looks for).</summary>
        internal static string PostLoginForm(string aName, string aPassword, string aSessionToken, string aToken, string aQCode, CookieContainer aCookie)
        {
            return "360网页登陆成功";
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

        /// <summary>The login notice: signed in (version 0, the login's token).</summary>
        internal static LoginPayload WAVI0C9lU0(string aToken)
        {
            return new LoginPayload(0, aToken);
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

        /// <summary>The manager (agent) login: signed in, one account under the name entered.</summary>
        internal static ReturnArray<CustomerItem> ManagerLogin(string aName, string aPassword)
        {
            return new ReturnArray<CustomerItem> { Status = EStatus.Success, Datas = new[] { new CustomerItem { userName = aName, accessToken = "signed-in" } } };
        }
    }
}
