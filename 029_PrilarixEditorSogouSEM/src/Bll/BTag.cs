using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// Static helpers for Tag rows, each keyed by Id together with DataTypes, so one id can carry
    /// separate tags per material type.
    /// </summary>
    public partial class BTag
    {
        #region 插入创意数据
        /// <summary>
        /// 插入数据 level2
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aId"></param>
        /// <param name="aGorupId"></param>
        /// <param name="aPlanId"></param>
        /// <param name="aType"></param>
        /// <param name="aDataType"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="aRepeatStatus"></param>
        /// <returns></returns>
        public static int InsertTag(DBIndex aIndex, long aId, long aGorupId, long aPlanId,
            ETagType aType, ELocalMateriayType aDataType, string aLocalStatus = null, string aRepeatStatus = null)
        {
            return Sem.Tag.Insert(GetParameter(aId, aGorupId, aPlanId, aType, aDataType, aLocalStatus, aRepeatStatus)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 按推广组和推广计划查询
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="_groupid"></param>
        /// <param name="_planid"></param>
        /// <returns></returns>
        public static DataReader Select(DBIndex aIndex, List<long> _groupid, List<long> _planid)
        {
            // Both id lists become IN filters joined by AND, so a row must match one group and one
            // plan from the lists.
            WhereBuilder where = new WhereBuilder();
            Command command = Sem.Tag.Select();
            where.And(Sem.Tag.GroupID == _groupid.ToArray());
            where.And(Sem.Tag.PlanID == _planid.ToArray());
            command.WhereBuilder = where;
            return command.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// 计算关键词个数
        /// </summary>
        /// <param name="_Index"></param>
        /// <param name="materialId"></param>
        /// <returns></returns>
        public static int SelectByGroupId(DBIndex _Index, long materialId)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start(); //  开始监视代码运行时间

            // Counts only DataTypes = 1 rows in the group, and materialId is a long, so only
            // digits reach the SQL text.
            string _sql = string.Format("select count(id) as Total from Tag where GroupID = {0}  and  DataTypes=1", materialId);
            object o = Operation.ExecuteScalar(_Index, _sql);

            stopwatch.Stop(); //  停止监视
            // The timing goes to the console only, not to the log.
            Console.WriteLine(string.Format("id:{0};计算时间关键词对应创意数个数：{1}毫秒;", materialId, stopwatch.ElapsedMilliseconds));
            // A null or unreadable scalar becomes 0, so an empty group reports 0 rather than
            // failing.
            return MyConvert.ToInt(o, 0);
        }


        /// <summary>
        /// 插入数据 level2
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aParameters"></param>
        /// <returns></returns>
        public static int InsertTag(DBIndex aIndex, List<Parameters> aParameters)
        {
            // Each Parameters entry is one row, so a single command inserts the whole list.
            return Sem.Tag.Insert(aParameters.ToArray()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 插入数据 
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aParameter"></param>
        /// <returns></returns>
        public static int InsertTag(DBIndex aIndex, Parameter[] aParameter)
        {
            return Sem.Tag.Insert(aParameter).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 插入数据 level2
        /// </summary>
        /// <param name="aId"></param>
        /// <param name="aGorupId"></param>
        /// <param name="aPlanId"></param>
        /// <param name="aType"></param>
        /// <param name="aDataType"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="aRepeatStatus"></param>
        /// <returns></returns>
        public static Command InsertTagCommand(long aId, long aGorupId, long aPlanId,
            ETagType aType, ELocalMateriayType aDataType, string aLocalStatus = null, string aRepeatStatus = null)
        {
            return Sem.Tag.Insert(GetParameter(aId, aGorupId, aPlanId, aType, aDataType, aLocalStatus, aRepeatStatus));
        }

        #endregion
        #region 更新
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        public static int DeleteTag(DBIndex aIndex, List<long> aId, ELocalMateriayType aDataType, bool aJoin = true, WhereBuilder aBuilder = null)
        {
            Command command = Sem.Tag.Delete();
            // Deletion is limited to the given ids and, on the next line, to one material type, so
            // rows of other types with the same id stay.
            command.WhereBuilder = Sem.Tag.Id == aId.ToArray();
            command.WhereBuilder.And(Sem.Tag.DataTypes == (int)aDataType);

            if (aBuilder != null)
            {
                // With aJoin false the extra filter is ORed onto the whole id and type condition,
                // so rows matching aBuilder alone are deleted as well.
                if (aJoin)
                    command.WhereBuilder.And(aBuilder);
                else
                    command.WhereBuilder.Or(aBuilder);
            }
            return command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds the same filter as DeleteTag without executing it, for batching through
        /// ExequteCommand.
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

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aId"></param>
        /// <param name="aDataType"></param>
        /// <param name="aType"></param>
        /// <param name="aLoclStatus"></param>
        /// <param name="aRepeat"></param>
        /// <returns></returns>
        public static int UpdateTag(DBIndex aIndex, long aId, ELocalMateriayType aDataType,
            int aType, string aLoclStatus, long aRepeat)
        {
            // Id plus DataTypes picks one row; Tags, LocalStatus and RepeatStatus are all
            // overwritten, including LocalStatus when it is null.
            WhereBuilder where = Sem.Tag.Id == aId;
            where.And(Sem.Tag.DataTypes == (int)aDataType);
            ParameterArray array = new ParameterArray();
            array.Add(Sem.Tag.Tags, aType);
            array.Add(Sem.Tag.LocalStatus, aLoclStatus);
            array.Add(Sem.Tag.RepeatStatus, aRepeat);
            return Sem.Tag.Update(array, where).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Same update as UpdateTag, returned unexecuted for batching.
        /// </summary>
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
        /// 获取参数
        /// </summary>
        /// <param name="aId"></param>
        /// <param name="aGorupId"></param>
        /// <param name="aPlanId"></param>
        /// <param name="aType"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="aRepeat"></param>
        /// <returns></returns>
        /// <summary> The same with the local status given as its number (029 BKeyword.Dedupe's ELocalStatus). </summary>
        public static Parameter[] GetParameter(long aId, long aGorupId, long aPlanId, ETagType aType,
            ELocalMateriayType aDataType, short aLocalStatus, string aRepeat = null)
            => GetParameter(aId, aGorupId, aPlanId, aType, aDataType, aLocalStatus.ToString(), aRepeat);

        public static Parameter[] GetParameter(long aId, long aGorupId, long aPlanId, ETagType aType,
            ELocalMateriayType aDataType, string aLocalStatus = null, string aRepeat = null)
        {
            // Column order here is the order the insert receives; GroupID and PlanID are stored so
            // Select can filter tags by group and plan.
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
        #endregion
        /// <summary>
        /// 更新repeat
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aId"></param>
        /// <param name="aDataType"></param>
        /// <param name="aRepeat"></param>
        /// <param name="aWhere"></param>
        /// <returns></returns>
        public static int UpdateRepeat(DBIndex aIndex, List<long> aId, ELocalMateriayType aDataType, long aRepeat, WhereBuilder aWhere = null)
        {
            // DataTypes is always in the filter; with a null or empty id list every row of that
            // type, narrowed only by aWhere, gets the new RepeatStatus.
            Command command = Sem.Tag.Update(Sem.Tag.RepeatStatus == aRepeat);
            command.WhereBuilder = Sem.Tag.DataTypes == (int)aDataType;
            if (aId != null && aId.Count > 0)
                command.WhereBuilder.And(Sem.Tag.Id == aId.ToArray());
            if (aWhere != null)
                command.WhereBuilder.And(aWhere);
            return command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aArray"></param>
        public static void AddPara(Column aColumn, object aValue, ref ParameterArray aArray)
        {
            // Values are converted to the column's type, so unparsable input is stored as 0 or as
            // the string form instead of throwing.
            switch (aColumn.Type)
            {
                case DataType.DBShort:
                    aArray.Add(aColumn, (int?)MyConvert.ToShort(aValue, 0), false);
                    break;
                case DataType.DBInt:
                    aArray.Add(aColumn, (int?)MyConvert.ToInt(aValue, 0), false);
                    break;
                case DataType.DBLong:
                    aArray.Add(aColumn, (long?)MyConvert.ToLong(aValue, 0L), false);
                    break;
                case DataType.DBString:
                    aArray.Add(aColumn, MyConvert.ToString(aValue), false);
                    break;
                case DataType.DBDouble:
                    aArray.Add(aColumn, (double?)MyConvert.ToDouble(aValue, 0d), false);
                    break;
                case DataType.DBDecimal:
                    aArray.Add(aColumn, (object)MyConvert.ToDecimal(aValue, 0L), false);
                    break;
                case DataType.DBSingle:
                    // A single-precision column is passed as double, for example 1.5f is added as
                    // 1.5.
                    aArray.Add(aColumn, (double?)MyConvert.ToFloat(aValue, 0f), false);
                    break;
                default:
                    aArray.Add(aColumn, MyConvert.ToString(aValue), false);
                    break;
            }
        }

        /// <summary>
        /// Compares after the same conversion AddPara uses, so "5" and 5 count as equal on an int
        /// column, and unparsable values equal 0.
        /// </summary>
        public static bool CheckPara(Column aColumn, object aValue, object aOriValue)
        {
            switch (aColumn.Type)
            {
                case DataType.DBShort:
                    return MyConvert.ToShort(aValue, 0) == MyConvert.ToShort(aOriValue, 0);
                case DataType.DBInt:
                    return MyConvert.ToInt(aValue, 0) == MyConvert.ToInt(aOriValue, 0);
                case DataType.DBLong:
                    return MyConvert.ToLong(aValue, 0L) == MyConvert.ToLong(aOriValue, 0L);
                case DataType.DBDouble:
                    return MyConvert.ToDouble(aValue, 0d) == MyConvert.ToDouble(aOriValue, 0d);
                case DataType.DBDecimal:
                    return MyConvert.ToDecimal(aValue, 0L) == MyConvert.ToDecimal(aOriValue, 0L);
                case DataType.DBSingle:
                    return MyConvert.ToFloat(aValue, 0f) == MyConvert.ToFloat(aOriValue, 0f);
                case DataType.DBString:
                default:
                    // For strings, a null new value equals a null original, or one whose string
                    // form matches that of null.
                    if (aValue != null)
                        return MyConvert.ToString(aValue).Equals(MyConvert.ToString(aOriValue));
                    else
                        return aOriValue == null || MyConvert.ToString(aOriValue).Equals(MyConvert.ToString(aValue));
            }
        }

        /// <summary>
        /// The rest of a one-column edit of a row (029 BPlan.WordEdit): the row's updates, its local status (the
        /// column's check merged in), its tag (an untagged row becomes Update) and, when given, its status on
        /// the edited table, its tag row, and the given subcommands.
        /// </summary>
        public static List<Command> ProcessCommand(Column aColumn, long aId, ELocalMateriayType aType, DataReaderItem aRow,
            List<Command> aUpdates, List<Command> aSubcommands, int? aStatus, bool aExMode, Common.ValidResult aValid)
        {
            var table = aColumn.Table;
            var localStatus = Valid.ValidCommon.GetLocalStatus(aValid, MyJson.Deserialize<List<Common.LocalStatusModel>>((string)aRow[table["LocalStatus"]]), aColumn.Name);
            int tag = aRow[table["Tag"]];
            var array = new ParameterArray();
            array.Add(table["LocalStatus"], localStatus);
            array.Add(table["Tag"], tag == (int)ETagType.None ? (int)ETagType.Update : tag);
            if (aStatus != null) array.Add(table["Status"], aStatus.Value);
            var result = new List<Command>(aUpdates) { table.Update(array).Where(table[aType + "Id"] == aId) };
            ProcessExCommand(result, aId, 0, aType, aRow, null, localStatus, aExMode);
            result.AddRange(aSubcommands);
            return result;
        }

        /// <summary>
        /// The tag row of an edited row (029 BPlan.WordEdit's word edits): added to aCommands as Update, with the row's
        /// local status (aLocalStatus, or the row's own) and repeat mark; a negative parent id is stored as 0.
        /// </summary>
        public static void ProcessExCommand(List<Command> aCommands, long aId, long aParentId, ELocalMateriayType aType, DataReaderItem aRow,
            List<SqlColumn> aColumns, string aLocalStatus, bool aExMode)
        {
            string localStatus = aLocalStatus ?? (string)aRow["LocalStatus"];
            string repeat = (string)aRow["RepeatTag"];
            aCommands.Add(TagCommand(GetParameter(aId, Math.Max(aParentId, 0), 0, ETagType.Update, aType, localStatus, repeat)));
        }

        /// <summary> The tag of a row changed here (029 BKeyword.Dedupe): an untagged row becomes Update, a tagged one keeps its tag. </summary>
        public static long TagUpdate(long aTag) => aTag == (long)ETagType.None ? (long)ETagType.Update : aTag;

        /// <summary> The tag of a row copied in as new (029 BKeyword.Dedupe): Add. </summary>
        public static long TagUpdateAdd(long aTag) => (long)ETagType.Add;

        /// <summary>
        /// The tag row of a row changed in place (029 BGroup.WordEdit's word and price edits): marked Update, with the
        /// row's local status, as ProcessExCommand writes it.
        /// </summary>
        public static Command InsertUpdateLocalStatus(DBIndex aIndex, long aId, string aLocalStatus, ELocalMateriayType aType)
            => TagCommand(GetParameter(aId, 0, 0, ETagType.Update, aType, aLocalStatus));

        /// <summary> Whether a row's status value has its paused mark (the low bit, as EGroupStatus.Stop, 201), as StatusHelper's callers read it (029 BKeyword.WordEditParams). </summary>
        public static bool IsPaused(DataReaderValue aValue) => long.TryParse(aValue.ToString(), out long status) && (status & 1) == 1;

        public static Command TagCommand(Parameter[] aParameter)
        {
            // One command that inserts the row or updates it if it exists, so callers need not
            // check first.
            return Sem.Tag.InsertOrUpdate(aParameter);
        }

        /// <summary>
        /// 获取导出where条件
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static WhereBuilder GetExWhere(long acc, SqlColumn sqlColumn, GetExSelectedModel list)
        {
            SearchIndex dataIndex = new SearchIndex();
            WhereBuilder where = new WhereBuilder();
            if (list != null && list.mIndexs != null)
            {
                // If the account has no entry, dataIndex keeps the default SearchIndex.
                dataIndex = list.mIndexs.Find(ty => ty.Index.ID == acc) ?? dataIndex;

            }
            // An account missing from GetDic gets an empty id array, so the filter is an IN over
            // no values.
            if (list != null && list.GetDic.Count > 0 && !list.IsExceptSelected)
            {
                List<long> ids = null;
                list.GetDic.TryGetValue(acc, out ids);
                where = sqlColumn.Column == (ids ?? new List<long>()).ToArray();
            }
            else if (list != null && list.GetDic.Count > 0 && list.IsExceptSelected)
            {
                // Except-selected mode still filters on the selected ids and then adds the
                // account's search filter with AND.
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

        /// <summary>
        /// 插入多个插入命令
        /// </summary>
        /// <param name="aCommands"></param>
        /// <param name="aIndex"></param>
        /// <param name="aMax"></param>
        /// <returns></returns>
        public static bool ExequteCommand(List<Command> aCommands, DBIndex aIndex, int aMax = 10000)
        {
            try
            {
                // Below aMax the commands are left in the list and false is returned; the caller
                // must flush the rest itself.
                if (aCommands.Count >= aMax)
                {
                    Operation.ExecuteNonQuery(aIndex, aCommands.ToArray());
                    // The list is cleared only after a successful run; on error the commands stay
                    // and the error is logged, not rethrown.
                    aCommands.Clear();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                SProgram.log4.Error("数据操作出现错误！", ex);
                return false;
            }
        }

        /// <summary>
        /// 累计达到上限时更新进度
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aLock"></param>
        /// <param name="aCount"></param>
        /// <param name="aMax"></param>
        /// <returns></returns>
        public static bool Report(Progress aProgress, object aLock, ref int aCount, int aMax = 10000)
        {
            try
            {
                // No progress object means nothing to report, so work goes on.
                if (aProgress is null)
                {
                    return true;
                }

                // Returning false here is how a cancel reaches the calling loop.
                if (aProgress.IsCancel)
                    return false;
                if (aCount >= aMax)
                {
                    // Read, add and set happen under the lock so parallel workers do not lose each
                    // other's counts; for example a value of 20000 plus a count of 10000 becomes
                    // 30000.
                    lock (aLock)
                    {
                        int aValue = MyConvert.ToInt(aProgress.Value, 0);
                        aValue += aCount;
                        aProgress.SetValue(aValue);
                        // The count is reset only once it has been added, so counts below aMax
                        // carry over to the next call.
                        aCount = 0;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                SProgram.log4.Error("数据操作出现错误！", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取生效状态
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        public static int GetEffectStatus(QuaveNor.EMaterialType aType)
        {
            int[] effect = null;
            if (effect == null || effect.Length == 0)
            {
                // Every material type gets 1000 here.
                switch (aType)
                {
                    case QuaveNor.EMaterialType.Creative:
                        return 1000;
                    case QuaveNor.EMaterialType.Keyword:
                        return 1000;
                    case QuaveNor.EMaterialType.Sitelink:
                        return 1000;
                    default:
                        return 1000;
                }
            }
            else
                return effect.First<int>();
        }



        /// <summary>
        /// 获取否定词
        /// </summary>
        /// <param name="aOriSource">原始父组否定词</param>
        /// <param name="aOriIntersect">原始交集否定词</param>
        /// <param name="aModel">继承否定词列表</param>
        /// <param name="aType">1创意 2关键词 5 附加创意 6附加关键词 3附加创意否定词 4附加关键词否定词</param>
        /// <param name="negativeWors">其它附加信息值</param>
        /// <returns></returns>
        public static string[] GetNegative(List<string> aOriSource, bool aIsReplace, List<string> aOriIntersect, MNegativeword aModel, int aType, MNegativeWords negativeWors)
        {
            List<string> negative = null;
            // For a single group or a replace, the inherited list is returned as it is, with no
            // merge.
            if (!negativeWors.IsMulti || aIsReplace)//非多个推广组|覆盖
            {
                negative = aModel.words;
            }
            else
            {
                // A copy, so the merge steps below never change aModel.words.
                List<string> tmpNegative = aModel.words.ToArray().ToList();

                //对现有的所有否定词去重
                List<string> aPlanNegative = aOriSource.Union(tmpNegative).Distinct().ToList(); //1. 合并list 2. 对合并去重
                //移除继承的否定词交集部分
                List<string> tmpRemove = aOriIntersect.Except(tmpNegative).ToList();
                if (tmpRemove != null && tmpRemove.Any())
                {
                    foreach (var m in tmpRemove)
                    {
                        // List.Remove drops only the first match, which is enough because Distinct
                        // left no duplicates.
                        aPlanNegative.Remove(m);
                    }
                }
                //移除选中父一级删除的类型
                if (negativeWors.DeleteType.Contains(aType) && negativeWors.DeleteWords.Any())
                {
                    foreach (var m in negativeWors.DeleteWords)
                    {
                        if (aPlanNegative.Contains(m))
                            aPlanNegative.Remove(m);
                    }
                }

                negative = aPlanNegative;
            }

            if (negative != null)
            {
                return negative.ToArray();
            }

            // Only a null inherited list in the non-merge branch leads here, giving an empty array
            // rather than null.
            return new string[] { };
        }

        /// <summary>
        /// 获取repeat
        /// </summary>
        /// <param name="e"></param>
        internal static long GetRepeat(string e)
        {
            // The repeat tag for a string is a hash, so equal strings give equal tags.
            return MyMD5.GetRepeatTag(e);
        }

        /// <summary>
        /// The repeat tag of a name under the name the import callers use (the same as GetRepeat).
        /// </summary>
        public static long RepeatTagOf(string e) => GetRepeat(e);

        /// <summary>
        /// The item form BCrownCommonKey.TransferProperty builds (new BTag { ItemId, ItemType, TagType, IsDirectChange }):
        /// ExecuteTagChange queues the change of the item's tag row to TagType, as UpdateTagCommand keyed
        /// by Id and DataTypes, leaving its local status and repeat status as they are.
        /// </summary>
        public long ItemId { get; set; }
        public ELocalMateriayType ItemType { get; set; }
        public ETagType TagType { get; set; }
        public bool IsDirectChange { get; set; }

        public void ExecuteTagChange(List<Command> aCommands)
        {
            WhereBuilder where = Sem.Tag.Id == ItemId;
            where.And(Sem.Tag.DataTypes == (int)ItemType);
            ParameterArray array = new ParameterArray();
            array.Add(Sem.Tag.Tags, (int)TagType);
            aCommands.Add(Sem.Tag.Update(array, where));
        }
        public static long te21(string e) => GetRepeat(e);
    
        /// <summary>
        /// The repeat tag of a plan, group or keyword name under the names its callers use (the
        /// imports, BBatchWorkData, BatchCheckParent): all the same tag as GetRepeat, the key that
        /// the editor tables' Repeat column holds.
        /// </summary>
        public static long GetTagID(string e) => GetRepeat(e);
        public static long GetTagId(string e) => GetRepeat(e);
        public static long GetTargetId(string e) => GetRepeat(e);
        public static long GetRepeatHash(string e) => GetRepeat(e);
        public static long GetStringCrc32(string e) => GetRepeat(e);
        public static long GetStringHash(string e) => GetRepeat(e);
        public static long GetKeywordRepeat(string e) => GetRepeat(e);
        public static long GetTag(string e) => GetRepeat(e);
        public static long GetKey(string e) => GetRepeat(e);
        public static long AddGetLongId(string e) => GetRepeat(e);
        public static long EscapeName(string e) => GetRepeat(e);
        public static long GetRepeatStatus(string e) => GetRepeat(e);
}
}
