// MainControl.aFilter (UploadLogoToAcc, to preselect the accounts): the main window's current tree filter.
using System.Collections.Generic;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class MainControl
    {
        internal List<MLeftTreeFilter> aFilter => this.treeFilters;

        // LeftTreeFilters (ModuleImageUpload, to preselect its account): the same tree filter under another name.
        internal List<MLeftTreeFilter> LeftTreeFilters => this.treeFilters;

        // m_Materials (ModuleLogoUpload): the accounts chosen in the left tree, whose first the upload preselects.
        internal List<MLeftTreeFilter> m_Materials => this.treeFilters;
    }
}
