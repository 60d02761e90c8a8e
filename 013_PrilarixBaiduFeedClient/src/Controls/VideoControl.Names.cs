// Names 013 VideoControl calls and no file declares, written from its callers: its account reload is the
// client's sign-in account list (LoginService.GetAccList, with its update flag).
using System.Collections.Generic;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    internal static class AccountHelper
    {
        internal static List<AccItem> GetAccountList(bool update) => LoginService.GetAccList(update);
    }
}
