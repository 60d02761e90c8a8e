// IdeaEdit's URL boxes (ExControl's ExAutoUrlText) take the accounts as Ellanix list items, where
// TextBox_VisitUrl_GetDBKey gives the V4 ones: the same accounts, through the conversion the Ellanix AccItem holds.
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Edit
{
    public partial class IdeaEdit
    {
        private List<QuaveNor.Ellanix.Account.AccItem> TextBox_VisitUrl_GetDBKeyItems() => TextBox_VisitUrl_GetDBKey()?.Select(a => (QuaveNor.Ellanix.Account.AccItem)a).ToList();
    }
}
