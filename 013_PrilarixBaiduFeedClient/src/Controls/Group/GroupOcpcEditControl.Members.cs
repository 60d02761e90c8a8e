using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Baidu.Feed.Model;
using BaiduFeedClientData;

namespace Prilarix.Baidu.Feed.Client.Controls.Group
{
    /// <summary>
    /// The names 013 GroupEditControl calls the OCPC edit panel by, handing on to what the panel does.
    /// </summary>
    public partial class GroupOcpcEditControl
    {
        internal void Set_Cpc_Bid(decimal minValue) => this.SetBidMinValue(minValue);

        internal double GetExpOcpc2Bid() => this.GetBidValue();

        internal Result<OCPCType> GetOcpc(int subject) => this.GetOcpcModel(subject);

        internal void SetGroupOcpcEditing(OCPCType model, double? bid, long accountId, long? linkKey, string linkName, int subject, int pageType, int polType)
            => this.InitOcpcModel(model, bid, accountId, linkKey, linkName, subject, pageType, polType);
    }

    /// <summary>
    /// The OCPC edit panel's delivery-mode keys, which are the group's OCPC pay mode (InitOcpcModel
    /// selects model.PayMode).
    /// </summary>
    internal enum OCPCPayModeValues
    {
        // A choice: pay mode 2, the mode GroupOcpcControl writes when stage one is not skipped (1 skips it).
        按转化出价 = 2
    }

    internal static class OCPCPayModeValuesExtensions
    {
        /// <summary> The delivery-mode box's key for the mode: its number. </summary>
        internal static string Key(this OCPCPayModeValues value) => ((int)value).ToString();
    }

    /// <summary>
    /// The feed data reads the OCPC edit panel makes, on the hidden data class's site-page and
    /// conversion readers and the account's GroupOcpcPackage table.
    /// </summary>
    internal static class BaiduFeedDataService
    {
        internal static ModuleSitePageItem GetSitePageByUrl(long accountId, string onlineUrl)
            => BaiduFeedClientQueries.GetSitePageByUrl(accountId, onlineUrl);

        /// <summary> The account's conversions of this goal and source (null when none), as the panel lists them. </summary>
        internal static List<JwComboBoxItem> GetAppTransIntents(long accountId, int transType, int transFrom, int subject)
            => BaiduFeedClientQueries.GetOcpcTransItems(accountId, transType, transFrom, subject);

        /// <summary>
        /// One conversion as the listed items carry it in their Tag: its goal codes (Key) and deep goal
        /// codes (Value); null when the account has no conversion of that id.
        /// </summary>
        internal static KeyValueItem GetAppTransIntent(long accountId, long? appTransId)
        {
            var table = BaiduFeed.GroupOcpcPackage;
            var command = table.Select(table.TransTypes, table.DeepTransTypes);
            command.WhereBuilder = table.AppTransId == appTransId;
            foreach (var row in command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, accountId))?.Read() ?? new DataReaderItem[0])
            {
                return new KeyValueItem { Key = row[table.TransTypes].ToString(), Value = row[table.DeepTransTypes].ToString() };
            }
            return null;
        }
    }
}
