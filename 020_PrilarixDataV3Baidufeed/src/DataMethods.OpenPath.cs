using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.Data.V3.Baidufeed
{
    /// <summary>
    /// The forms 013 ModuleImageSelector calls on the Baidu feed methods: the open-file folder kept
    /// in the user's settings (the Ellanix methods keep it) and the client's accounts (as its other
    /// account pickers list them).
    /// </summary>
    public partial class DataMethods
    {
        public string GetOpenPathEvent(int product = 0) => Prilarix.Data.V3.Ellanix.DataManager.Methods.GetOpenPathEvent(product);

        public void SetOpenPathEvent(string data, int product = 0) => Prilarix.Data.V3.Ellanix.DataManager.Methods.SetOpenPathEvent(data, product);

        public List<KeyValueItem> GetAccountsEvent() => FeedHelpers.FeedDataHelper.GetAccountItems(true);
    }
}
