// KeywordEdit's members that no file holds: its URL boxes (ExControl's ExAutoUrlText) take the accounts as
// Ellanix list items, where SelectAccountMetod gives the V4 ones (the same accounts, through the conversion
// the Ellanix AccItem holds, as GroupEdit.Accounts.cs); and its resource texts (BaiduSEMResource.<key>),
// hidden texts that answer "#" and the key, as the client's other hidden-string lookups do.
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Edit
{
    public partial class KeywordEdit
    {
        private List<QuaveNor.Ellanix.Account.AccItem> SelectAccountItems() => SelectAccountMetod()?.Select(a => (QuaveNor.Ellanix.Account.AccItem)a).ToList();

        /// <summary> KeywordControl's clearing form (nothing selected): LoadData with no multi-select state. </summary>
        public void LoadData(List<string> obj) => LoadData(obj, null);
    }

    internal static class BaiduSEMResource
    {
        internal static string SelectManyData => "#" + nameof(SelectManyData);
        internal static string modify => "#" + nameof(modify);
        internal static string RedoData => "#" + nameof(RedoData);
        internal static string NoSelected => "#" + nameof(NoSelected);
        internal static string BatchSet => "#" + nameof(BatchSet);
        internal static string MultipleChoice => "#" + nameof(MultipleChoice);
    }

    internal static class BaiduSEMResourceText
    {
        /// <summary> A resource text as the screen shows it: the lookup's answer itself. </summary>
        internal static string ToJwString(this string text) => text;
    }
}
