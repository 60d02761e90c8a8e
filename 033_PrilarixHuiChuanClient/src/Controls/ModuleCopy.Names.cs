// Names 033 ModuleCopy's target-account picker calls (KeyValueManager.GetAccount(app.UserName)) and no file holds:
// the signed-in user's accounts, from the client's account list (AppConfig.AccountList), shown as StampParser shows them.
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    internal static class KeyValueManager
    {
        // Keyed by account id; each item's Key is the account id, its Value "id、name", its Tag the account.
        internal static Dictionary<string, KeyValueItem> GetAccount(string userName)
        {
            var accounts = new Dictionary<string, KeyValueItem>();
            foreach (var item in AppConfig.AccountList)
            {
                accounts[item.Aid.ToString()] = new KeyValueItem() { Key = item.Aid.ToString(), Value = $"{item.Aid}、{item.AName}", Tag = item };
            }
            return accounts;
        }
    }

    // The signed-in user (app.UserName).
    internal static class app
    {
        internal static string UserName => AppConfig.userName;
    }
}
