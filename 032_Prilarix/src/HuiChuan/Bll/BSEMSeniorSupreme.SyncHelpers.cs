/*
 * Helpers for syncing ideas with their SEMSeniorSupremeEditor rows. They build select commands
 * that join IdeaList with SEMSeniorSupremeEditor, optionally filtered by idea ids, and update
 * parameters that set an editor tag on untagged rows. They also keep per-column validation status
 * serialized as JSON. A non-null status list passed to BuildLocalStatusJson is changed in place,
 * so the caller sees the removed or added entries afterwards.
 */
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Diagnostics;
using SemIdeaSync;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorSupreme
    {


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsEditorTagZero(DBIndex index, DataReaderItem item)
        {
            // The cast requires the column value to be a boxed int; any other type throws.
            if ((int)item[SEMSeniorSupremeEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildLocalStatusJson(ValidResult valid, List<LocalStatusModel> lcoalStatus, string validKey)
        {
            // Each column keeps at most one status entry: old entries for validKey are dropped
            // before the new one is added. Example: given [{Title,E1}] and a result with code E2
            // for Title, the list becomes [{Title,E2}]; with a null result it becomes [] and an
            // empty string is returned.
            if (valid != null)
            {
                if (lcoalStatus == null)
                {
                    // This new list is local only, so a caller that passed null never sees it.
                    lcoalStatus = new List<LocalStatusModel>();
                }
                else
                {
                    lcoalStatus.RemoveAll(con => con.ColumnName == validKey);

                }
                lcoalStatus.Add(new LocalStatusModel()
                {
                    ColumnName = validKey,
                    ErrorCode = valid.ErrorCode
                });
            }
            else if (lcoalStatus != null)
                lcoalStatus.RemoveAll(con => con.ColumnName == validKey);

            // An empty string, not an empty JSON array, signals that no column has an error.
            if (lcoalStatus == null || lcoalStatus.Count == 0)
            {
                return string.Empty;
            }
            return MyJson.SerializeObject(lcoalStatus);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildIdeaSelectCommand(Column selectedColumnName, List<long> ideaIds)
        {
            Command command = IdeaList.Select(selectedColumnName, IdeaList.GroupId,
                                              IdeaList.IdeaId, IdeaList.PlanId,
                                              SEMSeniorSupremeEditor.LocalStatus,
                                              SEMSeniorSupremeEditor.EditorTag);
            command.InnerJoin(SEMSeniorSupremeEditor, IdeaList.IdeaId.EqualTo(SEMSeniorSupremeEditor.IdeaId));
            // A null or empty id list adds no filter, so every joined row is selected.
            if (ideaIds != null && ideaIds.Count > 0)
            {
                command.WhereBuilder = IdeaList.IdeaId == ideaIds.ToArray();
            }
            return command;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters BuildEditorParameters(Column columnName, object val, int tag, String localstatus = null, string imageIds = null)
        {
            ParameterArray param = new ParameterArray();
            BTag.GetParameter(columnName, val, ref param, false);
            // Only rows whose tag is 0 get EditorTag set to 2; other tags are left as they are.
            if (tag == 0)
                param.Add(SEMSeniorSupremeEditor.EditorTag, 2);
            // ImageLibRelations is written only when ids are given, so a null value leaves the
            // stored relations alone.
            if (imageIds != null)
            {
                param.Add(SEMSeniorSupremeEditor.ImageLibRelations, imageIds);
            }
            // LocalStatus is always written, so a null or empty status clears what was stored.
            param.Add(SEMSeniorSupremeEditor.LocalStatus, localstatus);
            return param;
        }


        /// <summary>
        /// 获取导入列
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            // The property exposes ColumnCache directly, so assigning it replaces the shared
            // static array for every caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ColumnCache; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ColumnCache = value; }
        }

        /// <summary>
        /// 查询需要的field
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildRepeatTagSelect(List<long> idealstIds)
        {
            List<SqlColumn> scolumn = new List<SqlColumn>();
            scolumn.Add(SEMSeniorSupremeEditor.IdeaId);
            scolumn.Add(SEMSeniorSupremeEditor.EditorTag);
            scolumn.Add(SEMSeniorSupremeEditor.LocalStatus);
            scolumn.Add(SEMSeniorSupremeEditor.RepeatTag);
            scolumn.Add(SEMSeniorSupremeEditor.Targeturl);
            scolumn.Add(IdeaList.Title);
            scolumn.Add(IdeaList.GroupId);
            scolumn.Add(IdeaList.PlanId);
            // Selects from the editor table and joins IdeaList, the reverse of
            // BuildIdeaSelectCommand, adding RepeatTag, Targeturl and Title.
            Command command = SEMSeniorSupremeEditor.Select(scolumn.ToArray());
            command.InnerJoin(IdeaList, IdeaList.IdeaId.EqualTo(SEMSeniorSupremeEditor.IdeaId));
            if (idealstIds != null && idealstIds.Count > 0)
            {
                command.WhereBuilder = SEMSeniorSupremeEditor.IdeaId == idealstIds.ToArray();
            }
            return command;
        }
    }
}
