// Stand-in for the Kuaishou account authorization service that AccountLogin polls
// (KuaishouAuthClient.SendFormattedRequest(account): the authorization reply as JSON text, empty
// while there is none). Sign-in services are not rebuilt here: the stand-in never has a reply, so
// the poll ends without a token and the screen takes its own not-authorized path. Nothing goes out
// over the network.
namespace Prilarix.Login.Kuaishou
{
    internal static class KuaishouAuthClient
    {
        internal static string SendFormattedRequest(string aAccount)
        {
            return string.Empty;
        }
    }
}
