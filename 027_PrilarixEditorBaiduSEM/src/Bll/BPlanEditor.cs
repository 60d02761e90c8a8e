/*
 * Builds and runs database commands on the PlanEditor table, where editable copies of plans are
 * kept. Rows come in by copying an existing plan (Copy, GetInsertParameter, GetCopyAddParameter),
 * are marked or removed (UpdateToDelete, Delete), and can be reset from a plan row read from
 * elsewhere (Restore, RestoreCommand). Each "...Command" method returns an unexecuted Command so
 * the caller can batch or run it later, while its twin runs the same kind of statement at once
 * against the given DBIndex. Copying sets Tag to 1 and Status from BTag.GetEffectStatus, restoring
 * sets Tag to 0 and clears LocalStatus, and UpdateToDelete sets Tag to 3.
 */
namespace Prilarix.Editor.BaiduSEM.Bll
{
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using QuaveNor;
    using Prilarix.Editor.BaiduSEM.ImportExport.Import;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class BPlanEditor
    {
        /// <summary>
        /// Columns GetCopyAddParameter never copies from the source row, because it appends its own
        /// values for every one of them after the column loop; leaving one out of this list would
        /// let it be added twice.
        /// </summary>
        private static readonly List<string> CopySkipColumns;
        /// <summary>
        /// The four negative-word columns, which GetCopyAddParameter replaces as one group with
        /// values from a NegativeWordModel when the import setting asks for it.
        /// </summary>
        private static readonly List<string> NegativeWordColumns;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BPlanEditor()
        {
            // Both lists hold column names, not SqlColumn objects, so lookups compare by string.
            CopySkipColumns = new List<string> { Prilarix.Data.V3.Sem.PlanEditor.PlanName.Name, Prilarix.Data.V3.Sem.PlanEditor.LocalStatus.Name, Prilarix.Data.V3.Sem.PlanEditor.PlanId.Name, Prilarix.Data.V3.Sem.PlanEditor.Tag.Name, Prilarix.Data.V3.Sem.PlanEditor.Status.Name, Prilarix.Data.V3.Sem.PlanEditor.Repeat.Name };
            NegativeWordColumns = new List<string> { Prilarix.Data.V3.Sem.PlanEditor.NegativeWords.Name, Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords.Name, Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount.Name, Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount.Name };
        }

        /// <summary>
        /// Reads every column of the plan whose PlanId is aOldPlanId and turns its first row into
        /// insert parameters under the id aNewId; First throws if no such row exists, so the old
        /// plan must already be present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, long aNewId)
        {
            return GetInsertParameter(Selecte(aIndex, null, Prilarix.Data.V3.Sem.PlanEditor.PlanId == aOldPlanId).Read().ToArray().First<DataReaderItem>(), aNewId, aIndex);
        }

        /// <summary>
        /// Physically removes the rows matching the given ids and returns the affected row count,
        /// unlike UpdateToDelete, which only marks them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            return Prilarix.Data.V3.Sem.PlanEditor.Delete(Prilarix.Data.V3.Sem.PlanEditor.PlanId == aIds.ToArray<long>()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds Tag-table parameters for an editor row, taking the local and repeat status
        /// straight from the row's LocalStatus and RepeatTag columns; DataTypes is always 2 here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType, long aId)
        {
            return new Parameter[] { Prilarix.Data.V3.Sem.Tag.Id == aId, Prilarix.Data.V3.Sem.Tag.DataTypes == 2, Prilarix.Data.V3.Sem.Tag.Tags == (int) aType, Prilarix.Data.V3.Sem.Tag.LocalStatus == ((string) aItem[Prilarix.Data.V3.Sem.PlanEditor.LocalStatus]), Prilarix.Data.V3.Sem.Tag.RepeatStatus == ((string) aItem[Prilarix.Data.V3.Sem.PlanEditor.RepeatTag]) };
        }

        /// <summary>
        /// Same Tag parameters without a source row, with the local and repeat status given
        /// directly and defaulting to an empty string and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(long aId, ETagType aType, string aLocal = "", long aRepeat = 0L)
        {
            return new Parameter[] { Prilarix.Data.V3.Sem.Tag.Id == aId, Prilarix.Data.V3.Sem.Tag.DataTypes == 2, Prilarix.Data.V3.Sem.Tag.Tags == (int) aType, Prilarix.Data.V3.Sem.Tag.LocalStatus == aLocal, Prilarix.Data.V3.Sem.Tag.RepeatStatus == aRepeat };
        }

        /// <summary>
        /// Builds a full insert parameter set for a new PlanEditor row with id aId from a source
        /// row, fixing Tag to 1 and Status to the current effect status for plans. RegionTarget
        /// depends on the source's RegionType: when it is 0, the account's RegionTarget is used;
        /// otherwise the source row's own target is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetInsertParameter(DataReaderItem item, long aId, DBIndex aIndex)
        {
            // Stays empty if the account query returns no rows, so RegionTarget is then inserted
            // as an empty string.
            string str = "";
            Command select = Prilarix.Data.V3.Sem.Account.Select(new SqlColumn[] { Prilarix.Data.V3.Sem.Account.RegionTarget });
            select.WhereBuilder = Prilarix.Data.V3.Sem.Account.AccountId == aIndex.ID;
            // The account is looked up by aIndex.ID; if several rows came back, each pass
            // overwrites str and the last one wins.
            foreach (DataReaderItem item2 in select.ExecuteDataReader(aIndex).Read())
            {
                if (((int) item[Prilarix.Data.V3.Sem.PlanEditor.RegionType]) == 0)
                {
                    str = (string) item2[Prilarix.Data.V3.Sem.Account.RegionTarget];
                }
                else if (item[Prilarix.Data.V3.Sem.PlanEditor.RegionType].ToString() == "0")
                {
                    str = (string) item2[Prilarix.Data.V3.Sem.Account.RegionTarget];
                }
                else
                {
                    str = (string) item[Prilarix.Data.V3.Sem.PlanEditor.RegionTarget];
                }
            }
            // Every other column is copied from the source row as a string, while PlanId, Tag and
            // Status are always replaced rather than copied.
            return new Parameter[] { Prilarix.Data.V3.Sem.PlanEditor.PlanId == aId, Prilarix.Data.V3.Sem.PlanEditor.PlanName == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.PlanName]), Prilarix.Data.V3.Sem.PlanEditor.Budget == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.Budget]), Prilarix.Data.V3.Sem.PlanEditor.RegionType == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.RegionType]), Prilarix.Data.V3.Sem.PlanEditor.RegionTarget == str, Prilarix.Data.V3.Sem.PlanEditor.RegionPriceFactor == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.RegionPriceFactor]), Prilarix.Data.V3.Sem.PlanEditor.ExcludeIp == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.ExcludeIp]), Prilarix.Data.V3.Sem.PlanEditor.NegativeWords == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.NegativeWords]), Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount]), Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords]), Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount]), Prilarix.Data.V3.Sem.PlanEditor.Schedule == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.Schedule]), Prilarix.Data.V3.Sem.PlanEditor.ShowProb == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.ShowProb]), Prilarix.Data.V3.Sem.PlanEditor.Device == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.Device]), Prilarix.Data.V3.Sem.PlanEditor.PriceRatio == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.PriceRatio]), Prilarix.Data.V3.Sem.PlanEditor.Pause == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.Pause]), Prilarix.Data.V3.Sem.PlanEditor.RepeatTag == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.RepeatTag]), Prilarix.Data.V3.Sem.PlanEditor.Repeat == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.Repeat]), Prilarix.Data.V3.Sem.PlanEditor.Tag == 1, Prilarix.Data.V3.Sem.PlanEditor.Status == BTag.GetEffectStatus(EMaterialType.PlanEditor), Prilarix.Data.V3.Sem.PlanEditor.BidPrefer == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.BidPrefer]), Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio]), Prilarix.Data.V3.Sem.PlanEditor.AdType == ((string) item[Prilarix.Data.V3.Sem.PlanEditor.AdType]) };
        }

        /// <summary>
        /// Builds parameters for a copied plan from only the columns in aColumns, then appends
        /// fixed values for name, repeat key, dates, tag, id, local status and status. Skip-listed
        /// columns are dropped, negative budgets are clamped, region and negative-word columns may
        /// be rewritten, and every other column goes through BTag.AddPara unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, string newName, long aId, List<SqlColumn> aColumns, NegativeWordModel negativeWord, ImportSelectResult aResult, string accRegion, string aLocal = "")
        {
            ParameterArray array = new ParameterArray();
            // The source RegionType decides below whether the region pair is rewritten; it must
            // read as an int or the cast throws.
            int num = (int) aItem[Prilarix.Data.V3.Sem.PlanEditor.RegionType];
            // Set after the four negative-word values are written, so the later negative-word
            // columns in aColumns are skipped instead of adding the group again.
            bool flag = false;
            foreach (SqlColumn column in aColumns)
            {
                if (!CopySkipColumns.Contains(column.Column.Name))
                {
                    object value = aItem[column].Value;
                    // A budget below zero becomes 0, for example -5 turns into 0; a value
                    // MyConvert cannot parse defaults to 0.0, is not below zero and is copied
                    // unchanged.
                    if (column.Name.Equals(Prilarix.Data.V3.Sem.PlanEditor.Budget.Name) && (MyConvert.ToDouble(value, 0.0) < 0.0))
                    {
                        value = 0;
                    }
                    // For RegionType 0 or 1 the pair is written together when the RegionType
                    // column is reached: type 0 takes accRegion as its target, type 1 an empty
                    // target. For any other type both columns are copied as they are.
                    if ((column.Name.Equals(Prilarix.Data.V3.Sem.PlanEditor.RegionType.Name) || column.Name.Equals(Prilarix.Data.V3.Sem.PlanEditor.RegionTarget.Name)) && ((num == 0) || (num == 1)))
                    {
                        if (column.Name.Equals(Prilarix.Data.V3.Sem.PlanEditor.RegionTarget.Name))
                        {
                            // RegionTarget alone is dropped here because its value is added next
                            // to RegionType; if aColumns lacked RegionType, no target would be
                            // written.
                            continue;
                        }
                        if (column.Name.Equals(Prilarix.Data.V3.Sem.PlanEditor.RegionType.Name))
                        {
                            array.Add(Prilarix.Data.V3.Sem.PlanEditor.RegionType, num);
                            array.Add(Prilarix.Data.V3.Sem.PlanEditor.RegionTarget, (num == 0) ? accRegion : "", false);
                            continue;
                        }
                    }
                    // When NoWord1Opt is non-zero, the first negative-word column met writes all
                    // four values from negativeWord, whichever of the four it is; with NoWord1Opt
                    // 0 they are copied from the source like any column.
                    if (NegativeWordColumns.Contains(column.Name) && (aResult.Setting.NoWord1Opt != 0))
                    {
                        if (flag)
                        {
                            continue;
                        }
                        array.Add(Prilarix.Data.V3.Sem.PlanEditor.NegativeWords, negativeWord.NegativeWords, false);
                        array.Add(Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount, negativeWord.NegativeWordsCount);
                        array.Add(Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords, negativeWord.ExactNegativeWords, false);
                        array.Add(Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount, negativeWord.ExactNegativeWordsCount);
                        flag = true;
                        continue;
                    }
                    BTag.AddPara(column.Column, value, ref array);
                }
            }
            // These appended values cover every column in CopySkipColumns, so the copy always gets
            // the new name, its repeat key, the new id and fresh tag and status.
            array.Add(Prilarix.Data.V3.Sem.PlanEditor.PlanName, newName, false);
            array.Add(Prilarix.Data.V3.Sem.PlanEditor.Repeat, new long?(BTag.GetRepeatKey(newName)), false);
            // The copy starts today, with the time cut off.
            array.Add(Prilarix.Data.V3.Sem.PlanEditor.StartDate, new DateTime?(DateTime.Now.Date), false);
            // An end date already in the past is moved to today, so the copy never ends before it
            // starts; otherwise the source end date is read again as a string, parsed and kept as
            // a date only.
            if (((DateTime) aItem[Prilarix.Data.V3.Sem.PlanEditor.EndDate]) < DateTime.Now)
            {
                array.Add(Prilarix.Data.V3.Sem.PlanEditor.EndDate, new DateTime?(DateTime.Now.Date), false);
            }
            else
            {
                array.Add(Prilarix.Data.V3.Sem.PlanEditor.EndDate, new DateTime?(Prilarix.Common.MyConvert.ToDateTime((string) aItem[Prilarix.Data.V3.Sem.PlanEditor.EndDate]).Date), false);
            }
            array.Add(Prilarix.Data.V3.Sem.PlanEditor.Tag, 1);
            array.Add(Prilarix.Data.V3.Sem.PlanEditor.PlanId, aId);
            array.Add(Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, aLocal, false);
            array.Add(Prilarix.Data.V3.Sem.PlanEditor.Status, BTag.GetEffectStatus(EMaterialType.PlanEditor));
            return array;
        }

        /// <summary>
        /// Inserts one new PlanEditor row with id aId built from a source row and returns the
        /// affected row count; it runs an extra account query through GetInsertParameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(DBIndex aIndex, DataReaderItem item, long aId)
        {
            return Prilarix.Data.V3.Sem.PlanEditor.Insert(GetInsertParameter(item, aId, aIndex)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds, without running it, an update that resets the editor row aId from a plan row:
        /// name from the PlanList column, the other settings from Plan columns, Tag 0 and an empty
        /// LocalStatus. MyConvert supplies 0 for numeric fields it cannot parse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command RestoreCommand(DataReader _Row, long aId)
        {
            Command cmd = Prilarix.Data.V3.Sem.PlanEditor.Update(new Parameter[] { Prilarix.Data.V3.Sem.PlanEditor.PlanName == MyConvert.ToString(_Row[Prilarix.Data.V3.Sem.PlanList.PlanName]), Prilarix.Data.V3.Sem.PlanEditor.Budget == MyConvert.ToDouble((string) _Row[Prilarix.Data.V3.Sem.Plan.Budget], 0.0), Prilarix.Data.V3.Sem.PlanEditor.RegionType == MyConvert.ToString(_Row[Prilarix.Data.V3.Sem.Plan.RegionType]), Prilarix.Data.V3.Sem.PlanEditor.RegionTarget == MyConvert.ToString(_Row[Prilarix.Data.V3.Sem.Plan.RegionTarget]), Prilarix.Data.V3.Sem.PlanEditor.RegionPriceFactor == MyConvert.ToString(_Row[Prilarix.Data.V3.Sem.Plan.RegionPriceFactor]), Prilarix.Data.V3.Sem.PlanEditor.ExcludeIp == MyConvert.ToString(_Row[Prilarix.Data.V3.Sem.Plan.ExcludeIp]), Prilarix.Data.V3.Sem.PlanEditor.NegativeWords == MyConvert.ToString(_Row[Prilarix.Data.V3.Sem.Plan.NegativeWords]), Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords == MyConvert.ToString(_Row[Prilarix.Data.V3.Sem.Plan.ExactNegativeWords]), Prilarix.Data.V3.Sem.PlanEditor.Schedule == MyConvert.ToString(_Row[Prilarix.Data.V3.Sem.Plan.Schedule]), Prilarix.Data.V3.Sem.PlanEditor.ShowProb == MyConvert.ToString(_Row[Prilarix.Data.V3.Sem.Plan.ShowProb]), Prilarix.Data.V3.Sem.PlanEditor.PriceRatio == MyConvert.ToDouble((string) _Row[Prilarix.Data.V3.Sem.Plan.PriceRatio], 0.0), Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio == MyConvert.ToDouble((string) _Row[Prilarix.Data.V3.Sem.Plan.PcPriceRatio], 0.0), Prilarix.Data.V3.Sem.PlanEditor.Pause == MyConvert.ToShort((string) _Row[Prilarix.Data.V3.Sem.Plan.Pause], 0), Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount == MyConvert.ToInt((string) _Row[Prilarix.Data.V3.Sem.Plan.NegativeWordsCount], 0), Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount == MyConvert.ToInt((string) _Row[Prilarix.Data.V3.Sem.Plan.ExactNegativeWordsCount], 0), Prilarix.Data.V3.Sem.PlanEditor.UpdateTime == MyConvert.ToDateTime((string) _Row[Prilarix.Data.V3.Sem.Plan.UpdateTime]), Prilarix.Data.V3.Sem.PlanEditor.Tag == 0, Prilarix.Data.V3.Sem.PlanEditor.Status == MyConvert.ToShort((string) _Row[Prilarix.Data.V3.Sem.Plan.Status], 0), Prilarix.Data.V3.Sem.PlanEditor.LocalStatus == "", Prilarix.Data.V3.Sem.PlanEditor.Repeat == MyConvert.ToLong((string) _Row[Prilarix.Data.V3.Sem.Plan.Repeat], 0L) });
            cmd.WhereBuilder = Prilarix.Data.V3.Sem.PlanEditor.PlanId == aId;
            return cmd;
        }

        /// <summary>
        /// Runs a reset like RestoreCommand's at once and returns the affected row count; unlike
        /// RestoreCommand it writes no RegionPriceFactor and reads text fields with ToString
        /// instead of MyConvert.ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(DBIndex aIndex, DataReader _Row, long aId)
        {
            Command cmd = Prilarix.Data.V3.Sem.PlanEditor.Update(new Parameter[] { Prilarix.Data.V3.Sem.PlanEditor.PlanName == _Row[Prilarix.Data.V3.Sem.PlanList.PlanName].ToString(), Prilarix.Data.V3.Sem.PlanEditor.Budget == MyConvert.ToDouble((string) _Row[Prilarix.Data.V3.Sem.Plan.Budget], 0.0), Prilarix.Data.V3.Sem.PlanEditor.RegionType == _Row[Prilarix.Data.V3.Sem.Plan.RegionType].ToString(), Prilarix.Data.V3.Sem.PlanEditor.RegionTarget == _Row[Prilarix.Data.V3.Sem.Plan.RegionTarget].ToString(), Prilarix.Data.V3.Sem.PlanEditor.ExcludeIp == _Row[Prilarix.Data.V3.Sem.Plan.ExcludeIp].ToString(), Prilarix.Data.V3.Sem.PlanEditor.NegativeWords == _Row[Prilarix.Data.V3.Sem.Plan.NegativeWords].ToString(), Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords == _Row[Prilarix.Data.V3.Sem.Plan.ExactNegativeWords].ToString(), Prilarix.Data.V3.Sem.PlanEditor.Schedule == _Row[Prilarix.Data.V3.Sem.Plan.Schedule].ToString(), Prilarix.Data.V3.Sem.PlanEditor.ShowProb == _Row[Prilarix.Data.V3.Sem.Plan.ShowProb].ToString(), Prilarix.Data.V3.Sem.PlanEditor.PriceRatio == MyConvert.ToDouble((string) _Row[Prilarix.Data.V3.Sem.Plan.PriceRatio], 0.0), Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio == MyConvert.ToDouble((string) _Row[Prilarix.Data.V3.Sem.Plan.PcPriceRatio], 0.0), Prilarix.Data.V3.Sem.PlanEditor.Pause == MyConvert.ToShort((string) _Row[Prilarix.Data.V3.Sem.Plan.Pause], 0), Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount == MyConvert.ToInt((string) _Row[Prilarix.Data.V3.Sem.Plan.NegativeWordsCount], 0), Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount == MyConvert.ToInt((string) _Row[Prilarix.Data.V3.Sem.Plan.ExactNegativeWordsCount], 0), Prilarix.Data.V3.Sem.PlanEditor.UpdateTime == MyConvert.ToDateTime((string) _Row[Prilarix.Data.V3.Sem.Plan.UpdateTime]), Prilarix.Data.V3.Sem.PlanEditor.Tag == 0, Prilarix.Data.V3.Sem.PlanEditor.Status == MyConvert.ToShort((string) _Row[Prilarix.Data.V3.Sem.Plan.Status], 0), Prilarix.Data.V3.Sem.PlanEditor.LocalStatus == "", Prilarix.Data.V3.Sem.PlanEditor.Repeat == MyConvert.ToLong((string) _Row[Prilarix.Data.V3.Sem.Plan.Repeat], 0L) });
            cmd.WhereBuilder = Prilarix.Data.V3.Sem.PlanEditor.PlanId == aId;
            return cmd.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds, without running it, an update that sets Tag to 3 on every row whose PlanId is in
        /// aIds; the rows themselves stay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateToDeleteCommand(List<long> aIds)
        {
            Command cmd = Prilarix.Data.V3.Sem.PlanEditor.Update(new Parameter[] { Prilarix.Data.V3.Sem.PlanEditor.Tag == 3 });
            cmd.WhereBuilder = Prilarix.Data.V3.Sem.PlanEditor.PlanId == aIds.ToArray<long>();
            return cmd;
        }

        /// <summary>
        /// Runs the same Tag 3 update at once and returns the affected row count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            Command cmd = Prilarix.Data.V3.Sem.PlanEditor.Update(new Parameter[] { Prilarix.Data.V3.Sem.PlanEditor.Tag == 3 });
            cmd.WhereBuilder = Prilarix.Data.V3.Sem.PlanEditor.PlanId == aIds.ToArray<long>();
            return cmd.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Runs two raw SQL statements that recompute Repeat from each name's position in a
        /// group_concat list of names sharing a grouping key; the second one covers only rows with
        /// Type 2. The statements are fixed strings, with no parameters bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRepeat(DBIndex aIndex)
        {
            Operation.ExecuteNonQuery(aIndex, new string[] { "update PlanEditor set Repeat =instr((', ' || (SELECT group_concat(PlanName, ', ') FROM '' GROUP BY AccountId || ',' || Repeat HAVING ##Repeat## >0)||', '), (', ' || PlanName ||', '))-2" });
            Operation.ExecuteNonQuery(aIndex, new string[] { "update PlanEditor set Repeat =instr((', '||(SELECT group_concat(b.UnitName, ', ') FROM PlanEditor as b GROUP BY b.AccountId || ',' || b.PlanName || ',' || b.Repeat HAVING ##Repeat## >0) ||', '),(', '||unitName ||', '))-2 where Type=2" });
        }

        /// <summary>
        /// Recomputes repeat values by calling SetRepeat with the same index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex)
        {
            SetRepeat(aIndex);
        }

        /// <summary>
        /// Starts from an update with no parameters and replaces them with aParameters when given.
        /// With a null aWhere no condition is attached, so the update is not limited to particular
        /// rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            Command cmd = Prilarix.Data.V3.Sem.PlanEditor.Update(new Parameter[0]);
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }
            cmd.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds the same update as Update but returns it unexecuted, so the caller chooses when
        /// and against which index it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            Command cmd = Prilarix.Data.V3.Sem.PlanEditor.Update(new Parameter[0]);
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }
            return cmd;
        }

        /// <summary>
        /// Runs a select on PlanEditor for the given columns, adding a condition only when aWhere
        /// is not null; Copy passes null columns and a PlanId condition to read a whole source row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            Command builder = Prilarix.Data.V3.Sem.PlanEditor.Select(aColumns);
            if (aWhere != null)
            {
                builder.WhereBuilder = aWhere;
            }
            return builder.ExecuteDataReader(aIndex);
        }
    }
}
