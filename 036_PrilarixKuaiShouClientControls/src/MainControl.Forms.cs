// The accounts selected in the left tree, under the names the upload popups read them
// (UploadImageToAcc: SelectAccIds; UploadVideoToAcc: SelectedAccFilters; ModuleImageUpload: CusAccItems;
// ModuleVideoUpload: SelectedAccountList): MainControl's tree filter.
using System.Collections.Generic;
using Prilarix.KuaiShou.Model;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class MainControl
    {
        internal List<MLeftTreeFilter> SelectAccIds => m_LeftTreeFilter;

        internal List<MLeftTreeFilter> SelectedAccFilters => m_LeftTreeFilter;

        internal List<MLeftTreeFilter> CusAccItems => m_LeftTreeFilter;

        internal List<MLeftTreeFilter> SelectedAccountList => m_LeftTreeFilter;
    }
}
