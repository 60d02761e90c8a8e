/*
 * Applies bulk edits to long-chain component rows chosen by ID. The edits are a regex replace, an
 * insert, a delete, a URL change, a single-column change and a bind-level/binding change. Each
 * method opens one HuiChuan connection, reads the listed rows and builds per-row parameters. The
 * four text and URL edits get these from a helper and then either hand them to SaveParameters as a
 * backup or update the row and insert or update a tag through BTag, with IsEditorTagZero choosing
 * which. An optional Progress is checked for cancellation between rows and advanced under the
 * shared WordReplaceLockKey lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using ComponentLongChainData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BComponentLongChain
    {
        /// <summary>
        /// Runs the regex replace over the rows whose ComponentID is in Ids. Returns 0 when Ids is
        /// null or empty, the area type is Exclude, or the progress is already cancelled. Otherwise
        /// it returns 1, even if rows were skipped, the run was cancelled midway or an exception
        /// was caught and logged. The result therefore says whether work was attempted, not how
        /// many rows changed.
        /// </summary>
        public static int WordReplaceByID(WordReplaceEditModel wordReplaceEditModel, List<long> Ids, Progress aProgress = null)
        {
            try
            {
                // The model is dereferenced here inside the try, so a null model raises an
                // exception that the catch below logs before returning 1.
                if (Ids == null || Ids.Count == 0 || wordReplaceEditModel.AreaType == EReplaceAreaType.Exclude)
                {
                    return 0;
                }

                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                    // MaxValue matches the amount added when the batch finishes: for 50 IDs,
                    // MaxValue is 50 and the single batch adds 50 to the current value.
                    aProgress.MaxValue = Ids.Count;
                }
                // The account ID is read once and handed to the edit helper for every row.
                long acc = Login.LoginInfo.AccountID;
                // SearchWord is compiled as a regular-expression pattern, not a literal, so
                // characters such as '.' or '(' keep their regex meaning. An invalid or null
                // pattern throws here and is caught below before any connection is opened.
                var _Regex = new Regex(wordReplaceEditModel.SearchWord);
                // One connection serves the read and every write of the call and is disposed when
                // this block ends.
                using (var _Index = DataBase.ConnectHuiChuan())
                {
                    var aTable = HuiChuan.ComponentLongChainEditor;
                    // Columns read for each row: identity, the code, name, note and every address
                    // variant, the auditor, plus EditorTag, LocalStatus and Repeat, which the loop
                    // reads back by key. The ?? takes ComponentCode only when the EditorCode
                    // column object itself is null.
                    List<SqlColumn> _Columns = new List<SqlColumn>()
                    {
                         aTable.ComponentID,
                         HuiChuan.ComponentLongChainEditor.EditorCode??aTable.ComponentCode,
                         aTable.ComponentLongChainName,
                         aTable.ComponentLongChainAddr,
                         aTable.ComponentLongChainNote ,
                         aTable.ComponentLongChainAddrSSL ,
                         aTable.ComponentLongChainAddrSF ,
                         aTable.ComponentLongChainAddrADSL ,
                         aTable.ComponentLongChainAddrDiaXian ,
                         aTable.ComponentLongChainAddrLTE_LTE ,
                         aTable.ComponentLongChainAddrLTE_NWA ,
                         aTable.ComponentLongChainAddrLTE_NW ,
                         aTable.ComponentLongChainAddrLTE_SA ,
                         aTable.ComponentLongChainAddrNWA ,
                         aTable.ComponentLongChainAddrNW ,
                         aTable.ComponentLongChainAddrSA ,
                         aTable.ComponentLongChainAddrPPPoE ,
                         aTable.ComponentLongChainAddrAdslDhcp ,
                         aTable.ComponentLongChainAddrAdslDhcpV6 ,
                         aTable.ComponentLongChainAddrTTQ ,
                         aTable.Auditor,
                         HuiChuan.ComponentLongChainEditor.EditorTag,
                         aTable.LocalStatus,
                         HuiChuan.ComponentLongChainEditor.Repeat,
                     };
                    // Wrapping Ids in a one-element list makes this lambda run exactly once with
                    // list equal to Ids. A return inside it leaves only the lambda, so the method
                    // still goes on to return 1.
                    new List<List<long>> { Ids }.ForEach(list =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Rows are read with the ID array as the filter and processed one at a
                        // time; each row gets its own parameter set and its own writes.
                        foreach (var item in ComponentLongChainQueries.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentLongChainEditor.ComponentID == list.ToArray()).Read())
                        {
                            // Cancelling between rows keeps the rows already written but also
                            // skips the progress update at the end of the batch.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray aParas = new ParameterArray();
                            var localStatus = (string)item[HuiChuan.ComponentLongChainEditor.LocalStatus];
                            // ApplyWordReplace fills aParas for this row; a false result skips the
                            // row entirely, with no update, backup or tag.
                            if (!ApplyWordReplace(acc, localStatus, item, wordReplaceEditModel, _Regex, ref aParas))
                            {
                                continue;
                            }
                            // The status string handed to the backup or tag calls is derived from
                            // the row's LocalStatus together with the filled parameters.
                            var newstatus = GetParameterValueOrEmpty((string)item[HuiChuan.ComponentLongChainEditor.LocalStatus], aParas);
                            //判断是否需要备份
                            if (wordReplaceEditModel.NeedBackup)
                            {
                                // With NeedBackup the parameters and status go only to
                                // SaveParameters: the component row is not updated and no tag is
                                // inserted or updated.
                                SaveParameters(_Index, aParas, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID], newstatus);
                                continue;
                            }
                            // A row read with EditorTag 0 is written with EditorTag 2 in the same
                            // update; any other EditorTag value is left as it is.
                            if ((int)item[HuiChuan.ComponentLongChainEditor.EditorTag] == 0)
                            {
                                aParas.Add(HuiChuan.ComponentLongChainEditor.EditorTag, 2);
                            }
                            //更新组件
                            ComponentLongChainQueries.UpdateComponents(_Index,
                                 HuiChuan.ComponentLongChainEditor.ComponentID == (string)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                                 new Parameters[] { aParas });
                            //根据编辑标识，更新tag版本
                            if (IsEditorTagZero(_Index, item))
                            {
                                // item still holds the values read before the update above,
                                // including the original EditorTag. On this branch a new Update
                                // tag is inserted from the component ID and the new status.
                                BTag.InsertTag(_Index, ComponentLongChainQueries.BuildTagParametersById((long)item[HuiChuan.ComponentLongChainEditor.ComponentID], ETagType.Update, newstatus));
                            }
                            else
                            {
                                // Otherwise the existing tag is updated with the row's EditorTag
                                // and the new status. This edit and the URL edit pass 0 as the
                                // last argument, while the insert and delete edits pass the row's
                                // Repeat value.
                                BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                                ELocalMateriayType.ComponentLongChain, (int)item[HuiChuan.ComponentLongChainEditor.EditorTag], newstatus, 0);
                            }
                        }
                        if (aProgress != null)
                        {
                            // The read, add and set of the progress value run under
                            // WordReplaceLockKey, so other edits holding the same lock cannot
                            // interleave between them.
                            lock (WordReplaceLockKey)
                            {
                                int value = aProgress.Value.ToInt(0);
                                value += Ids.Count;
                                aProgress.SetValue(value);
                            }
                        }
                    });
                }
            }
            catch (Exception e)
            {
                // Any exception from the regex, the query or a write is passed to Log.ShowError
                // with its message and then swallowed; rows written before it stay written.
                Log.ShowError(e.Message, e);
            }
            // Reached after a normal run, a cancelled run or a caught exception alike.
            return 1;
        }

        /// <summary>
        /// Follows the same flow and return values as WordReplaceByID, with ApplyWordInsert filling
        /// the parameters and no regex built.
        /// </summary>
        public static int WordInsertByID(WordInsertEditModel wordInsertEditModel, List<long> Ids, Progress aProgress = null)
        {
            try
            {
                if (Ids == null || Ids.Count == 0 || wordInsertEditModel.AreaType == EInsertAreaType.Exclude)
                {
                    return 0;
                }

                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                    aProgress.MaxValue = Ids.Count;
                }
                long acc = Login.LoginInfo.AccountID;
                using (var _Index = DataBase.ConnectHuiChuan())
                {
                    var aTable = HuiChuan.ComponentLongChainEditor;
                    List<SqlColumn> _Columns = new List<SqlColumn>()
                    {
                         aTable.ComponentID,
                         HuiChuan.ComponentLongChainEditor.EditorCode??aTable.ComponentCode,
                         aTable.ComponentLongChainName,
                         aTable.ComponentLongChainAddr,
                         aTable.ComponentLongChainNote ,
                         aTable.ComponentLongChainAddrSSL ,
                         aTable.ComponentLongChainAddrSF ,
                         aTable.ComponentLongChainAddrADSL ,
                         aTable.ComponentLongChainAddrDiaXian ,
                         aTable.ComponentLongChainAddrLTE_LTE ,
                         aTable.ComponentLongChainAddrLTE_NWA ,
                         aTable.ComponentLongChainAddrLTE_NW ,
                         aTable.ComponentLongChainAddrLTE_SA ,
                         aTable.ComponentLongChainAddrNWA ,
                         aTable.ComponentLongChainAddrNW ,
                         aTable.ComponentLongChainAddrSA ,
                         aTable.ComponentLongChainAddrPPPoE ,
                         aTable.ComponentLongChainAddrAdslDhcp ,
                         aTable.ComponentLongChainAddrAdslDhcpV6 ,
                         aTable.ComponentLongChainAddrTTQ ,
                         aTable.Auditor,
                         HuiChuan.ComponentLongChainEditor.EditorTag,
                         aTable.LocalStatus,
                         HuiChuan.ComponentLongChainEditor.Repeat,
                     };


                    new List<List<long>> { Ids }.ForEach(list =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        foreach (var item in ComponentLongChainQueries.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentLongChainEditor.ComponentID == list.ToArray()).Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray aParas = new ParameterArray();
                            var localStatus = (string)item[HuiChuan.ComponentLongChainEditor.LocalStatus];
                            // ApplyWordInsert gets the account ID and the row's LocalStatus; false
                            // skips the row with no write, backup or tag.
                            if (!ApplyWordInsert(acc, localStatus, item, wordInsertEditModel, ref aParas))
                            {
                                continue;
                            }
                            var newstatus = GetParameterValueOrEmpty((string)item[HuiChuan.ComponentLongChainEditor.LocalStatus], aParas);
                            //判断是否需要备份
                            if (wordInsertEditModel.NeedBackup)
                            {
                                // Backup mode stores the pending parameters and status through
                                // SaveParameters and leaves the row and its tag untouched.
                                SaveParameters(_Index, aParas, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID], newstatus);
                                continue;
                            }
                            if ((int)item[HuiChuan.ComponentLongChainEditor.EditorTag] == 0)
                            {
                                // The same EditorTag rule applies: 0 becomes 2 in this update,
                                // other values stay.
                                aParas.Add(HuiChuan.ComponentLongChainEditor.EditorTag, 2);
                            }
                            //更新组件
                            ComponentLongChainQueries.UpdateComponents(_Index,
                                 HuiChuan.ComponentLongChainEditor.ComponentID == (string)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                                 new Parameters[] { aParas });
                            //根据编辑标识，更新tag版本
                            if (IsEditorTagZero(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentLongChainQueries.BuildTagParametersById((long)item[HuiChuan.ComponentLongChainEditor.ComponentID], ETagType.Update, newstatus));
                            }
                            else
                            {
                                // This edit passes the row's Repeat value, cast to long, as the
                                // last argument of UpdateTag.
                                BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                                ELocalMateriayType.ComponentLongChain, (int)item[HuiChuan.ComponentLongChainEditor.EditorTag], newstatus, (long)item[HuiChuan.ComponentLongChainEditor.Repeat]);
                            }
                        }
                        if (aProgress != null)
                        {
                            // All edits here share WordReplaceLockKey for their progress updates,
                            // so they serialize on one object.
                            lock (WordReplaceLockKey)
                            {
                                int value = aProgress.Value.ToInt(0);
                                value += Ids.Count;
                                aProgress.SetValue(value);
                            }
                        }
                    });
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and the method still returns 1.
                Log.ShowError(e.Message, e);
            }
            return 1;
        }

        /// <summary>
        /// Uses the same flow and return values as the other word edits. The helper here,
        /// ApplyWordDeleteEdit, gets no account ID and no regex.
        /// </summary>
        public static int WordDeleteByID(WordDeleteEditModel wordDeleteEditModel, List<long> Ids, Progress aProgress = null)
        {
            try
            {
                if (Ids == null || Ids.Count == 0 || wordDeleteEditModel.AreaType == EDeleteAreaType.Exclude)
                {
                    return 0;
                }

                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                    aProgress.MaxValue = Ids.Count;
                }
                long acc = Login.LoginInfo.AccountID;
                using (var _Index = DataBase.ConnectHuiChuan())
                {
                    var aTable = HuiChuan.ComponentLongChainEditor;
                    List<SqlColumn> _Columns = new List<SqlColumn>()
                    {
                         aTable.ComponentID,
                         HuiChuan.ComponentLongChainEditor.EditorCode??aTable.ComponentCode,
                         aTable.ComponentLongChainName,
                         aTable.ComponentLongChainAddr,
                         aTable.ComponentLongChainNote ,
                         aTable.ComponentLongChainAddrSSL ,
                         aTable.ComponentLongChainAddrSF ,
                         aTable.ComponentLongChainAddrADSL ,
                         aTable.ComponentLongChainAddrDiaXian ,
                         aTable.ComponentLongChainAddrLTE_LTE ,
                         aTable.ComponentLongChainAddrLTE_NWA ,
                         aTable.ComponentLongChainAddrLTE_NW ,
                         aTable.ComponentLongChainAddrLTE_SA ,
                         aTable.ComponentLongChainAddrNWA ,
                         aTable.ComponentLongChainAddrNW ,
                         aTable.ComponentLongChainAddrSA ,
                         aTable.ComponentLongChainAddrPPPoE ,
                         aTable.ComponentLongChainAddrAdslDhcp ,
                         aTable.ComponentLongChainAddrAdslDhcpV6 ,
                         aTable.ComponentLongChainAddrTTQ ,
                         aTable.Auditor,
                         HuiChuan.ComponentLongChainEditor.EditorTag,
                         aTable.LocalStatus,
                         HuiChuan.ComponentLongChainEditor.Repeat,
                     };
                    new List<List<long>> { Ids }.ForEach(list =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        foreach (var item in ComponentLongChainQueries.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentLongChainEditor.ComponentID == list.ToArray()).Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray aParas = new ParameterArray();
                            var localStatus = (string)item[HuiChuan.ComponentLongChainEditor.LocalStatus];
                            // The helper receives only the status, row, model and parameter set;
                            // false skips the row.
                            if (!ApplyWordDeleteEdit(localStatus, item, wordDeleteEditModel, ref aParas))
                            {
                                continue;
                            }
                            //判断是否需要备份
                            var newstatus = GetParameterValueOrEmpty(localStatus, aParas);
                            // NeedBackup diverts the change to SaveParameters; without it the row
                            // update and tag write below run.
                            if (wordDeleteEditModel.NeedBackup)
                            {
                                SaveParameters(_Index, aParas, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID], newstatus);
                                continue;
                            }
                            if ((int)item[HuiChuan.ComponentLongChainEditor.EditorTag] == 0)
                            {
                                aParas.Add(HuiChuan.ComponentLongChainEditor.EditorTag, 2);
                            }
                            //更新组件
                            ComponentLongChainQueries.UpdateComponents(_Index,
                                 HuiChuan.ComponentLongChainEditor.ComponentID == (string)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                                 new Parameters[] { aParas });
                            //根据编辑标识，更新tag版本
                            if (IsEditorTagZero(_Index, item))
                            {
                                // New tag for this row, typed Update and carrying the derived
                                // status.
                                BTag.InsertTag(_Index, ComponentLongChainQueries.BuildTagParametersById((long)item[HuiChuan.ComponentLongChainEditor.ComponentID], ETagType.Update, newstatus));
                            }
                            else
                            {
                                // Existing tag updated with the row's EditorTag, the derived
                                // status and its Repeat value.
                                BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                                     ELocalMateriayType.ComponentLongChain, (int)item[HuiChuan.ComponentLongChainEditor.EditorTag], newstatus, (long)item[HuiChuan.ComponentLongChainEditor.Repeat]);
                            }
                        }

                        if (aProgress != null)
                        {
                            lock (WordReplaceLockKey)
                            {
                                int value = aProgress.Value.ToInt(0);
                                value += Ids.Count;
                                aProgress.SetValue(value);
                            }
                        }
                    });
                }
            }
            catch (Exception e)
            {
                Log.ShowError(e.Message, e);
            }
            return 1;
        }

        /// <summary>
        /// Applies a URL edit through ApplyUrlEdit, with the same early exits and return values as
        /// the word edits. There is no backup option, so every row the helper accepts is written
        /// and tagged directly.
        /// </summary>
        public static int URLChangeByID(URLEditModel aModel, List<long> Ids, Progress aProgress = null)
        {
            try
            {
                if (Ids == null || Ids.Count == 0 || aModel.AreaType == EURLAreaType.Exclude)
                {
                    return 0;
                }

                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                    aProgress.MaxValue = Ids.Count;
                }
                long acc = Login.LoginInfo.AccountID;
                using (var _Index = DataBase.ConnectHuiChuan())
                {
                    var aTable = HuiChuan.ComponentLongChainEditor;
                    List<SqlColumn> _Columns = new List<SqlColumn>()
                    {
                         aTable.ComponentID,
                         HuiChuan.ComponentLongChainEditor.EditorCode??aTable.ComponentCode,
                         aTable.ComponentLongChainName,
                         aTable.ComponentLongChainAddr,
                         aTable.ComponentLongChainNote ,
                         aTable.ComponentLongChainAddrSSL ,
                         aTable.ComponentLongChainAddrSF ,
                         aTable.ComponentLongChainAddrADSL ,
                         aTable.ComponentLongChainAddrDiaXian ,
                         aTable.ComponentLongChainAddrLTE_LTE ,
                         aTable.ComponentLongChainAddrLTE_NWA ,
                         aTable.ComponentLongChainAddrLTE_NW ,
                         aTable.ComponentLongChainAddrLTE_SA ,
                         aTable.ComponentLongChainAddrNWA ,
                         aTable.ComponentLongChainAddrNW ,
                         aTable.ComponentLongChainAddrSA ,
                         aTable.ComponentLongChainAddrPPPoE ,
                         aTable.ComponentLongChainAddrAdslDhcp ,
                         aTable.ComponentLongChainAddrAdslDhcpV6 ,
                         aTable.ComponentLongChainAddrTTQ ,
                         aTable.Auditor,
                         HuiChuan.ComponentLongChainEditor.EditorTag,
                         aTable.LocalStatus,
                         HuiChuan.ComponentLongChainEditor.Repeat,
                     };
                    new List<List<long>> { Ids }.ForEach(list =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        foreach (var item in ComponentLongChainQueries.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentLongChainEditor.ComponentID == list.ToArray()).Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            ParameterArray aParas = new ParameterArray();
                            var localStatus = (string)item[HuiChuan.ComponentLongChainEditor.LocalStatus];
                            // ApplyUrlEdit gets the account ID and the row's status; false skips
                            // the row.
                            if (!ApplyUrlEdit(acc, localStatus, item, aModel, ref aParas))
                            {
                                continue;
                            }
                            var newstatus = GetParameterValueOrEmpty(localStatus, aParas);
                            // No NeedBackup check precedes this, so the EditorTag rule and the
                            // update always follow an accepted row.
                            if ((int)item[HuiChuan.ComponentLongChainEditor.EditorTag] == 0)
                            {
                                aParas.Add(HuiChuan.ComponentLongChainEditor.EditorTag, 2);
                            }
                            //更新组件
                            ComponentLongChainQueries.UpdateComponents(_Index,
                                 HuiChuan.ComponentLongChainEditor.ComponentID == (string)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                                 new Parameters[] { aParas });
                            //根据编辑标识，更新tag版本
                            if (IsEditorTagZero(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentLongChainQueries.BuildTagParametersById((long)item[HuiChuan.ComponentLongChainEditor.ComponentID], ETagType.Update, newstatus));
                            }
                            else
                            {
                                // As in the replace edit, 0 is passed as the last UpdateTag
                                // argument here.
                                BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                                ELocalMateriayType.ComponentLongChain, (int)item[HuiChuan.ComponentLongChainEditor.EditorTag], newstatus, 0);
                            }
                        }
                        if (aProgress != null)
                        {
                            lock (WordReplaceLockKey)
                            {
                                int value = aProgress.Value.ToInt(0);
                                value += Ids.Count;
                                aProgress.SetValue(value);
                            }
                        }
                    });
                }
            }
            catch (Exception e)
            {
                Log.ShowError(e.Message, e);
            }
            return 1;
        }

        /// <summary>
        /// Sets one column to aValue on each listed row. It returns how many rows already held that
        /// value plus how many updates affected at least one row. There is no try/catch, so errors
        /// from the query, the JSON parse or the writes reach the caller.
        /// </summary>
        public static int OtherChangeByID(Column aColumn, object aValue, List<long> Ids, Progress aProgress = null)
        {
            if (Ids == null || Ids.Count == 0)
            {
                return 0;
            }
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }

            int _SuccessCount = 0;


            // The column's validation result is computed once and reused when rebuilding every
            // row's status JSON.
            ValidResult _Valid = GetValid(aColumn);

            using (var _Index = DataBase.ConnectHuiChuan())
            {
                new List<List<long>> { Ids }.ForEach(ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Reads the listed rows with aColumn requested; the loop also reads
                    // LocalStatus, EditorTag and ComponentID from each row.
                    var aReader = ComponentListByIDs(ids, new[] { aColumn }).ExecuteDataReader(_Index);

                    Table aTable = (Table)HuiChuan.ComponentLongChainEditor;
                    // One update builder is reused for every row; its Parameters and WhereBuilder
                    // are replaced before each execution, so each run targets a single row.
                    var aBuilder = aTable.Update();
                    foreach (var item in aReader.Read())
                    {
                        // Progress advances by one per row before the row is processed, so a row
                        // that is skipped as unchanged still counts.
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (WordReplaceLockKey)
                            {
                                int value = aProgress.Value.ToInt(0);
                                // Interlocked.Increment on this local copy acts as a plain
                                // increment; the lock is what keeps the read, increment and set
                                // together.
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }

                        var data = item[aColumn];
                        // A row whose current value already matches aValue under BTag.CheckValue
                        // counts as a success with no write and no tag change. A null current
                        // value or a null aValue always goes on to the update.
                        if (data != null && aValue != null && BTag.CheckValue(aColumn, data, aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                        // The row's LocalStatus JSON is parsed into LocalStatusModel entries and
                        // rebuilt with this column's validation result and name. The resulting
                        // string goes into the editor parameters and to the tag calls.
                        var local = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)item[HuiChuan.ComponentLongChainEditor.LocalStatus]);
                        var tag = BuildLocalStatusJson(_Valid, local, aColumn.Name);
                        aBuilder.Parameters = new Parameters[]
                        {
                            BuildEditorParameters(aColumn, aValue, (int)item[HuiChuan.ComponentLongChainEditor.EditorTag],tag)
                        };
                        aBuilder.WhereBuilder = HuiChuan.ComponentLongChainEditor.ComponentID == (string)item[HuiChuan.ComponentLongChainEditor.ComponentID];
                        // Only an update that affects at least one row is counted, but the tag
                        // step below runs either way.
                        if (aBuilder.ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        //根据编辑标识，更新tag版本
                        if (IsEditorTagZero(_Index, item))
                        {
                            // Insert path for the tag, carrying the rebuilt status string instead
                            // of the row's old LocalStatus.
                            BTag.InsertTag(_Index, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentLongChain, tag);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                            ELocalMateriayType.ComponentLongChain, (int)item[HuiChuan.ComponentLongChainEditor.EditorTag], tag, 0);
                        }
                    }
                });
            }

            // For 10 IDs where 3 rows already hold aValue, 6 updates affect a row and 1 affects
            // none, the result is 3 + 6 = 9.
            return _SuccessCount;
        }

        /// <summary>
        /// Sets the bind level and binding IDs on the listed rows, queuing the row updates and tag
        /// commands and running each group in one batch call after the loop. Returns the count
        /// reported by the row-update batch, or 0 for empty Ids or an already-cancelled progress.
        /// There is no try/catch here.
        /// </summary>
        public static int AddBindTagByID(EComponentBindLevel aBindLevel, string aBindIDs, List<long> Ids, Progress aProgress = null)
        {
            if (Ids == null || Ids.Count == 0)
            {
                return 0;
            }
            if (aProgress != null && aProgress.IsCancel)
            {
                return 0;
            }
            int _SuccessCount = 0;
            using (var _Index = DataBase.ConnectHuiChuan())
            {
                new List<List<long>> { Ids }.ForEach(ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Reads bindings and level for the listed rows; EditorTag, LocalStatus and
                    // ComponentID are also read from each row below.
                    var aReader = ComponentListByIDs(ids, new[] { HuiChuan.ComponentLongChainEditor.ComponentBindings, HuiChuan.ComponentLongChainEditor.ComponentLevel }).ExecuteDataReader(_Index);
                    // Row updates and tag commands are kept in separate lists so that all row
                    // updates are executed before any tag command.
                    List<Command> builders = new List<Command>();
                    Table aTable = (Table)HuiChuan.ComponentLongChainEditor;
                    List<Command> tagbuilders = new List<Command>();
                    foreach (var item in aReader.Read())
                    {
                        // Cancelling mid-loop leaves the lambda before either batch runs, so none
                        // of the rows read so far are written and progress is not advanced.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        var aLevel = item[HuiChuan.ComponentLongChainEditor.ComponentLevel];
                        // A row is skipped only when both its level equals aBindLevel and its
                        // bindings equal aBindIDs under BTag.CheckValue. A matching level with
                        // different bindings, or a different level, is written.
                        if (BTag.CheckValue(HuiChuan.ComponentLongChainEditor.ComponentLevel, aLevel, (int)aBindLevel))
                        {
                            var aBingding = item[HuiChuan.ComponentLongChainEditor.ComponentBindings];
                            if (BTag.CheckValue(HuiChuan.ComponentLongChainEditor.ComponentBindings, aBingding, aBindIDs))
                            {
                                continue;
                            }
                        }
                        var aPara = new ParameterArray();
                        // Both columns are added to the parameters even when only one of them
                        // differs from the row.
                        BTag.GetParameter(HuiChuan.ComponentLongChainEditor.ComponentLevel, (int)aBindLevel, ref aPara, true);
                        BTag.GetParameter(HuiChuan.ComponentLongChainEditor.ComponentBindings, aBindIDs, ref aPara, true);
                        if ((int)item[HuiChuan.ComponentLongChainEditor.EditorTag] == 0)
                        {
                            aPara.Add(HuiChuan.ComponentLongChainEditor.EditorTag, 2);
                        }
                        // The update is only queued here; nothing reaches the database until the
                        // batch call after the loop.
                        builders.Add(aTable.Update(aPara, HuiChuan.ComponentLongChainEditor.ComponentID == (string)item[HuiChuan.ComponentLongChainEditor.ComponentID]));
                        //根据编辑标识，更新tag版本
                        bool is_public = IsEditorTagZero(_Index, item);

                        // The tag commands use the row's LocalStatus as read, because this edit
                        // does not rebuild the status.
                        var localStatus = (string)item[HuiChuan.ComponentLongChainEditor.LocalStatus];
                        if (is_public)
                        {
                            tagbuilders.Add(BTag.InsertTagCommand((long)item[HuiChuan.ComponentLongChainEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentLongChain, localStatus));
                        }
                        else
                        {
                            tagbuilders.Add(BTag.UpdateTagCommand((long)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                            ELocalMateriayType.ComponentLongChain, (int)item[HuiChuan.ComponentLongChainEditor.EditorTag], localStatus, 0));

                        }
                    }
                    if (builders.Count > 0)
                    {
                        // Only the value returned by this batch call is added to the success
                        // count. Unlike OtherChangeByID, rows skipped as already bound are not
                        // counted.
                        int ok = Operation.ExecuteNonQuery(_Index, builders.ToArray());
                        lock (WordReplaceLockKey)
                        {
                            _SuccessCount += ok;
                        }
                    }
                    if (tagbuilders.Count > 0)
                    {
                        // Tag commands run after the row updates, and their result is not counted.
                        Operation.ExecuteNonQuery(_Index, tagbuilders.ToArray());
                    }
                    if (aProgress != null)
                    {
                        lock (WordReplaceLockKey)
                        {
                            // Progress advances by the whole ID count at once after both batches
                            // have run.
                            int value = aProgress.Value.ToInt(0);
                            value += ids.Count;
                            aProgress.SetValue(value);
                        }
                    }
                });
            }
            // For 8 IDs where 2 rows already carry this level and binding, 6 updates are queued,
            // and the result is whatever the batch call returned for them.
            return _SuccessCount;
        }
    }
}
