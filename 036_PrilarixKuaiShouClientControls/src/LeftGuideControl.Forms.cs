// The forms of LeftGuideControl that 036 MainControl calls, handing on to what the control does.
using System;
using System.Collections.Generic;
using Prilarix.KuaiShou.Model;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class LeftGuideControl
    {
        /// <summary>树单击事件: the tree selection MainControl filters its grids by (SearchClick).</summary>
        internal event Action<List<MLeftTreeFilter>> ClickLeftTreeEvent
        {
            add { SearchClick += value; }
            remove { SearchClick -= value; }
        }

        /// <summary>加载权限: queued by MainControl after the permissions load; reloads the account tree.</summary>
        internal void LoadPermission(object state) => RefreshDataSource(state);

        internal void ReloadAccountTree(int aPlat, long aAccId) => ReLoadAccItem(aPlat, aAccId);

        internal List<AccItem> GetSelectAccount() => GetSelectedAccList();
    }
}
