using System.Collections.Generic;
using Prilarix.HuiChuan.Bll;

namespace Prilarix.HuiChuan.Client.Controls
{
    // The form PlanEditTargeting passes its selection in (QuaveNor.Model keys, as PlanEditBase's),
    // handing on to the QuaveNor.Ellanix form.
    public partial class ModuleNegativeNew
    {
        public void SetMuiltyValue(List<QuaveNor.Model.SelectedIndex<long>> _Accs, bool Adtype = true) => SetMuiltyValue(BPlan.EllanixKeys(_Accs), Adtype);
    }
}
