// AccountCallbacks: the hooks MainControl hands its account handlers to when it loads (a changed
// account list, a changed account state), written from that caller; the last MainControl to load
// receives them.
using System;
using System.Collections.Generic;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Client.Common
{
    public static class AccountCallbacks
    {
        /// <summary>
        /// Called with the accounts after the account list changed.
        /// </summary>
        public static Action<List<AccItem>> ChangeAccountCallBack { get; set; }

        /// <summary>
        /// Called with the accounts whose state changed.
        /// </summary>
        public static Action<List<AccItem>> ModifyStateCallBack { get; set; }
    }
}
