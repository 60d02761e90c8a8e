// The members 029 BPlan.WordEdit calls and no file held, written from their callers and the
// plan edits beside them (BPlan.PriceRegion, BPlan.TableEdit, BPlan.Hidden): the plan tag values, the plan name column
// the word edits look for, the read of the selected plans, and the one-column edit of a row.
using System;
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> The plan tag values BPlan.WordEdit writes: the repeat mark of a plan whose name another plan has, and the material type its effect status is taken for. </summary>
    internal enum ETagInfo
    {
        // Chosen: no value shown; BPlan.WordEdit writes 0 for no repeat, so the mark is 1.
        PlanRepeat = 1,
        CreateType = (int)QuaveNor.EMaterialType.Plan
    }

    /// <summary> The column names the word edits compare the chosen columns with. </summary>
    internal static class SearchColName
    {
        internal static readonly string PlanName = Sem.PlanEditor.PlanName.Name;
    }

    public partial class BPlan
    {
        /// <summary> The columns a word edit reads: the plan's id, name and local status first, then the chosen columns (as MangeColumns). </summary>
        private static List<SqlColumn> ConvertColumnName(List<SqlColumn> aColumns) => MangeColumns(aColumns);

        /// <summary> The read of the selected plans for a one-column edit: the id first, the columns the edit's row work reads, then the edited ones. </summary>
        private static Command GetExDataMesageReader(GetExSelectedModel aModel, List<SqlColumn> aColumns, long accId)
        {
            var columns = MangeColumns(new List<SqlColumn> { Sem.PlanEditor.Tag, Sem.PlanEditor.RepeatTag });
            columns.AddRange(aColumns.FindAll(c => columns.Find(x => x.Name == c.Name) == null));
            return GetSelectCommandByRegions(aModel, columns, accId);
        }
    }

    /// <summary> The one-column edit of a row (BPlan.WordEdit UpdataEditor): the new value goes into the row's update when it differs from the stored one. </summary>
    internal class ExWordEditCommon
    {
        /// <summary> An empty list when the row already holds the value; else the value is added to aArray and the list holds the row's update of it (the row's id is its first read column). </summary>
        public List<Command> DoWork(Column aColumn, object aValue, DataReaderItem aRow, bool aExMode, ref ParameterArray aArray)
        {
            if (BTag.CheckPara(aColumn, aValue, aRow[aColumn].Value))
                return new List<Command>();
            BTag.AddPara(aColumn, aValue, ref aArray);
            var idColumn = aColumn.Table[aRow.Header.Names[0]];
            return new List<Command> { aColumn.Table.Update(aArray).Where(idColumn == Convert.ToInt64(aRow[0])) };
        }
    }
}
