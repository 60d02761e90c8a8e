// Where the Sogou main screen hangs its account callbacks (MainControl.OnLoaded sets both): the account
// details go to the left tree, a reload of the account list to the organization filter. No file of this part
// held it: written from that caller.
using System;
using System.Collections.Generic;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.SogouSEM.Client
{
    public static class AccountEventHub
    {
        public static Action<List<AccItem>> SetAccountDetailEvent { get; set; }
        public static Action<List<AccItem>> SetAccountLoadEvent { get; set; }
    }
}
