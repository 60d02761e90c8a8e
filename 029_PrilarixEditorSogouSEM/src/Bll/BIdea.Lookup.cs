using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using QuaveNor.Ellanix.V4;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// BIdea.cs's mAllColumn and SelectByGroup, moved here word for word: AccountExport and SogouAccountImport read a group's creatives by them while BIdea.cs is out of the build.
    /// </summary>
    public partial class BIdea
    {
        /// <summary>
        /// This is the full column set read before a creative is re-added.
        /// </summary>
        public static List<SqlColumn> mAllColumn = new List<SqlColumn>()
        {
                Sem.IdeaEditor.AccountId,
                Sem.IdeaEditor.IdeaId,
                Sem.IdeaEditor.GroupId,
                Sem.IdeaEditor.PlanId,
                Sem.IdeaEditor.Status,
                Sem.IdeaEditor.Addtime,
                Sem.IdeaEditor.Tag,
                Sem.IdeaEditor.IsDel,
                Sem.IdeaEditor.Editorid,
                Sem.IdeaEditor.EditorSrc,
                Sem.IdeaEditor.Title,
                Sem.IdeaEditor.BackupTitle,
                Sem.IdeaEditor.BackupTitleOrder,
                Sem.IdeaEditor.Title2,
                Sem.IdeaEditor.BackupTitle2,
                Sem.IdeaEditor.BackupTitle2Order,
                Sem.IdeaEditor.Title3,
                Sem.IdeaEditor.BackupTitle3,
                Sem.IdeaEditor.BackupTitle3Order,
                Sem.IdeaEditor.Description1,
                Sem.IdeaEditor.Description2,
                Sem.IdeaEditor.Description3,
                Sem.IdeaEditor.Url,
                Sem.IdeaEditor.Positive,
                Sem.IdeaEditor.BackupPositive,
                Sem.IdeaEditor.BackupPositiveOrder,
                Sem.IdeaEditor.Positive2,
                Sem.IdeaEditor.BackupPositive2,
                Sem.IdeaEditor.BackupPositive2Order,
                Sem.IdeaEditor.Negative,
                Sem.IdeaEditor.BackupNegative,
                Sem.IdeaEditor.BackupNegativeOrder,
                Sem.IdeaEditor.Negative2,
                Sem.IdeaEditor.BackupNegative2,
                Sem.IdeaEditor.BackupNegative2Order,
                Sem.IdeaEditor.JumpTitle,
                Sem.IdeaEditor.BackupJumpTitle,
                Sem.IdeaEditor.BackupJumpTitleOrder,
                Sem.IdeaEditor.JumpTitle2,
                Sem.IdeaEditor.BackupJumpTitle2,
                Sem.IdeaEditor.BackupJumpTitle2Order,
                Sem.IdeaEditor.JumpTitle3,
                Sem.IdeaEditor.BackupJumpTitle3,
                Sem.IdeaEditor.BackupJumpTitle3Order,
                Sem.IdeaEditor.MobileUrl,
                Sem.IdeaEditor.MonitorUrl,
                Sem.IdeaEditor.ReferrerUrl,
                Sem.IdeaEditor.Adaptation,
                Sem.IdeaEditor.Creativeid,
                Sem.IdeaEditor.Rejection,
                Sem.IdeaEditor.MobileRejection,
                Sem.IdeaEditor.MultiplePlatformIdea,
                Sem.IdeaEditor.LocalStatus,
                Sem.IdeaEditor.UnionMark,
                Sem.IdeaEditor.IsUnionMark,
                Sem.IdeaEditor.UnionMarkCountAdd,
                Sem.IdeaEditor.PcPreviewStatus,
                Sem.IdeaEditor.MobilePreviewStatus,
        };
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectByGroup(long key, long group, List<SqlColumn> sqlColumns, EPlatform aType = EPlatform.Sogou)
        {
            // This overload picks the table by platform as well as account, so Pc and other
            // platforms read separate tables.
            DBIndex index = DBKeyHelper.GetTableIndex((int)aType, key);
            var columns = new List<SqlColumn>();
            columns.AddRange(sqlColumns);
            // IdeaId is always appended, so callers can key the rows even when they did not ask
            // for it.
            columns.Add(Sem.IdeaEditor.IdeaId);
            Command command = Sem.IdeaList.Select(columns.ToArray());
            command.WhereBuilder = Sem.IdeaList.GroupId == group;
            return command.ExecuteDataReader(index);
        }
    }
}
