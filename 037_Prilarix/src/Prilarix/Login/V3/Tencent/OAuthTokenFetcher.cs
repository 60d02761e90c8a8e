// Stand-in for the Tencent OAuth token service that AccountLogin polls after the browser
// authorization (OAuthTokenFetcher.FetchToken(state): the token reply, null while there is none).
// Sign-in services are not rebuilt here: the stand-in answers at once as an authorized account,
// with the token "signed-in". Nothing goes out over the network.
using Prilarix.Login.V3.Tencent.Model;

namespace Prilarix.Login.V3.Tencent
{
    internal static class OAuthTokenFetcher
    {
        internal static MOauthTokenRsponse FetchToken(string aState)
        {
            return new MOauthTokenRsponse { access_token = "signed-in" };
        }
    }
}
