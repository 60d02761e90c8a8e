using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The members of BKeyword that its batch edits (BKeyword.2, .3, .4, .6) share and no piece
    /// holds; written from those callers.
    /// </summary>
    public partial class BKeyword
    {
        /// <summary>
        /// The lock of the batch edits' progress count (BTag.Report in BKeyword.3, .4).
        /// </summary>
        private static readonly object v3bpfSnBR7 = new object();

        /// <summary>
        /// The lock of the progress count that AddParameter (BKeyword.6) raises for accounts
        /// outside the conversion system.
        /// </summary>
        private static readonly object DCPpFvnyy8 = new object();

        /// <summary>
        /// The columns a batch edit reads besides its own: id, plan and group, tag, local status and
        /// repeat marks (the rows' tag commands and the changed-plan lists need them).
        /// </summary>
        private static readonly List<SqlColumn> rp9pj3FoWZ = new List<SqlColumn>
        {
            Sem.KeywordEditor.KeywordId,
            Sem.KeywordEditor.PlanId,
            Sem.KeywordEditor.GroupId,
            Sem.KeywordEditor.Tag,
            Sem.KeywordEditor.LocalStatus,
            Sem.KeywordEditor.RepeatTag,
            Sem.KeywordEditor.Repeat
        };

        /// <summary>
        /// Selects aColumns and the shared columns of the keywords of aAccId that aSelected covers,
        /// joined with the keyword list (its plan, group and parent ids).
        /// </summary>
        private static Command HgXp7DlpDj(List<SqlColumn> aColumns, long aAccId, GetExSelectedModel aSelected)
        {
            List<SqlColumn> columns = new List<SqlColumn>(aColumns);
            foreach (SqlColumn column in rp9pj3FoWZ)
            {
                if (!columns.Contains(column))
                {
                    columns.Add(column);
                }
            }
            columns.Add(Sem.KeywordList.PlanId);
            columns.Add(Sem.KeywordList.GroupId);
            columns.Add(Sem.KeywordList.ParentId);
            Command command = BKeywordEditor.GetJoinCommand(columns);
            command.WhereBuilder = BTag.GetExWhere(aAccId, Sem.KeywordEditor.KeywordId, aSelected);
            return command;
        }

        /// <summary>
        /// AddParameter's per-call state (BKeyword.6): sp runs once per keyword row, adds the
        /// tracking parameters to its links (xTspQ5MPVP) and queues the row's update, in the form of
        /// EditPrice's row callback (BKeyword.4).
        /// </summary>
        private sealed class gc
        {
            public Progress aProgress;
            public MUrlParam urlParam;
            public long aAcc;
            public DBIndex _Index;
            public string _DefaultUrl;
            public string _MobileDefaultUrl;
            public string _PCPara;
            public string _MPara;
            public List<SqlColumn> _Column;
            public int i;
            public List<Command> commands;

            public bool sp(DataReaderItem item)
            {
                ParameterArray parameterArray = new ParameterArray();
                string localStatus = string.Empty;
                if (xTspQ5MPVP(item, _Column, "[]", _PCPara, _MPara, _DefaultUrl, _MobileDefaultUrl, urlParam,
                    (long)item[Sem.KeywordEditor.KeywordId], ref parameterArray, ref localStatus))
                {
                    parameterArray.Add(Sem.KeywordEditor.UpdateTime, DateTime.Now);
                    parameterArray.Add(Sem.KeywordEditor.ModifiedTime, DateTime.Now);
                    parameterArray.Add(Sem.KeywordEditor.Tag, (Enum)ETagType.Update);
                    BTag.CommandAdd(commands, Sem.KeywordEditor, parameterArray, item[Sem.KeywordEditor.KeywordId]);
                }
                i++;
                BTag.Report(aProgress, v3bpfSnBR7, ref i, 0);
                return true;
            }
        }

        /// <summary>
        /// DeleteParameter's per-call state (BKeyword.6): sq runs once per keyword row, strips the
        /// tracking parameters from its links (yxrpPrgmDn), queues the row's update and records its
        /// plan, in the form of EditPrice's row callback (BKeyword.4).
        /// </summary>
        private sealed class gd
        {
            public Progress aProgress;
            public long aAcc;
            public DBIndex _Index;
            public List<SqlColumn> _Column;
            public List<long> planID;
            public int i;
            public List<Command> commands;

            public bool sq(DataReaderItem item)
            {
                ParameterArray parameterArray = new ParameterArray();
                string localStatus = string.Empty;
                if (yxrpPrgmDn(item, _Column, "[]", (long)item[Sem.KeywordEditor.KeywordId], ref parameterArray, ref localStatus))
                {
                    parameterArray.Add(Sem.KeywordEditor.UpdateTime, DateTime.Now);
                    parameterArray.Add(Sem.KeywordEditor.ModifiedTime, DateTime.Now);
                    parameterArray.Add(Sem.KeywordEditor.Tag, (Enum)ETagType.Update);
                    BTag.CommandAdd(commands, Sem.KeywordEditor, parameterArray, item[Sem.KeywordEditor.KeywordId]);
                    planID.Add((long)item[Sem.KeywordEditor.PlanId]);
                }
                i++;
                BTag.Report(aProgress, v3bpfSnBR7, ref i, 0);
                return true;
            }
        }
    }
}
