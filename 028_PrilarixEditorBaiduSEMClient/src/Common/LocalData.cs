using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// The local store's lists as OcpcAdd reads them (LocalData.Instance.GetBaiduCampaignForOCPC),
    /// handing on to the Bll that reads them.
    /// </summary>
    internal class LocalData
    {
        internal static readonly LocalData Instance = new LocalData();

        internal List<KeyValueItem> GetBaiduCampaignForOCPC(long accountId, int equipmentType) => Prilarix.Editor.BaiduSEM.Bll.BOcpc.GetEditorPlan(accountId, equipmentType);
    }
}
