/*
 * Builds and runs SQL commands that keep the editor table SEMSeniorIndustrySeniorEditor and its
 * tag rows in step with IdeaList and the source table SEMSeniorIndustrySenior. Editor rows enter
 * in one of two ways: the INSERT ... SELECT from SelectIdeasWithEditor copies joined source rows
 * with EditorTag 0, and BuildIdeaParameters turns a reader row into an insert with EditorTag 1.
 * CreateUpdateFromReaderCommand later overwrites an editor row from source values and resets
 * EditorTag to 0, while SetEditorTagByIds sets it to 3. Methods that take a DBIndex run their
 * command against it at once; the rest return a Command or parameter array for the caller to run
 * or batch. The tag builders read IdeaList plan and group columns from their reader row, which the
 * join in SelectIdeaEditors can supply.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace Advertising.IdeaSync
{
    /// <summary>
    /// SEM高级行业创意
    /// </summary>
    internal class IdeaSyncQueries
    {
        #region Private
        /// <summary>
        /// 获取数据插入的指令
        /// </summary>
        /// <param name="aIdeaId"></param>
        /// <param name="aData"></param>
        /// <param name="aStatus">强制修改本地状态</param>
        /// <returns></returns>
        public static Command CreateIdeaInsert(long aIdeaId, DataReaderItem aData, string aStatus = null)
        {
            // Passes no column overrides, so every value comes from the row in aData except
            // IdeaId, EditorTag, State and, when aStatus is non-null, LocalStatus.
            return SEMSeniorIndustrySeniorEditor.Insert(BuildIdeaParameters(aData, aIdeaId, aStatus, null));
        }

        /// <summary>
        /// 添加标签指令
        /// </summary>
        /// <param name="aIdeaId"></param>
        /// <param name="aData"></param>
        /// <param name="aTagType"></param>
        /// <param name="aStatus"></param>
        /// <returns></returns>
        public static Command CreateTagInsertFromReader(long aIdeaId, DataReaderItem aData, ETagType aTagType, string aStatus = null)
        {
            // Plan and group ids are read from the IdeaList columns and cast to long, so aData
            // must come from a query joined with IdeaList that returns them as numbers.
            // RepeatStatus is fixed at 0, and a null aStatus is passed through as LocalStatus
            // instead of the builder's empty-string default.
            return Tag.Insert(BuildTagParameters(aIdeaId, (long)aData[IdeaList.PlanId], (long)aData[IdeaList.GroupId],
                aTagType, aStatus, 0L));
        }
        #endregion

        #region 插入
        /// <summary>
        /// 插入单条数据
        /// </summary>
        /// <param name="aDBI"></param>
        /// <param name="aData"></param>
        /// <param name="aIdeaId"></param>
        /// <param name="aStatus"></param>
        /// <param name="aValues">替换读取值的列</param>
        /// <returns></returns>
        public static int InsertIdea(DBIndex aDBI, DataReaderItem aData, long aIdeaId, string aStatus,
                                     Dictionary<SqlColumn, object> aValues = null)
        {
            // Runs the insert at once and returns the count reported by ExecuteNonQuery;
            // CreateIdeaInsertCommand builds the same insert without running it.
            return SEMSeniorIndustrySeniorEditor.Insert(BuildIdeaParameters(aData, aIdeaId, aStatus, aValues))
                                                .ExecuteNonQuery(aDBI);
        }

        /// <summary>
        /// 获取数据插入的指令
        /// </summary>
        /// <param name="aData"></param>
        /// <param name="aIdeaId"></param>
        /// <param name="aStatus"></param>
        /// <param name="aValues">替换读取值的列</param>
        /// <returns></returns>
        public static Command CreateIdeaInsertCommand(DataReaderItem aData, long aIdeaId, string aStatus,
                                                      Dictionary<SqlColumn, object> aValues = null)
        {
            // Same insert as InsertIdea, left unexecuted so the caller picks the DBIndex or groups
            // it with other commands.
            return SEMSeniorIndustrySeniorEditor.Insert(BuildIdeaParameters(aData, aIdeaId, aStatus, aValues));
        }

        /// <summary>
        /// 获取插入的参数
        /// </summary>
        /// <param name="aData"></param>
        /// <param name="aIdeaId"></param>
        /// <param name="aStatus">强制修改本地状态</param>
        /// <param name="aValues">替换读取值的列</param>
        /// <returns></returns>
        public static Parameter[] BuildIdeaParameters(DataReaderItem aData, long aIdeaId, string aStatus = null,
                                                      Dictionary<SqlColumn, object> aValues = null)
        {
            // aValues is keyed by SqlColumn, but the parameters below use Column, so the map is
            // re-keyed to allow lookups. Only the Targeturl and Picimg entries are ever consulted;
            // any other key is ignored.
            Dictionary<Column, object> bValues = null;
            if (aValues != null)
            {
                // ToDictionary throws an ArgumentException if two SqlColumn keys map to the same
                // Column.
                bValues = aValues.ToDictionary(aT => aT.Key.Column, aT => aT.Value);
            }
            // The row's LocalStatus is the default. A non-null aStatus replaces it, and an empty
            // string also counts as a replacement because only null is tested.
            string bStatus = (string)aData[SEMSeniorIndustrySeniorEditor.LocalStatus];
            if (aStatus != null)
            {
                bStatus = aStatus;
            }
            // One out variable serves both lookups; each conditional reads it right after its own
            // TryGetValue, so the second lookup never sees the first one's value.
            object bValue;
            // Targeturl and Picimg take the override from aValues when present, converted with
            // MyConvert.ToString, and otherwise the row value. For example, aValues {Targeturl:
            // "u2"} yields Targeturl "u2" while Picimg is still read from aData. EditorTag is
            // fixed at 1, and State comes from BTag.GetEffectStatus for ideas rather than from the
            // row. All other columns are direct string casts, so the reader must return them as
            // strings.
            return new Parameter[]
                    {
                        SEMSeniorIndustrySeniorEditor.IdeaId == aIdeaId,
                        SEMSeniorIndustrySeniorEditor.Title == (string)aData[SEMSeniorIndustrySeniorEditor.Title],
                        SEMSeniorIndustrySeniorEditor.Showurl == (string)aData[SEMSeniorIndustrySeniorEditor.Showurl],
                        SEMSeniorIndustrySeniorEditor.Targeturl
                            == (bValues != null && bValues.TryGetValue(SEMSeniorIndustrySeniorEditor.Targeturl, out bValue)
                                    ? MyConvert.ToString(bValue)
                                    : (string)aData[SEMSeniorIndustrySeniorEditor.Targeturl]),
                        SEMSeniorIndustrySeniorEditor.Desctext == (string)aData[SEMSeniorIndustrySeniorEditor.Desctext],
                        SEMSeniorIndustrySeniorEditor.Picimg
                            == (bValues != null && bValues.TryGetValue(SEMSeniorIndustrySeniorEditor.Picimg, out bValue)
                                    ? MyConvert.ToString(bValue)
                                    : (string)aData[SEMSeniorIndustrySeniorEditor.Picimg]),
                        SEMSeniorIndustrySeniorEditor.Telphone == (string)aData[SEMSeniorIndustrySeniorEditor.Telphone],
                        SEMSeniorIndustrySeniorEditor.ImageLibRelations
                            == (string)aData[SEMSeniorIndustrySeniorEditor.ImageLibRelations],
                        SEMSeniorIndustrySeniorEditor.AppLibRelations
                            == (string)aData[SEMSeniorIndustrySeniorEditor.AppLibRelations],
                        SEMSeniorIndustrySeniorEditor.PhoneLibRelation
                            == (string)aData[SEMSeniorIndustrySeniorEditor.PhoneLibRelation],
                        SEMSeniorIndustrySeniorEditor.NegativeReason
                            == (string)aData[SEMSeniorIndustrySeniorEditor.NegativeReason],
                        SEMSeniorIndustrySeniorEditor.Pause == (string)aData[SEMSeniorIndustrySeniorEditor.Pause],
                        SEMSeniorIndustrySeniorEditor.ShowMode == (string)aData[SEMSeniorIndustrySeniorEditor.ShowMode],
                        SEMSeniorIndustrySeniorEditor.RepeatTag == (string)aData[SEMSeniorIndustrySeniorEditor.RepeatTag],
                        SEMSeniorIndustrySeniorEditor.Repeat == (string)aData[SEMSeniorIndustrySeniorEditor.Repeat],
                        SEMSeniorIndustrySeniorEditor.EditorTag == 1,
                        SEMSeniorIndustrySeniorEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                        SEMSeniorIndustrySeniorEditor.LocalStatus == bStatus
                    };
        }
        #endregion

        #region 更新

        /// <summary>
        /// 按创意Id更新
        /// </summary>
        /// <param name="aIdeaId"></param>
        /// <param name="parameterArray"></param>
        /// <returns></returns>
        public static Command AnimalCmd(long aIdeaId, ParameterArray parameterArray)
        {
            // Only the caller's parameters are set; EditorTag and LocalStatus are left as they are
            // unless parameterArray includes them.
            Command bCmd = SEMSeniorIndustrySeniorEditor.Update(parameterArray.ToArray());
            // Restricts the update to the editor row with aIdeaId; the command is returned
            // unexecuted.
            bCmd.WhereBuilder = SEMSeniorIndustrySeniorEditor.IdeaId == aIdeaId;
            return bCmd;
        }
        #endregion

        #region 标记为删除
        /// <summary>
        /// 将编辑标签标记为删除
        /// </summary>
        /// <param name="aDBI"></param>
        /// <param name="aIdeaIds"></param>
        /// <returns></returns>
        public static int SetEditorTagByIds(DBIndex aDBI, List<long> aIdeaIds)
        {
            // EditorTag 3 marks the rows while keeping them in the table, unlike DeleteByIds,
            // which removes them.
            Command bCmd = SEMSeniorIndustrySeniorEditor.Update(SEMSeniorIndustrySeniorEditor.EditorTag == 3);
            // The array form of the comparison covers every listed id; the method returns the
            // ExecuteNonQuery count.
            bCmd.WhereBuilder = SEMSeniorIndustrySeniorEditor.IdeaId == aIdeaIds.ToArray();
            return bCmd.ExecuteNonQuery(aDBI);
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="aDBI"></param>
        /// <param name="aIdeaIds"></param>
        public static int DeleteByIds(DBIndex aDBI, List<long> aIdeaIds)
        {
            // Removes the editor rows for the listed ids outright; tag rows are not touched here.
            return SEMSeniorIndustrySeniorEditor.Delete(SEMSeniorIndustrySeniorEditor.IdeaId == aIdeaIds.ToArray())
                           .ExecuteNonQuery(aDBI);
        }
        #endregion

        #region 提交修改

        /// <summary>
        /// 获取由数据更新单个的指令
        /// </summary>
        /// <param name="aData"></param>
        /// <param name="aIdeaId"></param>
        /// <returns></returns>
        public static Command CreateUpdateFromReaderCommand(DataReaderItem aData, long aIdeaId)
        {
            // Reads the source-table columns (SEMSeniorIndustrySenior) from aData and writes them
            // over the editor row, so aData must come from a query that selects those source
            // columns. Text columns use ToString, which needs a non-null value. Pause and State go
            // through MyConvert.ToShort with 0 passed as the fallback, and UpdateTime is parsed
            // from its string with MyConvert.ToDateTime. EditorTag is reset to 0, the same value
            // SelectIdeasWithEditor gives copied rows, and LocalStatus is cleared to an empty
            // string.
            Command bCmd = SEMSeniorIndustrySeniorEditor.Update(
                SEMSeniorIndustrySeniorEditor.Title == aData[SEMSeniorIndustrySenior.Title].ToString(),
                SEMSeniorIndustrySeniorEditor.Showurl == aData[SEMSeniorIndustrySenior.Showurl].ToString(),
                SEMSeniorIndustrySeniorEditor.Targeturl == aData[SEMSeniorIndustrySenior.Targeturl].ToString(),
                SEMSeniorIndustrySeniorEditor.Desctext == aData[SEMSeniorIndustrySenior.Desctext].ToString(),
                SEMSeniorIndustrySeniorEditor.Picimg == aData[SEMSeniorIndustrySenior.Picimg].ToString(),
                SEMSeniorIndustrySeniorEditor.Telphone == aData[SEMSeniorIndustrySenior.Telphone].ToString(),
                SEMSeniorIndustrySeniorEditor.ImageLibRelations
                    == aData[SEMSeniorIndustrySenior.ImageLibRelations].ToString(),
                SEMSeniorIndustrySeniorEditor.AppLibRelations
                    == aData[SEMSeniorIndustrySenior.AppLibRelations].ToString(),
                SEMSeniorIndustrySeniorEditor.PhoneLibRelation
                    == aData[SEMSeniorIndustrySenior.PhoneLibRelation].ToString(),
                SEMSeniorIndustrySeniorEditor.NegativeReason
                    == aData[SEMSeniorIndustrySenior.NegativeReason].ToString(),
                SEMSeniorIndustrySeniorEditor.Pause
                    == MyConvert.ToShort((string)aData[SEMSeniorIndustrySenior.Pause], 0),
                SEMSeniorIndustrySeniorEditor.UpdateTime
                    == MyConvert.ToDateTime((string)aData[SEMSeniorIndustrySenior.UpdateTime]),
                SEMSeniorIndustrySeniorEditor.EditorTag == 0,
                SEMSeniorIndustrySeniorEditor.LocalStatus == "",
                SEMSeniorIndustrySeniorEditor.State
                    == MyConvert.ToShort((string)aData[SEMSeniorIndustrySenior.State], 0));
            // Limits the overwrite to the single editor row with aIdeaId.
            bCmd.WhereBuilder = SEMSeniorIndustrySeniorEditor.IdeaId == aIdeaId;
            return bCmd;
        }

        /// <summary>
        /// 更新单个
        /// </summary>
        /// <param name="aDBI"></param>
        /// <param name="aData"></param>
        /// <param name="aIdeaId"></param>
        /// <returns></returns>
        public static int UpdateByEditAnsStatus(DBIndex aDBI, DataReaderItem aData, long aIdeaId)
        {
            // Same command as CreateUpdateFromReaderCommand, run at once; returns the affected row
            // count.
            return CreateUpdateFromReaderCommand(aData, aIdeaId).ExecuteNonQuery(aDBI);
        }

        /// <summary>
        /// 执行提交的更新
        /// </summary>
        /// <param name="aDBI"></param>
        /// <param name="aWhereBuilder"></param>
        /// <param name="aParameters"></param>
        public static void UpdateWithParameters(DBIndex aDBI, WhereBuilder aWhereBuilder, params Parameters[] aParameters)
        {
            // Starts from an update with no parameters, then fills in the parameters and filter
            // from the arguments when they are non-null.
            Command bCmd = SEMSeniorIndustrySeniorEditor.Update();
            if (aParameters != null)
            {
                bCmd.Parameters = aParameters;
            }
            // A null aWhereBuilder leaves the command with no filter assigned here, so the caller
            // controls how far the update reaches.
            if (aWhereBuilder != null)
            {
                bCmd.WhereBuilder = aWhereBuilder;
            }
            // The affected row count from ExecuteNonQuery is discarded.
            bCmd.ExecuteNonQuery(aDBI);
        }

        #endregion

        #region 取
        #region 取全部

        /// <summary>
        /// 取某个创意
        /// </summary>
        /// <param name="aDBI"></param>
        /// <param name="aReps"></param>
        /// <param name="aWhereBuilder"></param>
        /// <returns></returns>
        public static DataReader SelectReader(DBIndex aDBI, SqlColumn[] aReps, WhereBuilder aWhereBuilder = null)
        {
            // A null aWhereBuilder assigns no filter here; the open DataReader is returned for the
            // caller to read.
            Command bCmd = SEMSeniorIndustrySeniorEditor.Select(aReps);
            if (aWhereBuilder != null)
            {
                bCmd.WhereBuilder = aWhereBuilder;
            }
            return bCmd.ExecuteDataReader(aDBI);
        }

        /// <summary>
        /// 取某个创意并生成新创意Id的插入参数
        /// </summary>
        /// <param name="aDBI"></param>
        /// <param name="aIdeaId"></param>
        /// <param name="aNewIdeaId"></param>
        /// <returns></returns>
        public static Parameter[] BuildIdeaParametersById(DBIndex aDBI, long aIdeaId, long aNewIdeaId)
        {
            // Passes null as the column list, and BuildIdeaParameters then reads its columns from
            // this row, so the select must return them. First throws an InvalidOperationException
            // when no editor row has aIdeaId.
            var readerItem = SelectReader(aDBI, null,
                SEMSeniorIndustrySeniorEditor.IdeaId == aIdeaId).Read().ToArray().First();
            // Copies the existing row under aNewIdeaId with no overrides. It keeps the row's
            // LocalStatus and sets EditorTag 1, as every insert built by BuildIdeaParameters does.
            return BuildIdeaParameters(readerItem, aNewIdeaId, null, null);
        }

        /// <summary>
        /// 取编辑创意并关联创意列表
        /// </summary>
        /// <param name="aReps"></param>
        /// <returns></returns>
        public static Command SelectIdeaEditors(List<SqlColumn> aReps)
        {
            // The caller's column list decides what each row carries; the command is returned
            // unexecuted.
            Command bCmd = SEMSeniorIndustrySeniorEditor.Select(aReps.ToArray());
            // Inner join on IdeaId, so only editor rows whose idea also exists in IdeaList come
            // back, and IdeaList columns such as PlanId and GroupId become available to
            // BuildTagFilter and CreateTagInsertFromReader.
            bCmd.InnerJoin(IdeaList, new ColumnPair(SEMSeniorIndustrySeniorEditor.IdeaId, IdeaList.IdeaId));
            return bCmd;
        }

        #endregion

        #region 取标签
        /// <summary>
        /// 由数据获取标签的参数
        /// </summary>
        /// <param name="aData"></param>
        /// <param name="aTagType"></param>
        /// <returns></returns>
        public static Parameter[] BuildTagFilter(DataReaderItem aData, ETagType aTagType)
        {
            // Describes the tag row for an editor row joined with IdeaList. The idea id, local
            // status, repeat status, group and plan are read from aData as strings, while
            // DataTypes 39 and the tag type are the same constants BuildTagParameters writes, so
            // both builders agree on those two columns.
            return new Parameter[]
                    {
                        Tag.Id == (string)aData[SEMSeniorIndustrySeniorEditor.IdeaId],
                        Tag.DataTypes == 39, Tag.Tags == (int)aTagType,
                        Tag.LocalStatus == (string)aData[SEMSeniorIndustrySeniorEditor.LocalStatus],
                        Tag.RepeatStatus == (string)aData[SEMSeniorIndustrySeniorEditor.Repeat],
                        Tag.GroupID == (string)aData[IdeaList.GroupId],
                        Tag.PlanID == (string)aData[IdeaList.PlanId]
                    };
        }

        /// <summary>
        /// 过去符合标签的数据
        /// </summary>
        /// <param name="aIdeaId"></param>
        /// <param name="aPlanId"></param>
        /// <param name="aGroupId"></param>
        /// <param name="aTagType"></param>
        /// <param name="aLocalStatu"></param>
        /// <param name="aRepeatStatus"></param>
        /// <returns></returns>
        public static Parameter[] BuildTagParameters(long aIdeaId, long aPlanId, long aGroupId, ETagType aTagType
                                                       , string aLocalStatu = "", long aRepeatStatus = 0)
        {
            // Values for a new tag row, taking the plan before the group, while CreateTagInsert
            // takes the group first, so arguments must follow this method's order. When omitted,
            // LocalStatus defaults to an empty string and RepeatStatus to 0.
            return new Parameter[]
                    {
                        Tag.Id == aIdeaId, Tag.PlanID == aPlanId, Tag.GroupID == aGroupId,
                        Tag.DataTypes == 39, Tag.Tags == (int)aTagType,
                        Tag.LocalStatus == aLocalStatu
                        , Tag.RepeatStatus == aRepeatStatus
                    };
        }

        /// <summary>
        /// 标签指令
        /// </summary>
        /// <param name="aIdeaId"></param>
        /// <param name="aGroupId"></param>
        /// <param name="aPlanId"></param>
        /// <param name="aTagType"></param>
        /// <param name="aStatus"></param>
        /// <returns></returns>
        public static Command CreateTagInsert(long aIdeaId, long aGroupId, long aPlanId, ETagType aTagType, string aStatus = null)
        {
            // Reorders its group and plan arguments into the plan-then-group order of
            // BuildTagParameters; for example, CreateTagInsert(7, 20, 10, ...) produces PlanID 10
            // and GroupID 20. RepeatStatus is fixed at 0.
            return Tag.Insert(BuildTagParameters(aIdeaId, aPlanId, aGroupId,
                aTagType, aStatus, 0L));
        }
        #endregion

        /// <summary>
        /// 取创意Select的指令
        /// </summary>
        /// <param name="aIdeaIds"></param>
        /// <returns></returns>
        public static Command SelectIdeasWithEditor(long[] aIdeaIds)
        {
            // Builds the source side of an INSERT ... SELECT: idea columns from IdeaList and
            // SEMSeniorIndustrySenior, a constant 0 and IdeaList.TemplateId, in the exact order of
            // the target column list below.
            Command bCmd
                = IdeaList.Select(IdeaList.IdeaId, SEMSeniorIndustrySenior.Pause, SEMSeniorIndustrySenior.State,
                                  SEMSeniorIndustrySenior.UpdateTime, SEMSeniorIndustrySenior.ImageLibRelations,
                                  SEMSeniorIndustrySenior.AppLibRelations, SEMSeniorIndustrySenior.PhoneLibRelation,
                                  SEMSeniorIndustrySenior.NegativeReason, Column.ToValue(0),
                                  SEMSeniorIndustrySenior.Title,
                                  SEMSeniorIndustrySenior.Desctext, SEMSeniorIndustrySenior.Picimg,
                                  SEMSeniorIndustrySenior.Telphone,
                                  SEMSeniorIndustrySenior.Showurl, SEMSeniorIndustrySenior.Targeturl, SEMSeniorIndustrySenior.ShowMode, IdeaList.TemplateId);

            // Inner join on IdeaId, so only ideas with a row in both IdeaList and
            // SEMSeniorIndustrySenior are copied.
            bCmd.InnerJoin(IdeaList, SEMSeniorIndustrySenior,
                           new ColumnPair(IdeaList.IdeaId, SEMSeniorIndustrySenior.IdeaId));

            // An empty aIdeaIds sets no filter, so every joined idea is copied; a null array
            // throws on Length.
            if (aIdeaIds.Length > 0)
            {
                //存在Id
                bCmd.WhereBuilder = IdeaList.IdeaId == aIdeaIds.Select(aT => new Value(aT)).ToArray();
            }
            // Target columns pair with the select list by position, 17 on each side: the constant
            // 0 lands in EditorTag and IdeaList.TemplateId in StyleType. Adding or moving a column
            // means changing both lists at the same position. The returned command is an
            // unexecuted insert that adds editor rows when run.
            return SEMSeniorIndustrySeniorEditor.InsertSelect(new SqlColumn[]
                {
                    SEMSeniorIndustrySeniorEditor.IdeaId, SEMSeniorIndustrySeniorEditor.Pause,
                    SEMSeniorIndustrySeniorEditor.State, SEMSeniorIndustrySeniorEditor.UpdateTime,
                    SEMSeniorIndustrySeniorEditor.ImageLibRelations,
                    SEMSeniorIndustrySeniorEditor.AppLibRelations, SEMSeniorIndustrySeniorEditor.PhoneLibRelation,
                    SEMSeniorIndustrySeniorEditor.NegativeReason, SEMSeniorIndustrySeniorEditor.EditorTag,
                    SEMSeniorIndustrySeniorEditor.Title,
                    SEMSeniorIndustrySeniorEditor.Desctext, SEMSeniorIndustrySeniorEditor.Picimg,
                    SEMSeniorIndustrySeniorEditor.Telphone,
                    SEMSeniorIndustrySeniorEditor.Showurl, SEMSeniorIndustrySeniorEditor.Targeturl, SEMSeniorIndustrySeniorEditor.ShowMode,
                    SEMSeniorIndustrySeniorEditor.StyleType
                },
                bCmd);
        }

        #endregion
    }
}
