// Stand-in for the Kuaishou account authorization service that AccountLogin polls
// (KuaishouAuthClient.SendFormattedRequest(account): the authorization reply as JSON text, empty
// while there is none). Sign-in services are not rebuilt here: the stand-in answers at once as a
// signed-in account: the account entered as its name, the token "signed-in". Nothing goes
// out over the network.
namespace Prilarix.Login.Kuaishou
{
    internal static class KuaishouAuthClient
    {
        internal static string SendFormattedRequest(string aAccount)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(new Model.MOauthTokenRsp { advertiser_name = aAccount, access_token = "signed-in" });
        }
    }
}
