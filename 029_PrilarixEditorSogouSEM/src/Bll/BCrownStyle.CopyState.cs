/*
 * Copies one crown style row from a source account to a target account. CopyItem reports progress,
 * gets a new target id, and queues source-side removal commands. It then queues target-side
 * inserts carrying a rebuilt local status and the resolved image path, and runs both command lists
 * against their own table indexes. ColumnNameFilter holds a column name for predicates that match
 * LocalStatusModel entries.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;
using System.Collections.Concurrent;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        private sealed partial class CrownStyleCopyState
        {
            internal bool CopyItem(DataReaderItem item)
            {
                // The counter is advanced before reporting and passed by reference, so Report may
                // also change it; a false result stops this row before any commands are queued.
                i++;
                if (!BTag.Report(_Progress, BCrownStyle.CgpioSFZ8g, ref i, 100))
                {
                    return false;
                }
                long newId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                // When Tag equals 1, the source rows are deleted outright from the editor,
                // advanced-style and tag tables; any other value marks the row deleted and records
                // a Delete tag instead.
                if ((int)item[Sem.CrownStyleEditor.Tag] == 1)
                {
                    _sourcecommands.Add(BCrownStyleEditor.DeleteCommand(new List<long>() { (long)item[Sem.CrownStyleEditor.Id] }));
                    _sourcecommands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[Sem.CrownStyleEditor.Id] }));
                    _sourcecommands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.CrownStyleEditor.Id] }, ELocalMateriayType.CrownStyle, true, null));
                }
                else
                {
                    _sourcecommands.Add(BCrownStyleEditor.UpdateToDeleteCommand(new List<long>() { (long)item[Sem.CrownStyleEditor.Id] }));
                    _sourcecommands.Add(Sem.Tag.Insert(BTag.GetParameter((long)item[Sem.CrownStyleEditor.Id], aSourceGroupId, aSourcePlanId, ETagType.Delete, ELocalMateriayType.CrownStyle, (string)item[Sem.CrownStyleEditor.LocalStatus], (string)item[Sem.CrownStyleEditor.RepeatStatus])));
                }
                // Validates the row against the target account and round-trips the result through
                // List<LocalStatusModel> to produce a null-free JSON string. Both the target
                // editor row and its Add tag use this string, while the source Delete tag keeps
                // the row's original LocalStatus.
                string localStatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownStyleValid.ValidModel(BCrownStyle.UyiiSKgclE(item, Sem.CrownStyleEditor.Id, ""), aTargetAcc), "")), "");
                string picUrl = item[Sem.CrownStyleEditor.PicOnlineUrl].ToString();
                // Online image links are swapped for the local path recorded in the source
                // account's image table. A link with no matching row is kept as it is.
                if (picUrl.StartsWith("<unreadable-3216>") || picUrl.StartsWith("<unreadable-3234>"))
                {
                    Command command = Sem.ImageInfoList.Select(new SqlColumn[] { Sem.ImageInfoList.LocalPath });
                    command.WhereBuilder = Sem.ImageInfoList.OnLineUrl == picUrl;
                    picUrl = command.ExecuteScalar(DBKeyHelper.GetTableIndex(aSourceAccount))?.ToString() ?? picUrl;
                }
                _targetcommands.Add(Sem.CrownStyleEditor.Insert(BCrownStyleEditor.GetEditorInsertParameter(item, newId, localStatus, picUrl)));
                _targetcommands.Add(Sem.AdvancedStylesList.Insert(BAdvancedStylesList.GetParameter(newId, newGroupId, newPlanId)));
                _targetcommands.Add(Sem.Tag.Insert(BTag.GetParameter(newId, newGroupId, newPlanId, ETagType.Add, ELocalMateriayType.CrownStyle, localStatus, (string)item[Sem.CrownStyleEditor.RepeatStatus])));
                // Source commands run before target commands, each against its own table index.
                BTag.ExequteCommand(_sourcecommands, _SourceIndex, 10000);
                BTag.ExequteCommand(_targetcommands, _TargetIndex, 10000);
                return true;
            }
        }

        private sealed class ColumnNameFilter
        {
            public string ValidColumn;

            /// <summary>
            /// Uses ordinal, case-sensitive string equality, so a null ValidColumn matches only
            /// entries whose ColumnName is null.
            /// </summary>
            internal bool MatchesColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            /// <summary>
            /// Has the same body as MatchesColumn.
            /// </summary>
            internal bool MatchesValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}
