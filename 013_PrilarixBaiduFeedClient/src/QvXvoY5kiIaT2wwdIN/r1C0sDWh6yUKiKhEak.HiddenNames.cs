using System;
using QuaveNor.Baidu.Feed.Model;
using static QuaveNor.Ellanix.Account;

namespace QvXvoY5kiIaT2wwdIN
{
    /// <summary>
    /// Hidden members that the .2 piece and the first piece call and no piece declares, written from
    /// their callers.
    /// </summary>
    internal partial class r1C0sDWh6yUKiKhEak
    {
        /// <summary> The group's stored audience: CommonFunction's read of it. </summary>
        internal static AudienceType Nk5Hk09740b(long accountId, long groupId) => Prilarix.Baidu.Feed.Client.CommonFunction.GetMaterialAudience(accountId, groupId);

        /// <summary> The group's stored OCPC setting: CommonFunction's read of it. </summary>
        internal static OCPCType FH9Hkzm1c6y(long accountId, long groupId) => Prilarix.Baidu.Feed.Client.CommonFunction.GetOcpcSetting(accountId, groupId);

        /// <summary> A stored text cell as text (null when empty). </summary>
        internal static string j0gHSiJ701T(Prilarix.Data.V3.DataReaderValue value) => value.Value?.ToString();

        /// <summary> GetAccountCopyItem's filter: the configured account with this id. </summary>
        internal sealed class agh
        {
            public long accountId;

            internal bool dvw(AccItem item) => item.Aid == accountId;
        }

        /// <summary> SmartCropCache's store: CropImage takes a source out of it, so it starts empty. </summary>
        private static System.Collections.Concurrent.ConcurrentDictionary<string, string> pRGHS2hwMHI = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

        /// <summary> GetImageInfos's duplicate check: a row is the same image when its MD5 (its local file) is. </summary>
        internal sealed class agg
        {
            public Prilarix.Baidu.Feed.Client.Controls.BfImageInfo info;

            internal bool dvv(Prilarix.Baidu.Feed.Client.Controls.BfImageInfo other) => other.Md5 == info.Md5;
        }
    }
}
