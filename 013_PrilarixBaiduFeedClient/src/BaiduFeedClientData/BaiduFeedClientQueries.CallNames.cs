using System;
using QuaveNor.Baidu.Feed.Model;
using static QuaveNor.Ellanix.Account;

namespace BaiduFeedClientData
{
    /// <summary>
    /// Members that the PlanEdits piece and the first piece call and no piece declares, written from
    /// their callers.
    /// </summary>
    internal partial class BaiduFeedClientQueries
    {
        /// <summary> The group's stored audience: CommonFunction's read of it. </summary>
        internal static AudienceType ReadGroupAudience(long accountId, long groupId) => Prilarix.Baidu.Feed.Client.CommonFunction.GetMaterialAudience(accountId, groupId);

        /// <summary> The group's stored OCPC setting: CommonFunction's read of it. </summary>
        internal static OCPCType ReadGroupOcpc(long accountId, long groupId) => Prilarix.Baidu.Feed.Client.CommonFunction.GetOcpcSetting(accountId, groupId);

        /// <summary> A stored text cell as text (null when empty). </summary>
        internal static string CellText(Prilarix.Data.V3.DataReaderValue value) => value.Value?.ToString();

        /// <summary> GetAccountCopyItem's filter: the configured account with this id. </summary>
        internal sealed class CopyAccountFilter
        {
            public long accountId;

            internal bool IsAccount(AccItem item) => item.Aid == accountId;
        }

        /// <summary> SmartCropCache's store: CropImage takes a source out of it, so it starts empty. </summary>
        private static System.Collections.Concurrent.ConcurrentDictionary<string, string> smartCropCache = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

        /// <summary> GetImageInfos's duplicate check: a row is the same image when its MD5 (its local file) is. </summary>
        internal sealed class SameMd5Filter
        {
            public Prilarix.Baidu.Feed.Client.Controls.BfImageInfo info;

            internal bool IsSameMd5(Prilarix.Baidu.Feed.Client.Controls.BfImageInfo other) => other.Md5 == info.Md5;
        }
    }
}
