using System;
using QuaveNor.Baidu.Feed.Model;
using static QuaveNor.Ellanix.Account;

namespace QvXvoY5kiIaT2wwdIN
{
    /// <summary>
    /// Hidden members that the .2 piece calls and no piece declares (RULINGS 1), written from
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
    }
}
