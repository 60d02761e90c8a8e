// Names 033 CreateConv and CreateConvs read from the main screen and no file declares: the accounts chosen in the
// left tree (treeFilters, which the tree's filter change sets).
using System.Collections.Generic;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class MainControl
    {
        internal List<MLeftTreeFilter> MLeftTreeFilters => treeFilters;

        internal List<MLeftTreeFilter> LeftFilterItem => treeFilters;
    }
}
