// LeftGuideControl's members in the forms MainControl calls, handing on to what the tree already does.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Model;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class LeftGuideControl
    {
        /// <summary>The tree's tick changes (the filters of the ticked nodes), as callLvSelect.</summary>
        internal event Action<List<MLeftTreeFilter>> SelectedValuesHandle
        {
            add { callLvSelect += value; }
            remove { callLvSelect -= value; }
        }

        /// <summary>Loads the tree with only the given accounts (the organisation box's choice).</summary>
        internal void LoadAccounts(List<AccItem> accounts)
        {
            SetAccFilterAll(accounts);
        }

        /// <summary>Reloads the nodes of the given accounts.</summary>
        internal void LeftGudie_LoadRequest(List<AccItem> accounts)
        {
            if (accounts == null) return;
            foreach (AccItem acc in accounts)
            {
                RefreshCertainTreeMaterialItem((int)acc.Plat, MyConvert.ToLong(acc.Aid, 0));
            }
        }

        /// <summary>
        /// The startup step: the user's Baidu accounts become the tree's account list, then the tree loads.
        /// </summary>
        internal void ReLoad_TreeEvents(object state)
        {
            AppConfig.AccountList = (GetAccList() ?? new List<AccItem>()).FindAll(a => a.Plat == EPlatform.Baidu);
            SetDataSource(state);
        }

        /// <summary>After an account download: reloads the nodes of the ticked accounts.</summary>
        internal void RefreshSelectedQuota()
        {
            List<AccItem> accounts = SelectedAccs();
            LeftGudie_LoadRequest(accounts);
        }

        /// <summary>The ids of the ticked accounts (selectedPlanIds gives the ticked nodes' account ids).</summary>
        internal List<long> GetSelectIds()
        {
            return selectedPlanIds()?.Distinct().ToList();
        }
    }
}
