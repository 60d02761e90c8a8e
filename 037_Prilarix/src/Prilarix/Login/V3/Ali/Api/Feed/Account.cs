// Stand-in for the HuiChuan feed account service that the HuiChuan OAuth login asks for the agent's
// child accounts (Feed.Account.GetChildrenAccountByAccountId.Post(access token)). Ad-platform
// services are not rebuilt here: every request answers as for a signed-in agent, a
// successful Result with no child accounts, so the login goes on with the agent alone. Nothing goes
// out over the network.
namespace Prilarix.Login.V3.Ali.Api.Feed
{
    public class Account
    {
        public class GetChildrenAccountByAccountId
        {
            public static Ali.Api.Result<Data> Post(string token)
            {
                return new Ali.Api.Result<Data> { body = new Data { childrenAccounts = new Item[0] } };
            }

            public class Data
            {
                public Item[] childrenAccounts { get; set; }
            }

            public class Item
            {
                public long Id { get; set; }
                public string name { get; set; }
                public string companyName { get; set; }
            }
        }
    }
}
