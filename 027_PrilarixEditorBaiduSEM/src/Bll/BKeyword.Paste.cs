// The members BKeyword.CopyCut's add, paste and group copy/cut/restore call and no file declares, written from
// their callers and the comments there, on the steps the built pieces take (BKeyword.Restore's row
// restore, InsertCopyKeyword's inserts, BTag's commands): the log the catches write to, the quality a new
// keyword starts with, the copy's local-status step, the per-row steps of the cut and of the group
// copy, cut and restore, the join columns of GetExJoinCommand and the update parameter of a column.
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using System.Collections.Generic;
using ETag = Prilarix.Editor.BaiduSEM.ETagType;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary> The Bll's log as BKeyword.CopyCut's catches name it (CommonTool.LogHelper.Error). </summary>
    internal static class CommonTool
    {
        internal static log4net.ILog LogHelper => Prilarix.Editor.BaiduSEM.LogHelper.Log;
    }

    /// <summary> A keyword's quality (PcQuality/MobileQuality) as BKeyword.Add writes it for a new keyword. </summary>
    public enum Quality
    {
        // value chosen: a new keyword has no quality from Baidu yet
        Created = 0
    }

    public partial class BKeyword
    {
        /// <summary>
        /// The join columns of GetExJoinCommand: the plan and group
        /// of each keyword and their names, from the tables the command joins.
        /// </summary>
        private static readonly List<SqlColumn> _exJoinColumns = new List<SqlColumn>
        {
            KeywordList.PlanId,
            KeywordList.GroupId,
            PlanEditor.PlanName,
            GroupEditor.GroupName
        };

        private static void AddColumnParameter(Column column, object value, ParameterArray parameters) => BTag.AddPara(column, value, ref parameters);

        /// <summary> The cut's form of plaid_deleteOrect, on the source ids of each account. </summary>
        private static void plaid_deleteOrect(long acc, DataReaderItem item, Dictionary<long, List<long>> sourceDic, out string LocalStatus)
        {
            LocalStatus = (string)item[KeywordEditor.LocalStatus];
        }

        /// <summary>
        /// The copy's local status: the source row's; true where the copy goes into another account
        /// (its repeat is computed anew there), false within the account (InsertCopyKeyword is then
        /// given the source account and keeps the repeat).
        /// </summary>
        private static bool CopyAndCal(long acc, long _SourceAcc, DataReaderItem item, out string LocalStatus)
        {
            LocalStatus = (string)item[KeywordEditor.LocalStatus];
            return acc != _SourceAcc;
        }

        /// <summary>
        /// One cut row ("save every time"): its copies into the target groups, and the source keyword
        /// marked deleted, written to the source account at once.
        /// </summary>
        private static void CutsaveEveryTime(long aSourceAcc, long aTargetAcc, DataReaderItem item, string LocalStatus, Dictionary<long, List<long>> targetPlans, List<Command> commands)
        {
            InsertCopyKeyword(aTargetAcc, item, targetPlans, LocalStatus, aSourceAcc);
            AddDeleteCommands(item, commands);
            BTag.ExequteCommand(commands, DBKeyHelper.GetTableIndex((int)KeywordType.All, aSourceAcc));
        }

        /// <summary> The source keyword marked deleted in the editor and the tag table. </summary>
        private static void AddDeleteCommands(DataReaderItem item, List<Command> commands)
        {
            var id = (long)item[KeywordEditor.KeywordId];
            commands.Add(KeywordEditor.Update(KeywordEditor.KeywordId == id, KeywordEditor.Tag == (int)ETag.Delete));
            commands.Add(Tag.Update(Tag.NextId == id, Tag.Tags == (int)ETag.Delete));
        }

        /// <summary> One keyword of a copied group: inserted under the new group, as InsertCopyKeyword does. </summary>
        private static bool CopyGroupKeywordItem(DataReaderItem item, Progress _Progress, long aTargetAcc, long newPlanId, long newGroupId, DBIndex _TargetIndex, List<Command> commands)
        {
            if (_Progress != null && _Progress.IsCancel) return false;
            var localid = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Keyword);
            var localStatus = (string)item[KeywordEditor.LocalStatus];
            commands.Add(KeywordEditor.Insert(BKeywordEditor.GetInsertParameter(item, localid, localStatus)));
            commands.Add(KeywordList.Insert(BKeywordList.GetInsertPara(localid, newGroupId, newPlanId, (string)item[KeywordList.Keyword])));
            commands.Add(BTag.InsertTagCommand(localid, newGroupId, newPlanId, ETagType.Add, ELocalMateriayType.Keyword, localStatus, (string)item[KeywordEditor.RepeatTag]));
            BTag.ExequteCommand(commands, _TargetIndex);
            return true;
        }

        /// <summary> One keyword of a cut group: copied under the new group, the source keyword marked deleted. </summary>
        private static bool CutGroupKeywordItem(DataReaderItem item, Progress _Progress, long aTargetAcc, long aSourcePlanId, long aSourceGroupId, long newPlanId, long newGroupId, DBIndex _SourceIndex, DBIndex _TargetIndex, List<Command> _SourceCommands, List<Command> commands)
        {
            if (!CopyGroupKeywordItem(item, _Progress, aTargetAcc, newPlanId, newGroupId, _TargetIndex, commands)) return false;
            AddDeleteCommands(item, _SourceCommands);
            BTag.ExequteCommand(_SourceCommands, _SourceIndex);
            return true;
        }

        /// <summary>
        /// One keyword of a restored group, as RestoreKeyword restores a row: unchanged rows are
        /// skipped; a keyword added locally keeps its added tag, any other is tagged modified.
        /// </summary>
        private static bool RestoreGroupKeywordItem(DataReaderItem item, Progress aProgress, DBIndex _Index, Command _SourceCommand, List<Command> commands, ref int i)
        {
            if ((int)item[KeywordEditor.Tag] == 0) return true;
            if (BTag.Report(aProgress, ProgressLock, ref i) == false) return false;
            var id = (long)item[KeywordEditor.KeywordId];
            int tag = (int)item[KeywordEditor.Tag] == (int)ETag.新增 ? (int)ETag.新增 : (int)ETag.修改;
            commands.Add(KeywordEditor.Update(KeywordEditor.KeywordId == id, KeywordEditor.Tag == tag));
            commands.Add(Tag.Update(Tag.NextId == id, Tag.Tags == tag));
            BTag.ExequteCommand(commands, _Index);
            return true;
        }
    }
}
