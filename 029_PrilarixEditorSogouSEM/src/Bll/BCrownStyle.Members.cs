// Members of BCrownStyle that BCrownStyle.cs reads and no piece holds, written from that caller on the crown
// editor tables, AdvancedStylesList and the Tag table, as the built Add and word edits work.
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        /// <summary> The pause cell of a copied row as its text. </summary>
        private static string GetPauseDesc(DataReaderValue aValue) => QuaveNor.CommonTypeManager.GetPauseDesc(aValue.Value);

        /// <summary> The selected rows of the account, with their styles-list row joined. </summary>
        private static Command GetSelectCommand(List<SqlColumn> aColumns, long aAcc, GetExSelectedModel aSelected)
        {
            Command command = BCrownStyleEditor.GetJoinSelectCommand(aColumns);
            command.WhereBuilder = BTag.GetExWhere(aAcc, CrownStyleEditor.Id, aSelected);
            return command;
        }

        /// <summary>
        /// Deletes one batch of ids: straight out of the editor and the styles list (isBatch), else marked deleted
        /// locally, for the upload to delete online.
        /// </summary>
        private static void DeleteWork(List<long> aIds, DBIndex aIndex, List<SqlColumn> aColumns, Progress aProgress, bool isBatch)
        {
            if (aProgress != null && aProgress.IsCancel) return;
            Command select = BCrownStyleEditor.GetJoinSelectCommand(aColumns);
            select.WhereBuilder = CrownStyleEditor.Id == aIds.ToArray();
            var commands = new List<Command>();
            var planIds = new List<long>();
            var groupIds = new List<long>();
            int i = 0;
            select.ExecuteDataReader(aIndex, item =>
            {
                long id = item[CrownStyleEditor.Id];
                if (isBatch)
                {
                    commands.Add(CrownStyleEditor.Delete(CrownStyleEditor.Id == id));
                    commands.Add(BAdvancedStylesList.DeleteCommand(new List<long> { id }));
                }
                else
                {
                    commands.Add(ETongBu.LocalDelete.SetDelete(item, EnumDb.EnumTable.DB_Crown, true, planIds, groupIds, aIsBulk: true));
                }
                BTag.ExequteCommand(commands, aIndex);
                BTag.Report(aProgress, mUpDateDataTip, ref i, commands.Count);
                return aProgress == null || !aProgress.IsCancel;
            }, forceReadBLL: true);
            BTag.ExequteCommand(commands, aIndex, 0);
            BTag.Report(aProgress, mUpDateDataTip, ref i, 0);
        }

        /// <summary>
        /// Delete and re-add of one row: the row is copied under a new id into its plan and group (its styles-list row
        /// and an add tag with it), and the row itself is marked deleted; its plan goes into planIds.
        /// </summary>
        private static void DeleteBigCopy(DBIndex aIndex, List<Command> aCommands, List<long> planIds, DataReaderItem aItem, long acc)
        {
            long id = aItem[CrownStyleEditor.Id];
            List<DataReaderItem> rows = BCrownStyleEditor.Selecte(aIndex, null, CrownStyleEditor.Id == id)?.Read()?.ToList();
            if (rows == null || rows.Count == 0) return;
            DataReaderItem row = rows[0];
            long planId = aItem[AdvancedStylesList.PlanId];
            long groupId = aItem[AdvancedStylesList.GroupId];
            long newId = AddMaterialID.GetAddID(acc, ELocalMateriayType.CrownStyle);
            string localStatus = row[CrownStyleEditor.LocalStatus];
            aCommands.Add(CrownStyleEditor.Insert(BCrownStyleEditor.GetEditorInsertParameter(row, newId, localStatus)));
            aCommands.Add(BAdvancedStylesList.InsertCommand(newId, groupId, planId));
            aCommands.Add(BTag.InsertTagCommand(newId, groupId, planId, ETagType.Add, ELocalMateriayType.CrownStyle, localStatus));
            aCommands.Add(ETongBu.LocalDelete.SetDelete(aItem, EnumDb.EnumTable.DB_Crown, true, planIds, new List<long>()));
        }

        /// <summary> The row's crown style (sub-chains and picture) for validation, as the word edits read it. </summary>
        private static MCrownStyle GetCrCrmvcEditModel(DataReaderItem aItem, Column aColumn, string aValue) => ReadCrownStyle(aItem, aColumn, aValue);

        /// <summary> The edited value set on the crown style before it is validated. </summary>
        private static void EditAddFinalValue(MCrownStyle aModel, Column aColumn, string aValue) => ApplyColumnValue(aModel, aColumn, aValue);

        /// <summary> The fixed cells of a copied row. </summary>
        private static class UtilityHelper
        {
            // value chosen: an empty cell, as the copied row's other unfilled fixed cells
            internal const string P4NoFund = "";
        }

        private static class SqlColumnDataHelper
        {
            /// <summary> The row's cells in the given columns, joined by the separator (a deleted row's log text). </summary>
            internal static string GetCellValueFromList(DataReaderItem aItem, List<SqlColumn> aColumns, string aSeparator)
                => string.Join(aSeparator, aColumns.Where(c => aItem.KeyExists(c.Name)).Select(c => (string)aItem[c.Name]));
        }

        private static class EnumDb
        {
            /// <summary> The tables a local delete marks. </summary>
            internal enum EnumTable
            {
                /// <summary> The crown-style editor table. </summary>
                DB_Crown,
            }
        }

        private static class ETongBu
        {
            internal static class LocalDelete
            {
                /// <summary>
                /// The local delete of one crown row: its tag set to deleted (the upload deletes it online); its plan and
                /// group, where the row holds them, go into the lists.
                /// </summary>
                internal static Command SetDelete(DataReaderItem aItem, EnumDb.EnumTable aTable, bool aLocal, List<long> planIds, List<long> groupIds, bool aIsBulk = false)
                {
                    if (aItem.KeyExists(AdvancedStylesList.PlanId.Name)) planIds.Add(aItem[AdvancedStylesList.PlanId.Name]);
                    if (aItem.KeyExists(AdvancedStylesList.GroupId.Name)) groupIds.Add(aItem[AdvancedStylesList.GroupId.Name]);
                    long id = aItem[CrownStyleEditor.Id];
                    var values = new ParameterArray();
                    values.Add(CrownStyleEditor.Tag, (int)ETagType.Delete);
                    return CrownStyleEditor.Update(values.ToArray()).WhereBuilder(CrownStyleEditor.Id == id);
                }
            }
        }

        /// <summary>
        /// The lock row an edit or a move carries against the platform server's copy. Stand-in for the platform
        /// server's side, as BRightResignEditor.RightLockAllInsert: it sets no column, so the update writes only the edit.
        /// </summary>
        private static class RightLock
        {
            internal static readonly Column SourceId = new Column(nameof(SourceId)), OprType = new Column(nameof(OprType)),
                WordType = new Column(nameof(WordType)), DataStatus = new Column(nameof(DataStatus));

            internal static RightLockRow Insert => new RightLockRow();
        }

        private sealed class RightLockRow
        {
            internal RightLockRow Parameter(Column aColumn, object aValue) => this;

            public static implicit operator ParameterArray(RightLockRow aRow) => new ParameterArray();
        }
    }
}
