// GroupEdit's URL boxes (ExControl's ExAutoUrlText) take the accounts as Ellanix list items, where
// GetDBKey2 gives the V4 ones: the same accounts, through the conversion the Ellanix AccItem holds.
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Edit
{
    public partial class GroupEdit
    {
        private List<QuaveNor.Ellanix.Account.AccItem> GetDBKey2Items() => GetDBKey2()?.Select(a => (QuaveNor.Ellanix.Account.AccItem)a).ToList();
    }
}
