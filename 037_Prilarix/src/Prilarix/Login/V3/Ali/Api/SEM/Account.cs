/*
 * Requests the child accounts under the account a token belongs to, deserialized into Data as id
 * and name items.
 */
using System.Text;

namespace Prilarix.Login.V3.Ali.Api.SEM
{
    public class Account
    {
        public class GetChildrenAccountbyAccountId
        {
            public static Ali.Api.Result<Data> Post(string token)
            {
                // The body is empty; the token rides in the auth object, and target and endpoint
                // come from string lookup.
                return RemoteApi.ApiRequestHelper.PostAndDeserialize<Data>(new Ali.Api.AuthVelsalix()
                {
                    ClientTarget = Strings.StringLookup.GetString(1170),
                    Token = token
                }, Strings.StringLookup.GetString(25806), new object());
            }

            public class Data
            {
                public Item[] childrenAccounts { get; set; }
            }

            public class Item
            {
                public long id { get; set; }
                public string name { get; set; }
            }
        }
    }
}
