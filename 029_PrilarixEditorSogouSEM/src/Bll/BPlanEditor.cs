/*
 * Static helpers for the plan editor table. They either run a command at once against a DBIndex or
 * return a Command or parameter list for the caller to run. Plans can be deleted or flagged for
 * deletion, restored from an original plan row, inserted, copied, and diffed against an imported
 * row. The Tag helpers build rows that record a plan's change state under the Plan material type.
 * SetRepeat recomputes the duplicate-name label for the whole editor table in two raw SQL
 * statements.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model.Import;
using CCustomRegionType = QuaveNor.Common.ERegionType;
namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// Holds no state; every member is static, and each call works only through its arguments and
    /// the DBIndex it is given.
    /// </summary>
    public class BPlanEditor
    {
        /// <summary>
        /// Builds the Tag condition set for plan aId. LocalStatus and RepeatStatus are taken from
        /// the editor row's LocalStatus and RepeatTag columns, so the tag matches the row's current
        /// local state.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType, long aId)
        {
            return new Parameter[]{
            Tag.Id == aId,
            Tag.DataTypes == (int)Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan,
            Tag.Tags == (int)aType,
            Tag.LocalStatus == (string)aItem[PlanEditor.LocalStatus],
            Tag.RepeatStatus == (string)aItem[PlanEditor.RepeatTag]
            };
        }
        /// <summary>
        /// Same condition set as the reader-based overload, but with explicit values; by default
        /// LocalStatus is the empty string and RepeatStatus is 0.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(long aId, ETagType aType, string aLocal = "", long aRepeat = 0)
        {
            return new Parameter[]{
            Tag.Id == aId,
            Tag.DataTypes == (int)Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan,
            Tag.Tags == (int)aType,
            Tag.LocalStatus == aLocal,
            Tag.RepeatStatus == aRepeat
            };
        }
        /// <summary>
        /// Physically removes the editor rows whose PlanId matches the id list and returns the
        /// affected-row count that ExecuteNonQuery reports.
        /// </summary>
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            return PlanEditor.Delete(PlanEditor.PlanId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Soft delete: the rows stay, and only their Tag is set to ToDelete, so they can still be
        /// found later through that marker.
        /// </summary>
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            var aCommand = PlanEditor.Update(PlanEditor.Tag == (int)ETagType.ToDelete);
            aCommand.WhereBuilder = PlanEditor.PlanId == aIds.ToArray();
            return aCommand.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Builds the same ToDelete update as UpdateToDelete but does not execute it, so the caller
        /// decides when and on which index it runs.
        /// </summary>
        public static Command UpdateToDeleteCommand(List<long> aIds)
        {
            var aCommand = PlanEditor.Update(PlanEditor.Tag == (int)ETagType.ToDelete);
            aCommand.WhereBuilder = PlanEditor.PlanId == aIds.ToArray();
            return aCommand;
        }
        /// <summary>
        /// 还原编辑前的状态
        /// </summary>
        public static int Restore(DBIndex aIndex, Prilarix.Data.V3.DataReader _Row, long aId)
        {
            // Copies every editable field back from the original plan row. Numeric text is parsed
            // with 0 as the fallback argument. Tag is reset to Original and LocalStatus to the
            // empty string, which clears the local edit marker.
            var aCommand = PlanEditor.Update(new Parameter[]{
            PlanEditor.PlanName==_Row[PlanList.PlanName].ToString(),
            PlanEditor.Budget == MyConvert.ToDouble((string)_Row[Sem.Plan.Budget], 0), 
            PlanEditor.RegionType == _Row[Sem.Plan.RegionType].ToString(),
            PlanEditor.RegionTarget == _Row[Sem.Plan.RegionTarget].ToString(),
            PlanEditor.ExcludeIp == _Row[Sem.Plan.ExcludeIp].ToString(),
            PlanEditor.NegativeWords == _Row[Sem.Plan.NegativeWords].ToString(),
            PlanEditor.ExactNegativeWords == _Row[Sem.Plan.ExactNegativeWords].ToString(),
            PlanEditor.Schedule == _Row[Sem.Plan.Schedule].ToString(),
            PlanEditor.ShowProb == _Row[Sem.Plan.ShowProb].ToString(),
            PlanEditor.PriceRatio == MyConvert.ToDouble((string)_Row[Sem.Plan.PriceRatio], 0),
            PlanEditor.PcPriceRatio == MyConvert.ToDouble((string)_Row[Sem.Plan.PcPriceRatio], 0),
            PlanEditor.Pause == MyConvert.ToShort((string)_Row[Sem.Plan.Pause], 0), 
            PlanEditor.NegativeWordsCount== MyConvert.ToInt((string)_Row[Sem.Plan.NegativeWordsCount], 0),
            PlanEditor.ExactNegativeWordsCount== MyConvert.ToInt((string)_Row[Sem.Plan.ExactNegativeWordsCount], 0),
            PlanEditor.UpdateTime == MyConvert.ToDateTime((string)_Row[Sem.Plan.UpdateTime]), 
            PlanEditor.Tag == (int)ETagType.Original, 
            PlanEditor.Status == MyConvert.ToShort((string)_Row[Sem.Plan.Status], 0),
            PlanEditor.LocalStatus == "",
            PlanEditor.Repeat == MyConvert.ToLong((string)_Row[Sem.Plan.Repeat], 0)
            });
            // Limits the update to the single plan aId, and the affected-row count is returned.
            aCommand.WhereBuilder = PlanEditor.PlanId == aId;
            return aCommand.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 还原编辑前的状态
        /// </summary>
        public static Command RestoreCommand(Prilarix.Data.V3.DataReader _Row, long aId)
        {
            // Same field reset as Restore, but it also restores RegionPriceFactor, and it reads
            // text through MyConvert.ToString instead of ToString on the cell.
            var aCommand = PlanEditor.Update(new Prilarix.Data.V3.Parameter[]{
            PlanEditor.PlanName==MyConvert.ToString(_Row[PlanList.PlanName]),
            PlanEditor.Budget == MyConvert.ToDouble((string)_Row[Sem.Plan.Budget], 0), 
            PlanEditor.RegionType == MyConvert.ToString(_Row[Sem.Plan.RegionType]),
            PlanEditor.RegionTarget == MyConvert.ToString(_Row[Sem.Plan.RegionTarget]),
            PlanEditor.RegionPriceFactor == MyConvert.ToString(_Row[Sem.Plan.RegionPriceFactor]),
            PlanEditor.ExcludeIp == MyConvert.ToString(_Row[Sem.Plan.ExcludeIp]),
            PlanEditor.NegativeWords == MyConvert.ToString(_Row[Sem.Plan.NegativeWords]),
            PlanEditor.ExactNegativeWords == MyConvert.ToString(_Row[Sem.Plan.ExactNegativeWords]),
            PlanEditor.Schedule == MyConvert.ToString(_Row[Sem.Plan.Schedule]),
            PlanEditor.ShowProb == MyConvert.ToString(_Row[Sem.Plan.ShowProb]),
            PlanEditor.PriceRatio == MyConvert.ToDouble((string)_Row[Sem.Plan.PriceRatio], 0),
            PlanEditor.PcPriceRatio == MyConvert.ToDouble((string)_Row[Sem.Plan.PcPriceRatio], 0),
            PlanEditor.Pause == MyConvert.ToShort((string)_Row[Sem.Plan.Pause], 0), 
            PlanEditor.NegativeWordsCount== MyConvert.ToInt((string)_Row[Sem.Plan.NegativeWordsCount], 0),
            PlanEditor.ExactNegativeWordsCount== MyConvert.ToInt((string)_Row[Sem.Plan.ExactNegativeWordsCount], 0),
            PlanEditor.UpdateTime == MyConvert.ToDateTime((string)_Row[Sem.Plan.UpdateTime]), 
            PlanEditor.Tag == (int)ETagType.Original, 
            PlanEditor.Status == MyConvert.ToShort((string)_Row[Sem.Plan.Status], 0),
            PlanEditor.LocalStatus == "",
            PlanEditor.Repeat == MyConvert.ToLong((string)_Row[Sem.Plan.Repeat], 0)
            });
            // Returns the command unexecuted so the caller can run it later.
            aCommand.WhereBuilder = PlanEditor.PlanId == aId;
            return aCommand;
        }
        /// <summary>
        /// Builds the insert values through GetInsertParameter on the same index that runs the
        /// insert, so the account lookup and the write use one database.
        /// </summary>
        public static int Insert(DBIndex aIndex, DataReaderItem item, long aId)
        {
            return PlanEditor.Insert(GetInsertParameter(item, aId, aIndex)).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Copies the editor row into insert parameters, tagged Add and given the effect status for
        /// plans. RegionTarget is resolved first: when the row's RegionType is 0 or reads as the
        /// text for nationwide, the account-level RegionTarget is used; otherwise the row's own
        /// target is kept.
        /// </summary>
        public static Parameter[] GetInsertParameter(DataReaderItem item, long aId, DBIndex aIndex=null)
        {
            // Stays empty if the account query returns no row.
            string aRegionTarget = "";
            // Reads only the account's RegionTarget, filtered to the account whose id equals the
            // index id.
            var aAccCommand = Sem.Account.Select(Sem.Account.RegionTarget);
            aAccCommand.WhereBuilder = Sem.Account.AccountId == aIndex.ID;
            var aAccReader = aAccCommand.ExecuteDataReader(aIndex);
            // The target is reassigned on each account row read, so if several rows come back, the
            // last one decides.
            foreach (var it in aAccReader.Read())
            {
                if ((int)item[PlanEditor.RegionType] == 0 || (item[PlanEditor.RegionType].ToString() == "全国"))
                {
                    aRegionTarget = (string)it[Sem.Account.RegionTarget];
                }
                else
                {
                    aRegionTarget = (string)item[PlanEditor.RegionTarget];
                }
            } return new Parameter[]{
            PlanEditor.PlanId == aId,
            PlanEditor.PlanName == (string)item[PlanEditor.PlanName],
            PlanEditor.Budget == (string)item[PlanEditor.Budget],
            PlanEditor.RegionType == (string)item[PlanEditor.RegionType],
            PlanEditor.RegionTarget == aRegionTarget,
            PlanEditor.RegionPriceFactor == (string)item[PlanEditor.RegionPriceFactor],
            PlanEditor.ExcludeIp == (string)item[PlanEditor.ExcludeIp],
            PlanEditor.NegativeWords == (string)item[PlanEditor.NegativeWords],
            PlanEditor.NegativeWordsCount == (string)item[PlanEditor.NegativeWordsCount],
            PlanEditor.ExactNegativeWords == (string)item[PlanEditor.ExactNegativeWords],
            PlanEditor.ExactNegativeWordsCount == (string)item[PlanEditor.ExactNegativeWordsCount],
            PlanEditor.Schedule == (string)item[PlanEditor.Schedule],
            PlanEditor.ShowProb == (string)item[PlanEditor.ShowProb],
            PlanEditor.Device == (string)item[PlanEditor.Device],

            PlanEditor.PriceRatio == (string)item[PlanEditor.PriceRatio],
            PlanEditor.Pause == (string)item[PlanEditor.Pause],
            PlanEditor.RepeatTag == (string)item[PlanEditor.RepeatTag],
            PlanEditor.Repeat == (string)item[PlanEditor.Repeat],
                PlanEditor.Tag == (int)ETagType.Add,
                PlanEditor.Status == BTag.GetEffectStatus(EMaterialType.Plan),

             PlanEditor.BidPrefer == (string)item[PlanEditor.BidPrefer],
             PlanEditor.PcPriceRatio == (string)item[PlanEditor.PcPriceRatio],
             PlanEditor.AdType == (string)item[PlanEditor.AdType]
            };
        }
        /// <summary>
        /// Takes no plan ids: it relabels duplicate names for the whole editor table through
        /// SetRepeat.
        /// </summary>
        public static void UpdateTagRepeat(DBIndex aIndex)
        {
            SetRepeat(aIndex);
        }
        /// <summary>
        /// Runs a select on the editor table; without aWhere, no filter is attached.
        /// </summary>
        public static Prilarix.Data.V3.DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            var aCommand = PlanEditor.Select(aColumns);
            if (aWhere != null)
            {
                aCommand.WhereBuilder = aWhere;
            }
            return aCommand.ExecuteDataReader(aIndex);
        }
        /// <summary>
        /// Executes an update on the editor table. Parameters and filter are attached only when
        /// they are non-null, and the affected-row count is discarded.
        /// </summary>
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            var aCommand = PlanEditor.Update();
            if (aParameters != null)
            {
                aCommand.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                aCommand.WhereBuilder = aWhere;
            }
            aCommand.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds the same update as Update and returns it unexecuted for the caller to run.
        /// </summary>
        public static Command UpdateCommand( WhereBuilder aWhere, params Parameters[] aParameters)
        {
            var aCommand = PlanEditor.Update();
            if (aParameters != null)
            {
                aCommand.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                aCommand.WhereBuilder = aWhere;
            }
            return aCommand;
        }
        /// <summary>
        /// Reads the old plan's editor row and turns it into insert parameters under aNewId, so the
        /// copy is tagged Add and its region target is resolved again. Nothing is inserted here.
        /// First throws if no row matches aOldPlanId.
        /// </summary>
        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, long aNewId)
        {
            return BPlanEditor.GetInsertParameter(BPlanEditor.Selecte(aIndex, null,
                PlanEditor.PlanId == aOldPlanId).Read().ToArray().First(), aNewId,aIndex);
        }
        /// <summary>
        /// Builds the insert values for an imported or copied plan. Listed columns are copied from
        /// aItem except those on the add-ignore list. After that, the region, negative words, name,
        /// repeat status, tag, id, local status and effect status are appended from the arguments.
        /// </summary>
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, string newName, long aId, List<SqlColumn> aColumns,
          NegativeWordModel negativeWord, ImportSelectResult aResult, string accRegions, string aLocal="")
        {
            ParameterArray aArray = new ParameterArray();
            foreach (SqlColumn aColumn in aColumns)
            {
                if (AccountImportHelper.AddPlanIgnoreColumns.Contains(aColumn.Column.Name))
                {
                    continue;
                }

                // Negative budgets are clamped, so -5 becomes 0. Text that cannot be parsed
                // converts to the fallback 0, which is not below 0, so it is kept as it is.
                object aValue = aItem[aColumn].Value;
                if (aColumn.Name.Equals(PlanEditor.Budget.Name) && MyConvert.ToDouble(aValue, 0) < 0)
                {
                    aValue = 0;
                }
                BTag.AddPara(aColumn.Column, aValue, ref aArray);
            }
            //必须使用外部返回值
            int aRegionType = (int)aItem[PlanEditor.RegionType];
            var aRegionTarget = aItem[PlanEditor.RegionTarget].ToString();
            aArray.Add(PlanEditor.RegionType, aRegionType);

            // FullCountry forces the target to the nationwide text, and CustomArea takes the
            // account-level regions passed in. Any other region type keeps the row's own target.
            if (aRegionType == (int)CCustomRegionType.FullCountry)
            {
                aRegionTarget = "全国";
            }
            if (aRegionType == (int)CCustomRegionType.CustomArea)
            {
                aRegionTarget = accRegions;
            }
            aArray.Add(PlanEditor.RegionTarget, aRegionTarget);
            //必须使用外部返回值
            if (aResult.Setting.NoWord1Opt == Prilarix.Editor.SogouSEM.Model.Import.NoWordOperat.Ignore)
            {
                aArray.Add(PlanEditor.NegativeWords, negativeWord.NegativeWords);
                aArray.Add(PlanEditor.NegativeWordsCount, negativeWord.NegativeWordsCount);
                aArray.Add(PlanEditor.ExactNegativeWords, negativeWord.ExactNegativeWords);
                aArray.Add(PlanEditor.ExactNegativeWordsCount, negativeWord.ExactNegativeWordsCount);
            }
            else
            {
                aArray.Add(PlanEditor.NegativeWords, aItem[PlanEditor.NegativeWords].ToString());
                aArray.Add(PlanEditor.NegativeWordsCount, aItem[PlanEditor.NegativeWordsCount].Value);
                aArray.Add(PlanEditor.ExactNegativeWords, aItem[PlanEditor.ExactNegativeWords].ToString());
                aArray.Add(PlanEditor.ExactNegativeWordsCount, aItem[PlanEditor.ExactNegativeWordsCount].Value);
            }
            //必须使用外部返回值
            aArray.Add(PlanEditor.PlanName, newName);
            // The repeat status is derived from the new name, so a renamed copy is checked under
            // its new name.
            aArray.Add(PlanEditor.Repeat, BTag.GetRepeatStatus(newName));
            aArray.Add(PlanEditor.Tag, (int)ETagType.Add);//标记
            aArray.Add(PlanEditor.PlanId, aId);
            aArray.Add(PlanEditor.LocalStatus, aLocal);
            aArray.Add(PlanEditor.Status, BTag.GetEffectStatus(EMaterialType.Plan));
            return aArray;
        }
        /// <summary>
        /// Appends to _Array only the plan columns whose imported value
        /// CsvImportHelper.CheckParameter accepts against the existing row, so only those columns
        /// are written. Columns on the update-ignore list are skipped. The region and negative-word
        /// fields are then compared the same way, separately.
        /// </summary>
        public static void GetImportUpdateParamete(ParameterArray _Array, DataReaderItem value, DataReaderItem isExist, NegativeWordModel aNegativeModel, string accRegions = null)
        {
            foreach (SqlColumn aColumn in BPlan.mAllSource)
            {
                if (AccountImportHelper.UpdatePlanIgnoreColumns.Contains(aColumn.Name))
                {
                    continue;
                }
                object aValue = value[aColumn];
                object oldValue = isExist[aColumn];
                var para = CsvImportHelper.CheckParameter(aColumn, aValue, oldValue);
                // A null result from CheckParameter means nothing is added for that column.
                if (para != null) BTag.AddPara(aColumn.Column, para, ref _Array);
            }
            //必须使用外部返回值
            int aRegionType = (int)value[PlanEditor.RegionType];
            string aRegionTarget = value[PlanEditor.RegionTarget].ToString();
            int oldRegionType = (int)isExist[PlanEditor.RegionType];
            string oldRegionTarget = isExist[PlanEditor.RegionTarget].ToString();
            // Compares the new region type with the stored one. When a value comes back, it is
            // written as an int with 0 as the fallback.
            var oldvalue = CsvImportHelper.CheckParameter(PlanEditor.RegionType, aRegionType, oldRegionType);
            if (oldvalue != null)
            {
                _Array.Add(PlanEditor.RegionType, MyConvert.ToInt(oldvalue, 0));
            }
            // Uses the same region-target rules as GetCopyAddParameter, but here the resolved
            // target is compared with the stored target before it is added. With CustomArea and
            // the default null accRegions, the target compared is null.
            if (MyConvert.ToInt(aRegionType, -1) == (int)CCustomRegionType.FullCountry)
            {
                aRegionTarget = "全国";
            }
            if (MyConvert.ToInt(aRegionType, -1) == (int)CCustomRegionType.CustomArea)
            {
                aRegionTarget = accRegions;
            }
            var value2 = CsvImportHelper.CheckParameter(PlanEditor.RegionTarget, aRegionTarget, oldRegionTarget);
            if (value2 != null)
            {
                _Array.Add(PlanEditor.RegionTarget, value2.ToString());
            }
            //必须使用外部返回值
            if (aNegativeModel != null)
            {
                //必须使用外部返回值
                string aNegativeWord = isExist[PlanEditor.NegativeWords].ToString();
                string aNegativeWordCount = (string)isExist[PlanEditor.NegativeWordsCount];
                string aExactNegativeWord = isExist[PlanEditor.ExactNegativeWords].ToString();
                string aExactNegativeWordCount = (string)isExist[PlanEditor.ExactNegativeWordsCount];
                var value1 = CsvImportHelper.CheckParameter(PlanEditor.NegativeWords, aNegativeModel.NegativeWords, aNegativeWord);
                if (value1 != null)
                {
                    _Array.Add(PlanEditor.NegativeWords, aNegativeModel.NegativeWords);
                }
                var value3 = CsvImportHelper.CheckParameter(PlanEditor.NegativeWords, aNegativeModel.NegativeWordsCount, aNegativeWordCount);
                if (value3 != null)
                {
                    _Array.Add(PlanEditor.NegativeWordsCount, aNegativeModel.NegativeWordsCount);
                }
                var value4 = CsvImportHelper.CheckParameter(PlanEditor.NegativeWords, aNegativeModel.ExactNegativeWords, aExactNegativeWord);
                if (value4 != null)
                {
                    _Array.Add(PlanEditor.ExactNegativeWords, aNegativeModel.ExactNegativeWords);
                }
                var value5 = CsvImportHelper.CheckParameter(PlanEditor.NegativeWords, aNegativeModel.ExactNegativeWordsCount, aExactNegativeWordCount);
                if (value5 != null)
                {
                    _Array.Add(PlanEditor.ExactNegativeWordsCount, aNegativeModel.ExactNegativeWordsCount);
                }
            }
        }
        /// <summary>
        /// 处理计划重名
        /// </summary>
        /// <param name="aIndex"></param>
        public static void SetRepeat(DBIndex aIndex)
        {
            // Marks a row as duplicate-named when its Tag is not 2, its Repeat is not 0, and its
            // Repeat is not among the plan names that occur exactly once in T_Plan.
            Operation.ExecuteNonQuery(aIndex, "update T_Plan_Editor set  " + PlanEditor.RepeatTag + " ='重名' where " + PlanEditor.Tag + "!=2 and " + PlanEditor.Repeat + "!=0 and " + PlanEditor.Repeat + " not in (select PlanName from T_Plan group by PlanName Having COUNT(PlanName)=1)");
            // Marks a row normal when its Tag is 2, its Repeat is 0, or its Repeat is one of those
            // once-only names. For rows whose Tag and Repeat are not null, this is the exact
            // complement of the first statement, so each such row gets one label.
            Operation.ExecuteNonQuery(aIndex, "update T_Plan_Editor set  " + PlanEditor.RepeatTag + " ='正常' where (" + PlanEditor.Tag + " = 2 or (" + PlanEditor.Repeat + "=0 or " + PlanEditor.Repeat + " in (select PlanName from T_Plan group by PlanName Having COUNT(PlanName)=1)))");
        }

        #region Tag
        /// <summary>
        /// Returns the Tag insert for plan aId unexecuted. Its values come from GetParameter.
        /// </summary>
        public static Command InsertTagCommand(long aId, ETagType aType, string aLocalStatus = null, int aRepeatStatus = 0)
        {
            return Tag.Insert(GetParameter(aId, aType, aLocalStatus, aRepeatStatus));
        }
        /// <summary>
        /// Unlike GetEditorTagParameter, this also sets GroupID to 0 and PlanID to the plan's own
        /// id. LocalStatus defaults to null here, not to the empty string.
        /// </summary>
        public static Parameter[] GetParameter(long aId, ETagType aType, string aLocalStatus = null, int aRepeat = 0)
        {
            return new Parameter[]{
            Tag.Id == aId,
            Tag.DataTypes == (int)Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan,
            Tag.Tags == (int)aType,
            Tag.LocalStatus == aLocalStatus,
            Tag.RepeatStatus == aRepeat,
            Tag.GroupID == 0,
            Tag.PlanID == aId
            };
        }
        #endregion
    }
}
