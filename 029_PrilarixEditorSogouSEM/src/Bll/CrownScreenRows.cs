// The row work the three crown screens (030 CrownStyleControl, CrownListControl, CrownCommonKeyControl,
// their edit panels and ParaEditManager) ask of BCrownStyle, BCrownList and BCrownCommonKey: copy, delete,
// delete and re-add, restore, paste, a column edit and the URL parameters. Written because those members'
// bodies in the pieces still out are fragments (missing locals and helpers); it works on the crown editor
// tables, AdvancedStylesList and the Tag table as the built Add, URL and word edits do.
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> One crown editor table as the screens edit it. </summary>
    internal sealed class CrownTable
    {
        internal Table Editor;
        internal Table Online;
        internal Column Id, Tag, LocalStatus, PlanId, GroupId, PcUrl, MobileUrl;
        internal ELocalMateriayType Type;
    }

    internal static class CrownScreenRows
    {
        /// <summary> The selected rows as tab-separated lines, one per row, in the given columns (after a title line when asked). </summary>
        internal static StringBuilder Copy(CrownTable t, long acc, List<long> ids, List<SqlColumn> columns, Progress progress, bool title)
        {
            var builder = new StringBuilder();
            if (progress != null && progress.IsCancel) return builder;
            if (title) builder.AppendLine(string.Join("\t", columns.Select(c => c.Name)));
            var command = t.Editor.Select(columns.ToArray());
            command.WhereBuilder = t.Id == ids.ToArray();
            command.ExecuteDataReader(DBKeyHelper.GetTableIndex(acc), item =>
            {
                builder.AppendLine(string.Join("\t", columns.Select(c => ((string)item[c] ?? "").Replace("\r", "").Replace("\n", " "))));
                return progress == null || !progress.IsCancel;
            }, 10000, true);
            return builder;
        }

        /// <summary>
        /// Reads the account's selected rows and queues the command each row gives (none for null);
        /// answers 1 when the pass finished, 0 on cancel or when the account has nothing selected.
        /// </summary>
        internal static int Each(CrownTable t, long acc, GetExSelectedModel selected, Progress progress, Func<DataReaderItem, DBIndex, List<Command>> row,
            out List<long> planIds, out List<long> groupIds)
        {
            planIds = new List<long>();
            groupIds = new List<long>();
            if (progress != null && progress.IsCancel || !selected.GetDic.Keys.Contains(acc) && !selected.IsExceptSelected) return 0;
            var index = DBKeyHelper.GetTableIndex(acc);
            var select = t.Editor.Select(t.Editor.GetSqlColumns());
            select.WhereBuilder = BTag.GetExWhere(acc, t.Id, selected);
            var commands = new List<Command>();
            var plans = new List<long>();
            var groups = new List<long>();
            int i = 0;
            select.ExecuteDataReader(index, item =>
            {
                var rowCommands = row(item, index);
                if (rowCommands != null && rowCommands.Count > 0)
                {
                    commands.AddRange(rowCommands);
                    plans.Add((long)item[t.PlanId]);
                    groups.Add((long)item[t.GroupId]);
                }
                BTag.ExequteCommand(commands, index);
                BTag.Report(progress, t, ref i);
                return progress == null || !progress.IsCancel;
            }, 10000, true);
            BTag.ExequteCommand(commands, index, 0);
            BTag.Report(progress, t, ref i, 0);
            planIds = plans.Distinct().ToList();
            groupIds = groups.Distinct().ToList();
            return progress != null && progress.IsCancel ? 0 : 1;
        }

        /// <summary> The update of one row's columns, by its id. </summary>
        internal static Command Update(CrownTable t, DataReaderItem item, ParameterArray values)
        {
            var command = t.Editor.Update(values.ToArray());
            command.WhereBuilder = t.Id == (long)item[t.Id];
            return command;
        }

        /// <summary> Marks the rows deleted (the upload deletes them online). </summary>
        internal static int Delete(CrownTable t, long acc, GetExSelectedModel selected, Progress progress)
        {
            return Each(t, acc, selected, progress, (item, index) => new List<Command>
            {
                Update(t, item, new ParameterArray { { t.Tag, (int)ETagType.Delete } })
            }, out _, out _);
        }

        /// <summary>
        /// The row is copied under a new id as an added row of the same plan and group, and the row
        /// itself is marked deleted.
        /// </summary>
        internal static int DeleteReAdd(CrownTable t, long acc, GetExSelectedModel selected, out List<long> planIds, Progress progress)
        {
            return Each(t, acc, selected, progress, (item, index) =>
            {
                var commands = Insert(t, acc, item, (long)item[t.PlanId], (long)item[t.GroupId]);
                commands.Add(Update(t, item, new ParameterArray { { t.Tag, (int)ETagType.Delete } }));
                return commands;
            }, out planIds, out _);
        }

        /// <summary>
        /// The row takes back the values of its downloaded (online) row, where that row stands; its
        /// tag and local status are cleared.
        /// </summary>
        internal static int Restore(CrownTable t, long acc, GetExSelectedModel selected, out List<long> planIds, Progress progress)
        {
            var editorNames = new HashSet<string>(t.Editor.GetColumns().Select(c => c.Name.ToLower()));
            return Each(t, acc, selected, progress, (item, index) =>
            {
                var values = new ParameterArray();
                var online = t.Online.Select(t.Online.GetSqlColumns());
                online.WhereBuilder = t.Online.GetColumns().First(c => c.Name == t.Id.Name) == (long)item[t.Id];
                foreach (var row in online.ExecuteDataReader(index).Read() ?? Enumerable.Empty<DataReaderItem>())
                {
                    foreach (var column in t.Online.GetColumns())
                    {
                        if (column.Name != t.Id.Name && editorNames.Contains(column.Name.ToLower()))
                            values.Add(t.Editor[column.Name], row[column.Name]);
                    }
                }
                values.Add(t.Tag, (int)ETagType.Default);
                values.Add(t.LocalStatus, string.Empty);
                return new List<Command> { Update(t, item, values) };
            }, out planIds, out _);
        }

        /// <summary> Sets one column of the selected rows; a row not added here is tagged as edited. </summary>
        internal static int Edit(CrownTable t, long acc, Column column, object value, GetExSelectedModel selected, Progress progress,
            out List<long> groupIds, out List<long> planIds)
        {
            List<long> groups = null;
            int result = Each(t, acc, selected, progress, (item, index) =>
            {
                var values = new ParameterArray();
                values.Add(t.Editor[column.Name], new DataReaderValue(value));
                if ((int)item[t.Tag] != (int)ETagType.Add)
                    values.Add(t.Tag, (int)ETagType.Update);
                return new List<Command> { Update(t, item, values) };
            }, out planIds, out groups);
            groupIds = groups;
            return result;
        }

        /// <summary>
        /// Adds the tracking parameter (DefaultValueConfig) to the PC URL (type 0) and the mobile URL
        /// (type 1), at the end (position 0) or with the URL's own parameters (position 1).
        /// </summary>
        internal static void AddParameter(CrownTable t, Progress progress, long acc, GetExSelectedModel selected, MUrlParam urlParam, ref bool result,
            out List<long> groupIds, out List<long> planIds)
        {
            groupIds = new List<long>();
            planIds = new List<long>();
            result = BConvertReport.IsConv(acc);
            if (!result) return;
            Each(t, acc, selected, progress, (item, index) =>
            {
                var values = new ParameterArray();
                SetUrl(values, item, t.PcUrl, urlParam.Type.Contains(0), url => Add(url, DefaultValueConfig.mPCPara, urlParam.Position));
                SetUrl(values, item, t.MobileUrl, urlParam.Type.Contains(1), url => Add(url, DefaultValueConfig.mMPara, urlParam.Position));
                return values.Count() == 0 ? null : new List<Command> { Update(t, item, values) };
            }, out planIds, out groupIds);
        }

        /// <summary> Takes the tracking parameters out of the PC and mobile URLs. </summary>
        internal static void DeleteParameter(CrownTable t, Progress progress, long acc, GetExSelectedModel selected, out List<long> groupIds, out List<long> planIds)
        {
            Each(t, acc, selected, progress, (item, index) =>
            {
                var values = new ParameterArray();
                SetUrl(values, item, t.PcUrl, true, TrackURLSplit.GetDelNewUrl);
                SetUrl(values, item, t.MobileUrl, true, TrackURLSplit.GetDelNewUrl);
                return values.Count() == 0 ? null : new List<Command> { Update(t, item, values) };
            }, out planIds, out groupIds);
        }

        private static URLEditResult Add(string url, string para, int position)
        {
            return position == 1 ? TrackURLSplit.GetNewUrlWithPara(url, para) : TrackURLSplit.GetNewUrl(url, para);
        }

        private static void SetUrl(ParameterArray values, DataReaderItem item, Column column, bool wanted, Func<string, URLEditResult> edit)
        {
            string url = item[column];
            if (!wanted || string.IsNullOrEmpty(url)) return;
            var edited = edit(url);
            if (edited != null && edited.Result && edited.NewValue != url)
                values.Add(column, edited.NewValue);
        }

        /// <summary>
        /// Pastes the source rows (account → ids) into every group of every target plan (plan →
        /// groups) of the target account as added rows; a cut marks the source rows deleted.
        /// </summary>
        internal static void Paste(CrownTable t, Progress progress, long targetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType,
            Dictionary<long, List<long>> sourceDic)
        {
            var targetIndex = DBKeyHelper.GetTableIndex(targetAcc);
            foreach (var source in sourceDic)
            {
                if (progress != null && progress.IsCancel) return;
                var sourceIndex = DBKeyHelper.GetTableIndex(source.Key);
                var select = t.Editor.Select(t.Editor.GetSqlColumns());
                select.WhereBuilder = t.Id == source.Value.ToArray();
                var commands = new List<Command>();
                var cut = new List<Command>();
                int i = 0;
                select.ExecuteDataReader(sourceIndex, item =>
                {
                    foreach (var plan in targetPlans)
                        foreach (var group in plan.Value ?? new List<long>())
                            commands.AddRange(Insert(t, targetAcc, item, plan.Key, group));
                    if (editType == CopyCutPasteType.Cut)
                        cut.Add(Update(t, item, new ParameterArray { { t.Tag, (int)ETagType.Delete } }));
                    BTag.ExequteCommand(commands, targetIndex);
                    BTag.Report(progress, t, ref i);
                    return progress == null || !progress.IsCancel;
                }, 10000, true);
                BTag.ExequteCommand(commands, targetIndex, 0);
                BTag.ExequteCommand(cut, sourceIndex, 0);
                BTag.Report(progress, t, ref i, 0);
            }
        }

        /// <summary> The row copied under a new id into the plan and group, with its styles-list row and an add tag. </summary>
        private static List<Command> Insert(CrownTable t, long acc, DataReaderItem item, long planId, long groupId)
        {
            long id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);   // the crown rows take the creatives' ids, as Add does
            var values = new ParameterArray();
            foreach (var column in t.Editor.GetColumns())
            {
                if (column.Name == t.Id.Name || column.Name == t.Tag.Name || column.Name == t.PlanId.Name || column.Name == t.GroupId.Name) continue;
                values.Add(column, item[column.Name]);
            }
            values.Add(t.Id, id);
            values.Add(t.Tag, (int)ETagType.Add);
            values.Add(t.PlanId, planId);
            values.Add(t.GroupId, groupId);
            return new List<Command>
            {
                t.Editor.Insert(values.ToArray()),
                BAdvancedStylesList.InsertCommand(id, groupId, planId),
                BTag.InsertTagCommand(id, groupId, planId, ETagType.Add, t.Type, (string)item[t.LocalStatus]),
            };
        }
    }
}
