using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    public partial class SmartCreateMain
    {
        // SmartCreateDrawer.SetValue hands the drawer's accounts on under this name.
        public void SetDatas(Dictionary<long, string> datas) => HandleAccountItemChange(datas);
    }

    // SmartCreateMain.Publish refreshes each published account's node in the left tree under this platform.
    // No value is shown: MainControl's tree platform for account nodes (TreePlatform = 8), a choice.
    internal enum EIGETtype
    {
        SLink = 8
    }
}

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    public partial class SmartCreateRule
    {
        // SmartCreateMain.HandleAccountItemChange: the rule's accounts (the ones its label setting reads).
        internal void SetAccountIDsForLableCtl(Dictionary<long, string> accs) => SetAccs(accs);
    }
}
