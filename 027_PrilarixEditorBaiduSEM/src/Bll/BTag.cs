using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// Static helpers of the Baidu SEM editor for the Tag table (one row per material id and
    /// material type: its change tag, local status and repeat tag), the batched running of
    /// commands with progress reports, the conversion of edited values by column type, and the
    /// repeat tags (a hash of a name or text) the editor tables store to find duplicates.
    /// Written from its callers, in the form of the Sogou editor's BTag, on the same Sem tables.
    /// </summary>
    public class BTag
    {
        /// <summary> The Tag value of a newly added row. </summary>
        public const int EAdd = (int)ETagType.Add;

        /// <summary>
        /// The tag a deleted keyword row is written back with (BKeyword's delete): the Delete tag, as
        /// BKeyword.Dedupe's delete writes into the Tag table at the same step.
        /// </summary>
        public static ETagType GetTag(long aTag, KeywordTag aWay) => ETagType.Delete;

        #region 插入
        /// <summary>
        /// 插入数据
        /// </summary>
        public static int InsertTag(DBIndex aIndex, long aId, long aGorupId, long aPlanId,
            ETagType aType, ELocalMateriayType aDataType, string aLocalStatus = null, string aRepeatStatus = null)
        {
            return Sem.Tag.Insert(GetParameter(aId, aGorupId, aPlanId, aType, aDataType, aLocalStatus, aRepeatStatus)).ExecuteNonQuery(aIndex);
        }

        public static int InsertTag(DBIndex aIndex, List<Parameters> aParameters)
        {
            return Sem.Tag.Insert(aParameters.ToArray()).ExecuteNonQuery(aIndex);
        }

        public static int InsertTag(DBIndex aIndex, Parameter[] aParameter)
        {
            return Sem.Tag.Insert(aParameter).ExecuteNonQuery(aIndex);
        }

        public static int InsertTag(DBIndex aIndex, Parameters[] aParameters)
        {
            return Sem.Tag.Insert(aParameters).ExecuteNonQuery(aIndex);
        }

        public static Command InsertTagCommand(long aId, long aGorupId, long aPlanId,
            ETagType aType, ELocalMateriayType aDataType, string aLocalStatus = null, string aRepeatStatus = null)
        {
            return Sem.Tag.Insert(GetParameter(aId, aGorupId, aPlanId, aType, aDataType, aLocalStatus, aRepeatStatus));
        }

        /// <summary>
        /// The tag row of a keyword as it stands in the editor (its id, group, plan, tag, local
        /// status and repeat tag), inserted or replaced.
        /// </summary>
        public static Command InsertCommand(DataReaderItem aItem, ELocalMateriayType aDataType)
        {
            return TagCommand(GetParameter((long)aItem[Sem.KeywordEditor.KeywordId], (long)aItem[Sem.KeywordList.GroupId],
                (long)aItem[Sem.KeywordList.PlanId], (ETagType)(int)aItem[Sem.KeywordEditor.Tag], aDataType,
                (string)aItem[Sem.KeywordEditor.LocalStatus], (string)aItem[Sem.KeywordEditor.RepeatTag]));
        }

        /// <summary>
        /// The local material type of a QuaveNor.EMaterialType value given as int.
        /// </summary>
        public static ELocalMateriayType CreateMateriayType(int aMaterialType)
        {
            switch ((QuaveNor.EMaterialType)aMaterialType)
            {
                case QuaveNor.EMaterialType.Account:
                    return ELocalMateriayType.Account;
                case QuaveNor.EMaterialType.Plan:
                    return ELocalMateriayType.Plan;
                case QuaveNor.EMaterialType.Group:
                    return ELocalMateriayType.Group;
                case QuaveNor.EMaterialType.Idea:
                    return ELocalMateriayType.Idea;
                case QuaveNor.EMaterialType.Keyword:
                    return ELocalMateriayType.Keyword;
                case QuaveNor.EMaterialType.IndustryUrl:
                    return ELocalMateriayType.IndustryUrl;
                case QuaveNor.EMaterialType.Ocpc:
                case QuaveNor.EMaterialType.oCPC:
                    return ELocalMateriayType.oCPC;
                default:
                    return ELocalMateriayType.NONE;
            }
        }
        #endregion

        #region 更新
        public static int DeleteTag(DBIndex aIndex, List<long> aId, ELocalMateriayType aDataType, bool aJoin = true, WhereBuilder aBuilder = null)
        {
            return DeleteTagCommand(aId, aDataType, aJoin, aBuilder).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Deletes the tag rows of the ids of one material type; aBuilder narrows the filter
        /// (aJoin) or is ORed onto it.
        /// </summary>
        public static Command DeleteTagCommand(List<long> aId, ELocalMateriayType aDataType, bool aJoin = true, WhereBuilder aBuilder = null)
        {
            Command command = Sem.Tag.Delete();
            command.WhereBuilder = Sem.Tag.Id == aId.ToArray();
            command.WhereBuilder.And(Sem.Tag.DataTypes == (int)aDataType);
            if (aBuilder != null)
            {
                if (aJoin)
                    command.WhereBuilder.And(aBuilder);
                else
                    command.WhereBuilder.Or(aBuilder);
            }
            return command;
        }

        public static int UpdateTag(DBIndex aIndex, long aId, ELocalMateriayType aDataType,
            int aType, string aLoclStatus, long aRepeat)
        {
            return UpdateTagCommand(aId, aDataType, aType, aLoclStatus, aRepeat).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// The repeat mark on the tag rows of one level under an item (BPlan's restore:
        /// UpdateTag(_Index, LevelTag.Plan, planId, LevelTag.Unit, PlanRepeat.RestoreDel)), as
        /// UpdateRepeat writes it.
        /// </summary>
        public static int UpdateTag(DBIndex aIndex, LevelTag aLevel, long aId, LevelTag aChildLevel, PlanRepeat aRepeat)
        {
            return UpdateRepeat(aIndex, null, (ELocalMateriayType)(int)aChildLevel, (long)aRepeat,
                aLevel == LevelTag.Plan ? Sem.Tag.PlanId == aId : Sem.Tag.GroupId == aId);
        }

        public static Command UpdateTagCommand(long aId, ELocalMateriayType aDataType,
            int aType, string aLoclStatus, long aRepeat)
        {
            WhereBuilder where = Sem.Tag.Id == aId;
            where.And(Sem.Tag.DataTypes == (int)aDataType);
            ParameterArray array = new ParameterArray();
            array.Add(Sem.Tag.Tags, aType);
            array.Add(Sem.Tag.LocalStatus, aLoclStatus);
            array.Add(Sem.Tag.RepeatStatus, aRepeat);
            return Sem.Tag.Update(array, where);
        }

        /// <summary>
        /// 获取参数: the columns of one tag row.
        /// </summary>
        public static Parameter[] GetParameter(long aId, long aGorupId, long aPlanId, ETagType aType,
            ELocalMateriayType aDataType, string aLocalStatus = null, string aRepeat = null)
        {
            return new Parameter[] {
                Sem.Tag.Id == aId,
                Sem.Tag.DataTypes == (int)aDataType,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == aLocalStatus,
                Sem.Tag.RepeatStatus == aRepeat,
                Sem.Tag.GroupID == aGorupId,
                Sem.Tag.PlanID == aPlanId
            };
        }

        /// <summary>
        /// Inserts the tag row, or replaces the one with the same key.
        /// </summary>
        public static Command TagCommand(Parameter[] aParameter)
        {
            return Sem.Tag.InsertOrUpdate(aParameter);
        }
        #endregion

        /// <summary>
        /// 更新repeat: sets RepeatStatus on the tag rows of one material type (all of them when
        /// no id is given).
        /// </summary>
        public static int UpdateRepeat(DBIndex aIndex, List<long> aId, ELocalMateriayType aDataType, long aRepeat = 0L, WhereBuilder aWhere = null)
        {
            Command command = Sem.Tag.Update(Sem.Tag.RepeatStatus == aRepeat);
            command.WhereBuilder = Sem.Tag.DataTypes == (int)aDataType;
            if (aId != null && aId.Count > 0)
                command.WhereBuilder.And(Sem.Tag.Id == aId.ToArray());
            if (aWhere != null)
                command.WhereBuilder.And(aWhere);
            return command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 重新计算重复标记: writes the row's repeat tag (its RepeatTag column) to its tag row in the
        /// account's tables, for the row's id and the ids in aIds (the row's id is added to them);
        /// aWhere narrows the filter (aJoin) or is ORed onto it.
        /// </summary>
        public static int UpdateTagRepeat(long aAccountId, Table aTable, WhereBuilder aWhere, DataReaderItem aItem, List<long> aIds, bool aJoin = true)
        {
            string name = aTable.GetTableName();
            string material = name.EndsWith("Editor") ? name.Substring(0, name.Length - "Editor".Length) : name;
            aIds.Add(MyConvert.ToLong(aItem[aTable[material + "Id"]].Value, 0L));
            ELocalMateriayType type = (ELocalMateriayType)Enum.Parse(typeof(ELocalMateriayType), material, true);
            Command command = Sem.Tag.Update(Sem.Tag.RepeatStatus == MyConvert.ToString(aItem[aTable["RepeatTag"]].Value));
            command.WhereBuilder = Sem.Tag.Id == aIds.ToArray();
            command.WhereBuilder.And(Sem.Tag.DataTypes == (int)type);
            if (aWhere != null)
            {
                if (aJoin)
                    command.WhereBuilder.And(aWhere);
                else
                    command.WhereBuilder.Or(aWhere);
            }
            return command.ExecuteNonQuery(DBKeyHelper.GetTableIndex(0, aAccountId));
        }

        /// <summary>
        /// Queues an update of one row of an editor table, keyed by the table's id column (the
        /// table name less "Editor", plus "Id": KeywordEditor -> KeywordId).
        /// </summary>
        public static void CommandAdd(List<Command> aCommands, Table aTable, ParameterArray aArray, object aId)
        {
            string name = aTable.GetTableName();
            Column key = aTable[(name.EndsWith("Editor") ? name.Substring(0, name.Length - "Editor".Length) : name) + "Id"];
            object id = aId is DataReaderValue value ? value.Value : aId;
            aCommands.Add(aTable.Update(aArray, key == MyConvert.ToLong(id, 0L)));
        }

        #region 值转换
        /// <summary>
        /// Adds the value converted to the column's type (unparsable input becomes 0).
        /// </summary>
        public static void AddPara(Column aColumn, object aValue, ref ParameterArray aArray)
        {
            switch (aColumn.Type)
            {
                case DataType.Int16:
                    aArray.Add(aColumn, (int?)MyConvert.ToShort(aValue, 0), false);
                    break;
                case DataType.Int32:
                    aArray.Add(aColumn, (int?)MyConvert.ToInt(aValue, 0), false);
                    break;
                case DataType.Int64:
                    aArray.Add(aColumn, (long?)MyConvert.ToLong(aValue, 0L), false);
                    break;
                case DataType.Double:
                    aArray.Add(aColumn, (double?)MyConvert.ToDouble(aValue, 0d), false);
                    break;
                case DataType.Float:
                    aArray.Add(aColumn, (double?)MyConvert.ToFloat(aValue, 0f), false);
                    break;
                default:
                    aArray.Add(aColumn, MyConvert.ToString(aValue), false);
                    break;
            }
        }

        /// <summary>
        /// Whether the new value equals the old one after the conversion AddPara uses.
        /// </summary>
        public static bool CheckPara(Column aColumn, object aValue, object aOriValue)
        {
            switch (aColumn.Type)
            {
                case DataType.Int16:
                    return MyConvert.ToShort(aValue, 0) == MyConvert.ToShort(aOriValue, 0);
                case DataType.Int32:
                    return MyConvert.ToInt(aValue, 0) == MyConvert.ToInt(aOriValue, 0);
                case DataType.Int64:
                    return MyConvert.ToLong(aValue, 0L) == MyConvert.ToLong(aOriValue, 0L);
                case DataType.Double:
                    return MyConvert.ToDouble(aValue, 0d) == MyConvert.ToDouble(aOriValue, 0d);
                case DataType.Float:
                    return MyConvert.ToFloat(aValue, 0f) == MyConvert.ToFloat(aOriValue, 0f);
                default:
                    if (aValue != null)
                        return MyConvert.ToString(aValue).Equals(MyConvert.ToString(aOriValue));
                    return aOriValue == null || MyConvert.ToString(aOriValue).Equals(MyConvert.ToString(aValue));
            }
        }

        /// <summary>
        /// The local status (JSON list of column errors) after a column's validation: the
        /// column's earlier error is dropped, and a failing result adds its new one.
        /// </summary>
        public static string ToLocalStatus(ValidResult aValid, string aLocalStatus)
        {
            List<LocalStatusModel> models = MyJson.Deserialize(aLocalStatus, new List<LocalStatusModel>()) ?? new List<LocalStatusModel>();
            if (aValid == null)
                return MyJson.SerializeObject(models);
            models.RemoveAll(item => item.ColumnName == aValid.ColumnName);
            if (aValid.IsError)
                models.Add(new LocalStatusModel() { ColumnName = aValid.ColumnName, ErrorCode = aValid.ErrorCode });
            return MyJson.SerializeObject(models);
        }

        /// <summary>
        /// The comma-separated tag list less the given tags.
        /// </summary>
        public static string TagRemove(string aTags, List<string> aRemove)
        {
            return string.Join(",", (aTags ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(item => !aRemove.Contains(item)));
        }
        #endregion

        /// <summary>
        /// 获取导出where条件: the selected ids of the account, or its search filter.
        /// </summary>
        public static WhereBuilder GetExWhere(long acc, SqlColumn sqlColumn, GetExSelectedModel list)
        {
            SearchIndex dataIndex = new SearchIndex();
            WhereBuilder where = new WhereBuilder();
            if (list != null && list.mIndexs != null)
            {
                dataIndex = list.mIndexs.Find(ty => ty.Index.ID == acc);
            }
            if (list != null && list.GetDic.Count > 0 && !list.IsExceptSelected)
            {
                List<long> ids = null;
                list.GetDic.TryGetValue(acc, out ids);
                where = sqlColumn.Column == (ids ?? new List<long>()).ToArray();
            }
            else if (list != null && list.GetDic.Count > 0 && list.IsExceptSelected)
            {
                List<long> ids = null;
                list.GetDic.TryGetValue(acc, out ids);
                where = sqlColumn.Column == (ids ?? new List<long>()).ToArray();
                where.And(dataIndex.Where);
            }
            else
            {
                where = dataIndex.Where;
            }
            return where;
        }

        #region 批量执行与进度
        /// <summary>
        /// Runs the queued commands once there are aMax or more of them (aMax 0: at once) and
        /// empties the list; false when nothing ran or the run failed (logged under aLogTitle
        /// when one is given).
        /// </summary>
        public static bool ExequteCommand(List<Command> aCommands, DBIndex aIndex, int aMax = 0, string aLogTitle = null)
        {
            try
            {
                if (aCommands.Count >= aMax)
                {
                    Operation.ExecuteNonQuery(aIndex, aCommands.ToArray());
                    aCommands.Clear();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(string.IsNullOrEmpty(aLogTitle) ? "数据操作出现错误！" : aLogTitle, ex);
                return false;
            }
        }

        /// <summary>
        /// Adds the count to the progress once it reaches aMax and resets it; false when the
        /// progress was cancelled, which stops the caller's loop.
        /// </summary>
        public static bool Report(Progress aProgress, object aLock, ref int aCount, int aMax = 10000)
        {
            try
            {
                if (aProgress is null)
                    return true;
                if (aProgress.IsCancel)
                    return false;
                if (aCount >= aMax)
                {
                    lock (aLock)
                    {
                        aProgress.SetValue(aProgress.Value + aCount);
                        aCount = 0;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("数据操作出现错误！", ex);
                return false;
            }
        }

        /// <summary> Shows the text on the progress. </summary>
        public static void ReportMsg(Progress aProgress, string aMessage)
        {
            aProgress?.SetText(aMessage);
        }

        /// <summary>
        /// Reads the rows one by one into the callback until it returns false; true when every
        /// row was read.
        /// </summary>
        public static bool PacketDataReader(DataReader aReader, Func<DataReaderItem, bool> aAction)
        {
            if (aReader == null)
                return true;
            foreach (DataReaderItem item in aReader.Read())
            {
                if (!aAction(item))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the action on the ids in batches of aSize, one batch after the other, and returns
        /// when all have run.
        /// </summary>
        public static void DoWork(List<long> aIds, int aSize, Action<List<long>> aAction)
        {
            for (int i = 0; i < aIds.Count; i += aSize)
            {
                aAction(aIds.Skip(i).Take(aSize).ToList());
            }
        }

        /// <summary>
        /// Batch mode: the run touches more than one plan.
        /// </summary>
        public static bool IsEnableBatch(List<long> aPlanIds)
        {
            return aPlanIds != null && aPlanIds.Distinct().Count() > 1;
        }
        #endregion

        /// <summary>
        /// 获取生效状态: the status a new local material starts with, as in the Sogou editor.
        /// </summary>
        public static int GetEffectStatus(QuaveNor.EMaterialType aType)
        {
            return 1000;
        }

        /// <summary>
        /// 获取否定词: the inherited list for one group or a replace, else the merge of the
        /// original words with the inherited ones, less the removed intersection and the words
        /// deleted for this type.
        /// </summary>
        public static string[] GetNegative(List<string> aOriSource, bool aIsReplace, List<string> aOriIntersect, MNegativeword aModel, int aType, MNegativeWords negativeWors)
        {
            List<string> negative = null;
            if (!negativeWors.IsMulti || aIsReplace)
            {
                negative = aModel.NegativeWords;
            }
            else
            {
                List<string> tmpNegative = aModel.NegativeWords.ToList();
                List<string> aPlanNegative = aOriSource.Union(tmpNegative).Distinct().ToList();
                foreach (var m in aOriIntersect.Except(tmpNegative).ToList())
                {
                    aPlanNegative.Remove(m);
                }
                if (negativeWors.DeleteType.Contains(aType) && negativeWors.DeleteWords.Any())
                {
                    foreach (var m in negativeWors.DeleteWords)
                    {
                        aPlanNegative.Remove(m);
                    }
                }
                negative = aPlanNegative;
            }
            return negative != null ? negative.ToArray() : new string[] { };
        }

        #region 重复标记
        /// <summary>
        /// 获取repeat: the repeat tag of a text (MyMD5.GetRepeatTag; equal texts, equal tags;
        /// an empty text 0). The names below are the forms the callers use for the same tag.
        /// </summary>
        public static long GetRepeat(string e)
        {
            return MyMD5.GetRepeatTag(e);
        }

        public static long GetRepeatHash(string e) => GetRepeat(e);
        public static long GetHashCode(string e) => GetRepeat(e);
        public static long CalculateHash(string e) => GetRepeat(e);
        public static long GetTagKey(string e) => GetRepeat(e);
        public static long GetSimpleHashPid(string e) => GetRepeat(e);
        public static long GetRepeatId(string e) => GetRepeat(e);
        public static long GetNameHash(string e) => GetRepeat(e);
        public static long GetTagID(string e) => GetRepeat(e);
        public static long GetNameTag(string e) => GetRepeat(e);
        public static long GetMaterialID(string e) => GetRepeat(e);
        public static long GetMD5Value(string e) => GetRepeat(e);
        public static long GetMD5(string e) => GetRepeat(e);
        public static long? RepeatTagOf(string e) => GetRepeat(e);
        public static long GetRepert(string e) => GetRepeat(e);
        public static long MergeWeek(string e) => GetRepeat(e);
        public static long GetTagByName(string e) => GetRepeat(e);
        public static long GetRepeatType(string e) => GetRepeat(e);
        public static long GetRepeatKey(string e) => GetRepeat(e);
        public static long GetKeyRepeat(string e) => GetRepeat(e);
        public static long GetGroupNameNewRepeat(string e) => GetRepeat(e);
        public static long CountCharCount(string e) => GetRepeat(e);

        /// <summary> The repeat tag of a group name, in the string form the Repeat column takes. </summary>
        public static string CalGroupColumn(string e) => GetRepeat(e).ToString();

        /// <summary> The repeat tag of a group name folded to an int (the low 32 bits). </summary>
        public static int GetGroupRepeatTag(string e) => unchecked((int)GetRepeat(e));
        #endregion
    }
}
