/*
 * Three nested worker classes turn a list of idea ids into database commands: each reads the
 * editor rows for those ids, asks a static BSEMSeniorIosApp Apply method whether the row changes
 * and which parameters to set, then builds commands and runs them in batches through
 * BCommandHelper.ExCommand. The replace and insert workers follow the same flow and differ only in
 * the Apply call and the edit model they pass. The URL worker takes its column list from its
 * caller and always builds URL edit commands. Every changed row adds its plan id to the shared
 * _ParentIds bag, and a Progress cancel flag is checked before the query and before each row.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIosApp
    {
        private sealed partial class ReplaceWordWorker
        {
            /// <summary>
            /// Builds and runs replace-word commands for one list of idea ids; rows the replace
            /// edit leaves unchanged produce no command.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CollectReplaceCommands(List<long> list)
            {
                // Cancelling before the query skips the database read entirely.
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }
                // The query reads the editor columns followed by the app columns, so each row
                // carries the fields both the edit and the command builders read.
                var Columns = new List<Prilarix.Data.V3.SqlColumn>();
                Columns.AddRange(BSEMSeniorIosApp.EditorColumns);
                Columns.AddRange(BSEMSeniorIosApp.AppColumns);
                var r = SemHelpers.IosAppIdeaQueries.SelectEditors(_Index, Columns.ToArray(), SEMSeniorIosAppEditor.IdeaId == list.ToArray());
                var cmds = new List<Command>();
                foreach (var item in r.Read())
                {
                    // Returning here drops the commands gathered since the last flush; batches
                    // already passed to ExCommand are not undone.
                    if (aProgress is not null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var array = new ParameterArray();
                    string s_status = item.Get<string>(SEMSeniorIosAppEditor.LocalStatus);
                    // ApplyReplaceEdit fills the fresh parameter array by ref and returns false
                    // when nothing is to be written, in which case the row is skipped.
                    if (BSEMSeniorIosApp.ApplyReplaceEdit(AccountId, s_status, item, wordReplaceEditModel, _Regex, ref array))
                    {
                        var planId = item.Get<long>(IdeaList.PlanId);
                        var groupid = item.Get<long>(IdeaList.GroupId);
                        // The bag keeps one entry per changed row, so the same plan id can appear
                        // many times.
                        _ParentIds.Add(planId);
                        var title = BSEMSeniorIosApp.GetColumnParameterValue(item.Get<string>(SEMSeniorIosAppEditor.Title), array, IdeaList.Title);
                        var oper = "";
                        var status = BSEMSeniorIosApp.GetParameterValue(item.Get<string>(SEMSeniorIosAppEditor.LocalStatus), array);
                        // With NeedBackup set, insert commands are built from the row and its new
                        // values instead of the tag-based word edit below.
                        if (wordReplaceEditModel.NeedBackup)
                            BuildInsertCommands(AccountId, cmds, array, item, title, oper, status);
                        else
                        {
                            var tag = (ETagType)(int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag];
                            // A row whose editor tag is 0 gets EditorTag set to 2 in the
                            // parameters and is treated as an Update, so IdeaWordEdit never
                            // receives a zero tag.
                            if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag] == 0)
                            {
                                array.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag, 2, false);
                                tag = ETagType.Update;
                            }
                            var name = item.Get<string>(SEMSeniorIosAppEditor.Title);
                            BCommandHelper.IdeaWordEdit(cmds, item.Get<long>(SEMSeniorIosAppEditor.IdeaId), item, array, tag, status, SemHelpers.IosAppIdeaQueries.BuildUpdateById, SemHelpers.IosAppIdeaQueries.BuildInsertTag, name);
                        }
                        // The size check runs after each row, and a row can add more than one
                        // command, so a batch may pass LargeTaskCount by a few before it is
                        // flushed.
                        if (cmds.Count > AppConfig.LargeTaskCount)
                        {
                            // The last argument is a third of the batch by integer division, for
                            // example 301 commands pass 100.
                            BCommandHelper.ExCommand(_Index, cmds, aProgress, BSEMSeniorIosApp.FallbackName, cmds.Count / 3);
                            cmds.Clear();
                        }
                    }
                }
                // Runs whatever is left after the loop; this call is made even when the list is
                // empty.
                BCommandHelper.ExCommand(_Index, cmds, aProgress, BSEMSeniorIosApp.FallbackName, cmds.Count / 3);
            }
        }
        /// <summary>
        /// Insert-word counterpart of the replace worker, with its state held in public fields that
        /// its caller fills before calling.
        /// </summary>
        private sealed class InsertWordWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            /// <summary>
            /// Shared across calls, so concurrent workers can add plan ids at the same time.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CollectInsertCommands(List<long> list)
            {
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }
                var Columns = new List<Prilarix.Data.V3.SqlColumn>();
                Columns.AddRange(BSEMSeniorIosApp.EditorColumns);
                Columns.AddRange(BSEMSeniorIosApp.AppColumns);
                var r = SemHelpers.IosAppIdeaQueries.SelectEditors(_Index, Columns.ToArray(), SEMSeniorIosAppEditor.IdeaId == list.ToArray());
                var cmds = new List<Command>();
                foreach (var item in r.Read())
                {
                    if (aProgress is not null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var array = new ParameterArray();
                    string s_status = item.Get<string>(SEMSeniorIosAppEditor.LocalStatus);
                    // ApplyInsertEdit takes no regex, unlike the replace path; otherwise the row
                    // handling below matches the replace worker step for step.
                    if (BSEMSeniorIosApp.ApplyInsertEdit(AccountId, s_status, item, wordInsertEditModel, ref array))
                    {
                        var planId = item.Get<long>(IdeaList.PlanId);
                        var groupid = item.Get<long>(IdeaList.GroupId);
                        _ParentIds.Add(planId);
                        var title = BSEMSeniorIosApp.GetColumnParameterValue(item.Get<string>(SEMSeniorIosAppEditor.Title), array, IdeaList.Title);
                        var oper = "";
                        var status = BSEMSeniorIosApp.GetParameterValue(item.Get<string>(SEMSeniorIosAppEditor.LocalStatus), array);
                        if (wordInsertEditModel.NeedBackup)
                            BuildInsertCommands(AccountId, cmds, array, item, title, oper, status);
                        else
                        {
                            var tag = (ETagType)(int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag];
                            // A zero editor tag is rewritten to 2 and handled as an Update before
                            // the word edit commands are built.
                            if ((int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag] == 0)
                            {
                                array.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.EditorTag, 2, false);
                                tag = ETagType.Update;
                            }
                            var name = item.Get<string>(SEMSeniorIosAppEditor.Title);
                            BCommandHelper.IdeaWordEdit(cmds, item.Get<long>(SEMSeniorIosAppEditor.IdeaId), item, array, tag, status, SemHelpers.IosAppIdeaQueries.BuildUpdateById, SemHelpers.IosAppIdeaQueries.BuildInsertTag, name);
                        }
                        if (cmds.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, cmds, aProgress, BSEMSeniorIosApp.FallbackName, cmds.Count / 3);
                            cmds.Clear();
                        }
                    }
                }
                // Final flush of the remaining commands, again with a third of their count, for
                // example 9 commands pass 3.
                BCommandHelper.ExCommand(_Index, cmds, aProgress, BSEMSeniorIosApp.FallbackName, cmds.Count / 3);
            }
        }
        /// <summary>
        /// Holds the inputs for one URL edit run and builds URL edit commands per idea id list.
        /// </summary>
        private sealed class UrlEditState
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            /// <summary>
            /// Supplied by the caller and used as the full column list of the query, so it must
            /// include every field ApplyUrlEdit and IdeaUrlEdit read from the row.
            /// </summary>
            public List<Prilarix.Data.V3.SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CollectUrlEditCommands(List<long> list)
            {
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }
                // Reads the editor rows whose IdeaId matches the given id array.
                var reader = SemHelpers.IosAppIdeaQueries.SelectEditors(
                   _Index, _Columns.ToArray(), SEMSeniorIosAppEditor.IdeaId == list.ToArray());
                var cmds = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress is not null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var array = new ParameterArray();
                    string s_status = item.Get<string>(SEMSeniorIosAppEditor.LocalStatus);
                    if (BSEMSeniorIosApp.ApplyUrlEdit(AccountId, s_status, item, aModel, ref array))
                    {
                        var planId = item.Get<long>(IdeaList.PlanId);
                        var groupid = item.Get<long>(IdeaList.GroupId);
                        _ParentIds.Add(planId);
                        // The status is derived from the status already read for this row and the
                        // new parameters, rather than read from the row again.
                        var status = BSEMSeniorIosApp.GetParameterValue(s_status, array);
                        var tag = (ETagType)(int)item[SEMSeniorIosAppEditor.EditorTag];
                        // As in the word workers, a zero tag becomes 2 in the parameters and the
                        // command type becomes Update.
                        if ((int)item[SEMSeniorIosAppEditor.EditorTag] == 0)
                        {
                            array.Add(SEMSeniorIosAppEditor.EditorTag, 2, false);
                            tag = ETagType.Update;
                        }
                        BCommandHelper.IdeaUrlEdit(cmds, item.Get<long>(SEMSeniorIosAppEditor.IdeaId), item, array, tag, status, SemHelpers.IosAppIdeaQueries.BuildUpdateById, SemHelpers.IosAppIdeaQueries.BuildInsertTag);
                        if (cmds.Count > AppConfig.LargeTaskCount)
                        {
                            // The URL path passes half the batch count instead of a third, for
                            // example 301 commands pass 150.
                            BCommandHelper.ExCommand(_Index, cmds, aProgress, BSEMSeniorIosApp.FallbackName, cmds.Count / 2);
                            cmds.Clear();
                        }
                    }
                }
                // Flushes the remainder after the loop, including when no row changed.
                BCommandHelper.ExCommand(_Index, cmds, aProgress, BSEMSeniorIosApp.FallbackName, cmds.Count / 2);
            }
        }
        private sealed partial class AppEditorState
        {
            /// <summary>
            /// Only fields are declared here; the code that reads and writes them is not in this
            /// file.
            /// </summary>
            public Progress aProgress;
            public object aValue;
            public DBIndex _Index;
            public List<long> _usePlanAppIdea;
            /// <summary>
            /// A plain int, so any concurrent updates to it need atomic operations to keep the
            /// count exact.
            /// </summary>
            public int _SuccessCount;
        }
    }
}
