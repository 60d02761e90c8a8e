using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Client.Controls
{
    // The forms PlanEditNew calls the plan editor panels in (Show, SetControlSource, SetControlMuilty),
    // handing on to what the panels already do.
    public partial class PlanEditBase
    {
        public void Show(bool aIsShow) => SetLoadingVisibility(aIsShow);

        public void SetControlSource(DataReaderItem source) => SetValue(source);

        // The count of selected plans is the panel's mode: 1 single, more than 1 batch.
        public void SetControlMuilty(Dictionary<Column, object> aDic, int aSelectedCount) => SetValue(aDic, aSelectedCount);
    }
}
