using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary> A check of one read row before a batch edit changes it (BGroup.EditRatio). </summary>
    public delegate bool EditRatioValid(DataReaderItem item);

    /// <summary>
    /// The column list and select BGroup.EditPrice's batch edits read the chosen groups with, written from
    /// their callers as BGroup.GetExSelectedCommand is: the group id, plan id and local status each
    /// row is written back with, filtered by BTag.GetExWhere to the groups chosen.
    /// </summary>
    public partial class BGroup
    {
        internal static readonly List<SqlColumn> GroupBaseColumns = new List<SqlColumn>
        {
            Sem.GroupEditor.GroupId,
            Sem.GroupEditor.PlanId,
            Sem.GroupEditor.LocalStatus
        };

        /// <summary> The edit's columns with the ones its rows read (the plan's bid preference picks the ratio column). </summary>
        private static Command GetDownloadSelect(List<SqlColumn> aColumns, long acc, GetExSelectedModel par)
        {
            var columns = new List<SqlColumn>(GroupBaseColumns);
            foreach (var column in aColumns.Concat(new SqlColumn[] { Sem.GroupEditor.PriceRatio, Sem.GroupEditor.PcPriceRatio, Sem.PlanEditor.BidPrefer }))
            {
                if (!columns.Any(c => c.Name == column.Name)) columns.Add(column);
            }
            var command = Sem.GroupEditor.Select(columns.ToArray());
            command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            command.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            command.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.PlanEditor.PlanId, Sem.PlanList.PlanId));
            command.WhereBuilder = BTag.GetExWhere(acc, Sem.GroupEditor.GroupId, par);
            return command;
        }

        /// <summary>
        /// The select BGroup.WordContent's UpdataEditor reads the chosen groups with: the edited column and the
        /// fields each row is checked and written back with (status, account, pause, URLs, stuffing).
        /// </summary>
        private static Command _GetGroupSelectCommand(List<SqlColumn> aColumns, long acc, GetExSelectedModel par)
            => GetDownloadSelect(aColumns.Concat(new SqlColumn[] { Sem.GroupEditor.Status, Sem.GroupEditor.AccId, Sem.GroupEditor.Pause, Sem.GroupEditor.PcUrl, Sem.GroupEditor.PcFinalUrl, Sem.GroupEditor.MobileUrl, Sem.GroupEditor.MobileFinalUrl, Sem.GroupEditor.StuffingState }).ToList(), acc, par);

        // BGroup.Paste's paste: the group list columns of an (unrun) source select, and the group id read before mAllSource.
        internal static readonly List<SqlColumn> GroupSourceColumns = new List<SqlColumn> { Sem.GroupList.GroupId, Sem.GroupList.PlanId, Sem.GroupList.GroupName };
        internal static readonly List<SqlColumn> GroupIdColumns = new List<SqlColumn> { Sem.GroupEditor.GroupId };

        /// <summary> The local status of validation results, as BGroup.SameWords's GetValidResultJson writes it. </summary>
        private static string CalColumnStatus(List<ValidResult> results) => GetValidResultJson(results);

        /// <summary> The group list columns a pasted group takes from its source row (the ids are set anew). </summary>
        public static List<Column> GetLocalColumns() => BGroupEditor.ColumnsOf(Sem.GroupList);

        /// <summary> The version columns of a pasted list row: the group list holds none. </summary>
        public static List<Column> GetVersionColumns() => new List<Column>();
    }

    /// <summary> BGroup.Paste's where form: column = value. </summary>
    internal static class BWhere
    {
        internal static Parameter EQ(Column column, Value value) => column == value;
    }

    /// <summary> A new local group id in the target account's database (BGroup.Paste's paste), from AddMaterialID. </summary>
    internal static class systhis
    {
        internal static long GetNewID(DBIndex index) => AddMaterialID.GetAddID(index.Account, ELocalMateriayType.Group);
    }

    public partial class BGroupEditor
    {
        /// <summary> The editor columns a pasted group takes from its source row (the ids are set anew). </summary>
        public static List<Column> GetGroupEditorColumnAndValue() => ColumnsOf(Sem.GroupEditor);

        /// <summary> The columns of mAllSource (what the paste selects) on the table, less the group and plan ids. </summary>
        internal static List<Column> ColumnsOf(Table table) => BGroup.mAllSource.Select(c => (Column)c)
            .Where(c => !ReferenceEquals(c, null) && ReferenceEquals(c.Table, table) && c.Name != "GroupId" && c.Name != "PlanId").ToList();

        /// <summary>
        /// The insert of a pasted group into the table: the new group and plan ids, each column as read
        /// from the source row, and what the extra step adds (columns read as well, values set).
        /// </summary>
        public static Command GetInsertCommand(long newId, long planId, DataReaderItem row, Table table, System.Func<List<Column>> columns,
            System.Action<List<Column>, Dictionary<Column, object>> extra = null)
        {
            var list = columns();
            var dic = new Dictionary<Column, object>();
            extra?.Invoke(list, dic);
            var parameters = new List<Parameter>();
            foreach (var column in table.GetColumns().Where(c => c.Name == "GroupId" || c.Name == "PlanId"))
                parameters.Add(column == (column.Name == "GroupId" ? newId : planId));
            foreach (var column in list.Where(c => !dic.Keys.Any(k => k.Name == c.Name)))
                parameters.Add(column.EqualValue(row[column]));
            foreach (var pair in dic)
                parameters.Add(pair.Key.EqualValue(pair.Value));
            return table.Insert(parameters.ToArray());
        }
    }
}
