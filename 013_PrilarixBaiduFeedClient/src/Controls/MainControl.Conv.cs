using System.Collections.Generic;
using System.Linq;
using Prilarix.Baidu.Feed.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The left tree's current filter under the names 013 CreateConv (FilterLeftTree) and CreateConvs
    // (LeftTreeFilters) read it by to preselect their accounts: MainControl's _treeTypes.
    public partial class MainControl
    {
        internal List<MLeftTreeFilter> FilterLeftTree => _treeTypes;
        internal List<MLeftTreeFilter> LeftTreeFilters => _treeTypes;

        // PlanControl.ReloadTreePlanEvent hands its accounts as QuaveNor.Model selected indexes: each is
        // carried across as it is to the handler, which takes the QuaveNor.Ellanix form.
        private void Control_Plan_ReloadTreePlanEvent(List<QuaveNor.Model.SelectedIndex<long>> accItems)
            => Control_Plan_ReloadTreePlanEvent(accItems?.Select(a => new QuaveNor.Ellanix.SelectedIndex<long>(a.plat, a.accId, a.keys)).ToList());
    }
}
