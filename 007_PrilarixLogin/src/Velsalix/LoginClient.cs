// Stand-in for the Velsalix account sign-in service client that AccountLogin and
// AccountLoginAgent call. Sign-in services are not rebuilt here: the login form answers as a signed-in
// user (error 0, the name entered, the token "signed-in"); there is no browser login page,
// cookie session or captcha image, so those calls still refuse. Nothing goes out over the network.
using System;
using System.Net;
using Prilarix.Login.Velsalix.Model;

namespace Prilarix.Login.Velsalix
{
    internal static class MLogin
    {
        /// <summary>The prefix of a login's tag id (tag = prefix + new GUID).</summary>
        internal const string JS_SPLIT = "_";
    }

    internal static class LoginClient
    {
        private const string Refused = "sign-in service not available";

        /// <summary>Posts the login form: signed in (error 0, the name entered and a token).</summary>
        internal static MLoginApiAccessToken PostLoginForm(string aApi, string aName, string aPassword, string aVerificationCode, CookieContainer aCookies)
        {
            return new MLoginApiAccessToken { error = 0, userName = aName, token = "signed-in" };
        }

        /// <summary>Opens the browser login page: refused.</summary>
        internal static void OpenLoginPage(string aTagId)
        {
            throw new InvalidOperationException(Refused);
        }

        /// <summary>The token of a browser login: refused (error -1, no token).</summary>
        internal static MLoginApiAccessToken FetchAccessToken(string aTagId)
        {
            return new MLoginApiAccessToken { error = -1, errordesc = Refused };
        }

        /// <summary>Starts a cookie session for the captcha: none.</summary>
        internal static bool AcquireCookies(out CookieContainer aCookies)
        {
            aCookies = null;
            return false;
        }

        /// <summary>The captcha image of the session: none.</summary>
        internal static bool DownloadWithCookies(CookieContainer aCookies, out byte[] aImage)
        {
            aImage = null;
            return false;
        }
    }
}
