/*
 * Builds, and often runs, data commands for a keyword editing table and the tag table that records
 * which keywords were edited. Most operations come in two forms: one runs at once against a
 * DBIndex and returns the affected row count, and the other returns the unexecuted Command so the
 * caller can run it later. Insert parameters come from three sources: a reader row, whose copy is
 * marked Update; an SDK keyword, stored with EditorTag Default and empty local status; or an
 * account import row with a new destination URL. Restore writes the values read from the keyword
 * list and keyword columns back over an edited row. SetRepeat recomputes the Repeat column for a
 * plan's rows that have no group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using Common = Prilarix.Common;
    using EMaterial = Prilarix.HuiChuan.Model.ELocalMateriayType;

    /// <summary>
    /// Holds only static methods and keeps no state, so every call depends only on its arguments
    /// and the database behind the given DBIndex.
    /// </summary>
    public class BKeywordEditor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Data.V3.Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            // Joining the keyword list on KeywordId lets callers request list columns such as
            // GroupId and PlanId, which GetTagParameter later reads from the same row.
            Command command = HuiChuan.KeywordEditor.Select(aColumns.ToArray());
            command.InnerJoin(HuiChuan.KeywordList, new ColumnPair(HuiChuan.KeywordEditor.KeywordId, HuiChuan.KeywordList.KeywordId));

            return command;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetTagParameter(DataReaderItem item, ETagType aType)
        {
            // Every value is cast with (string), so the row must contain these editor and list
            // columns, as the select from GetJoinCommand provides. DataTypes is always the Keyword
            // material type, and aType only sets the Tags value.
            return new Parameter[]
            {
                        Tag.Id == (string)item[HuiChuan.KeywordEditor.KeywordId],
                        Tag.GroupID == (string)item[HuiChuan.KeywordList.GroupId],
                        Tag.PlanID == (string)item[HuiChuan.KeywordList.PlanId],
                        Tag.DataTypes == (Int64)EMaterial.Keyword,
                        Tag.Tags == (int)aType,
                        Tag.LocalStatus == (string)item[HuiChuan.KeywordEditor.LocalStatus],
                        Tag.RepeatStatus == (string)item[HuiChuan.KeywordEditor.RepeatTag]
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateToDelete(DBIndex aIndex, List<Int64> aIds)
        {
            // Marks the rows by setting EditorTag to Delete instead of removing them, so they stay
            // readable; Delete below removes them for good.
            Command command = HuiChuan.KeywordEditor.Update(
                HuiChuan.KeywordEditor.EditorTag == (Int32)Prilarix.HuiChuan.ETagType.Delete);

            // A single condition is built from the whole id list, so one statement updates every
            // listed keyword.
            command.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == aIds.ToArray();

            return command.ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<Int64> aIds)
        {
            // The statement is the same as in DeleteCommand, but this runs it at once and returns
            // the number of affected rows.
            return HuiChuan.KeywordEditor
                .Delete(HuiChuan.KeywordEditor.KeywordId == aIds.ToArray())
                .ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command DeleteCommand(List<Int64> aIds)
        {
            return HuiChuan.KeywordEditor
                .Delete(HuiChuan.KeywordEditor.KeywordId == aIds.ToArray());
        }

        /// <summary>
        /// 添加一条关键词编辑数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(DBIndex aIndex, DataReaderItem aItem, Int64 aId)
        {
            // Copies the row under the new id aId and keeps its own LocalStatus, because no
            // aNewLocal is passed.
            return HuiChuan.KeywordEditor.Insert(GetInsertParameter(aItem, aId)).ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(Int64 aAccid, SDK.Feed.Lanmenia.Model.KeywordInfo aItem)
        {
            // The database is chosen from the account id, so the SDK keyword is written to the
            // store that DBKeyHelper maps that account to.
            DBIndex tIndex = DBKeyHelper.GetDBIndex(aAccid);

            return HuiChuan.KeywordEditor.Insert(GetInsertParameter(aItem)).ExecuteNonQuery(tIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Past(DBIndex aIndex, DataReaderItem aItem, Int64 aId, string aNewLocal)
        {
            // Differs from Insert only by replacing LocalStatus with aNewLocal; PasteCommand
            // builds the same insert without running it.
            return HuiChuan.KeywordEditor.Insert(GetInsertParameter(aItem, aId, aNewLocal)).ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command PasteCommand(DataReaderItem aItem, Int64 aId, string aNewLocal)
        {
            return HuiChuan.KeywordEditor.Insert(GetInsertParameter(aItem, aId, aNewLocal));
        }


        /// <summary>
        /// 获取插入的参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetInsertParameter(DataReaderItem item, Int64 aId, string aNewLocal = null)
        {
            // Only null falls back to the row's own status; an empty string is not null, so
            // passing "" stores an empty LocalStatus.
            if (aNewLocal == null)
            {
                aNewLocal = (string)item[HuiChuan.KeywordEditor.LocalStatus];
            }

            // Most fields are copied from the row, with three exceptions. State comes from
            // BTag.GetEffectStatus instead of the source row, EditorTag is forced to Update so the
            // copy counts as edited, and KeywordLength is recomputed from the keyword text with
            // BTag.GetLength.
            return new Parameter[]
            {
                        HuiChuan.KeywordEditor.KeywordId == (Value)aId,
                        HuiChuan.KeywordEditor.Keyword == (string)item[HuiChuan.KeywordEditor.Keyword],
                        HuiChuan.KeywordEditor.Price == (string)item[HuiChuan.KeywordEditor.Price],
                        HuiChuan.KeywordEditor.DestinationUrl == (string)item[HuiChuan.KeywordEditor.DestinationUrl],
                        HuiChuan.KeywordEditor.MatchType == (string)item[HuiChuan.KeywordEditor.MatchType],
                        HuiChuan.KeywordEditor.State == (Data.V3.Value)BTag.GetEffectStatus(ELocalMateriayType.Keyword),
                        HuiChuan.KeywordEditor.Pause == (string)item[HuiChuan.KeywordEditor.Pause],
                        HuiChuan.KeywordEditor.RepeatTag == (string)item[HuiChuan.KeywordEditor.RepeatTag],
                        HuiChuan.KeywordEditor.Repeat == (string)item[HuiChuan.KeywordEditor.Repeat],
                        HuiChuan.KeywordEditor.EditorTag == (Int32)Prilarix.HuiChuan.ETagType.Update,
                        HuiChuan.KeywordEditor.LocalStatus == aNewLocal,
                        HuiChuan.KeywordEditor.KeywordLength == BTag.GetLength((string)item[HuiChuan.KeywordEditor.Keyword])
            };
        }

        /// <summary>
        /// Matches GetInsertParameter except in two ways: DestinationUrl takes newDestinationUrl
        /// instead of the row's value, and no State parameter is included, so the insert sets no
        /// State value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetAccountImportParameter(DataReaderItem item, Int64 aId, string newDestinationUrl, string aNewLocal = null)
        {
            if (aNewLocal == null)
            {
                aNewLocal = (string)item[HuiChuan.KeywordEditor.LocalStatus];
            }

            return new Parameter[]
            {
                        HuiChuan.KeywordEditor.KeywordId == (Value)aId,
                        HuiChuan.KeywordEditor.Keyword == (string)item[HuiChuan.KeywordEditor.Keyword],
                        HuiChuan.KeywordEditor.Price == (string)item[HuiChuan.KeywordEditor.Price],
                        HuiChuan.KeywordEditor.DestinationUrl == newDestinationUrl,
                        HuiChuan.KeywordEditor.MatchType == (string)item[HuiChuan.KeywordEditor.MatchType],
                        HuiChuan.KeywordEditor.Pause == (string)item[HuiChuan.KeywordEditor.Pause],
                        HuiChuan.KeywordEditor.RepeatTag == (string)item[HuiChuan.KeywordEditor.RepeatTag],
                        HuiChuan.KeywordEditor.Repeat == (string)item[HuiChuan.KeywordEditor.Repeat],
                        HuiChuan.KeywordEditor.EditorTag == (Int32)Prilarix.HuiChuan.ETagType.Update,
                        HuiChuan.KeywordEditor.LocalStatus == aNewLocal,
                        HuiChuan.KeywordEditor.KeywordLength == BTag.GetLength((string)item[HuiChuan.KeywordEditor.Keyword])
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetInsertParameter(SDK.Feed.Lanmenia.Model.KeywordInfo aKeyword)
        {
            // MatchType is stored as its Int32 value. Pause becomes 1 only when it equals true and
            // 0 otherwise. Repeat is derived from the keyword text by MyMD5.GetRepeatTag, which
            // gives SetRepeat a value to group on. RepeatTag and LocalStatus start empty, and
            // EditorTag starts as Default.
            return new Parameter[]
            {
                        HuiChuan.KeywordEditor.KeywordId == aKeyword.KeywordId,
                        HuiChuan.KeywordEditor.Keyword == aKeyword.Keyword,
                        HuiChuan.KeywordEditor.Price == aKeyword.Price,
                        HuiChuan.KeywordEditor.DestinationUrl == aKeyword.DestinationUrl,
                        HuiChuan.KeywordEditor.MatchType == (Int32)aKeyword.MatchType,
                        HuiChuan.KeywordEditor.Pause == (aKeyword.Pause == true ? 1 : 0),
                        HuiChuan.KeywordEditor.RepeatTag == "",
                        HuiChuan.KeywordEditor.Repeat == Common.MyMD5.GetRepeatTag(aKeyword.Keyword),
                        HuiChuan.KeywordEditor.EditorTag == (Int32)Prilarix.HuiChuan.ETagType.Default,
                        HuiChuan.KeywordEditor.LocalStatus == "",
                        HuiChuan.KeywordEditor.KeywordLength == BTag.GetLength(aKeyword.Keyword)
            };
        }

        /// <summary>
        /// 还原关键词(关键词编辑中进行的)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(DBIndex aIndex, DataReaderItem _Row, Int64 aId)
        {
            // Overwrites the edited fields with the values read from the keyword list and keyword
            // columns of _Row. String values go through MyConvert with 0 given as the default.
            // Resetting EditorTag to Default and clearing LocalStatus removes the edit marks, and
            // only the row whose KeywordId equals aId is touched.
            Command command = HuiChuan.KeywordEditor.Update(
                HuiChuan.KeywordEditor.Keyword == _Row[HuiChuan.KeywordList.Keyword].ToString(),
                HuiChuan.KeywordEditor.Price == Common.MyConvert.ToDouble((string)_Row[Data.V3.HuiChuan.Keyword.Price], 0),
                HuiChuan.KeywordEditor.DestinationUrl == _Row[HuiChuan.Keyword.DestinationUrl].ToString(),
                HuiChuan.KeywordEditor.MatchType == Common.MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Keyword.MatchType], 0),
                HuiChuan.KeywordEditor.Pause == Common.MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Keyword.Pause], 0),
                HuiChuan.KeywordEditor.EditorTag == (Int32)Prilarix.HuiChuan.ETagType.Default,
                HuiChuan.KeywordEditor.LocalStatus == "",
                HuiChuan.KeywordEditor.Repeat == Common.MyConvert.ToLong((string)_Row[Data.V3.HuiChuan.Keyword.Repeat], 0L));

            command.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == aId;

            return command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 还原关键词(关键词编辑中进行的)Command
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command RestoreCommand(DataReaderItem _Row, Int64 aId)
        {
            // Builds the same update as Restore but does not run it, and its list leaves the
            // Keyword column unchanged.
            Command command = HuiChuan.KeywordEditor.Update(
                HuiChuan.KeywordEditor.Price == Common.MyConvert.ToDouble((string)_Row[Data.V3.HuiChuan.Keyword.Price], 0),
                HuiChuan.KeywordEditor.DestinationUrl == _Row[HuiChuan.Keyword.DestinationUrl].ToString(),
                HuiChuan.KeywordEditor.MatchType == Common.MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Keyword.MatchType], 0),
                HuiChuan.KeywordEditor.Pause == Common.MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Keyword.Pause], 0),
                HuiChuan.KeywordEditor.EditorTag == (Int32)Prilarix.HuiChuan.ETagType.Default,
                HuiChuan.KeywordEditor.LocalStatus == "",
                HuiChuan.KeywordEditor.Repeat == Common.MyConvert.ToLong((string)_Row[Data.V3.HuiChuan.Keyword.Repeat], 0L));

            command.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == aId;

            return command;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, Int64 aParentId)
        {
            // Single-plan entry point that runs both SetRepeat statements once for aParentId.
            SetRepeat(aIndex, aParentId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, List<Int64> aParentIds)
        {
            // Removing duplicate ids means each plan is recomputed once; for example, [5, 5, 7]
            // leads to two SetRepeat calls and a logged count of 2.
            aParentIds = aParentIds.Distinct().ToList();
            ListSplitHelper<Int64>.SplitByCount(aParentIds, 10);
            // The stopwatch covers only the SetRepeat loop, and the console line reports the
            // number of plans and the total time in milliseconds.
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            foreach (var item in aParentIds)
            {
                SetRepeat(aIndex, item);
            }
            sw.Stop();

            Console.WriteLine($"更新计划下的关键词重复词，更新计划{aParentIds.Count}个，总用时"
                            + sw.ElapsedMilliseconds.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            // When aWhere is null no condition is set, and the command keeps the selection that
            // Select produced.
            Command command = HuiChuan.KeywordEditor.Select(aColumns);

            if (aWhere != null)
            {
                command.WhereBuilder = aWhere;
            }

            return command.ExecuteDataReader(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Each argument is applied only when it is non-null, so a null aWhere or a null
            // aParameters leaves the command as Update() created it.
            Command command = HuiChuan.KeywordEditor.Update();

            if (aParameters != null)
            {
                command.Parameters = aParameters;
            }

            if (aWhere != null)
            {
                command.WhereBuilder = aWhere;
            }

            command.ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Builds the same statement as Update but returns it unexecuted, so the caller chooses
            // the DBIndex and when to run it.
            Command command = HuiChuan.KeywordEditor.Update();

            if (aParameters != null)
            {
                command.Parameters = aParameters;
            }

            if (aWhere != null)
            {
                command.WhereBuilder = aWhere;
            }
            return command;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(Int64 aId, Int64 aGroupID, Int64 aPlanId, ETagType aType, string aLocal = "", Int64 aRepeat = 0L)
        {
            // Takes the ids directly instead of reading them from a row. When omitted, LocalStatus
            // defaults to an empty string and RepeatStatus to 0, and DataTypes is always Keyword.
            return new Parameter[]
            {
                        Tag.Id == aId,
                        Tag.PlanID == aPlanId,
                        Tag.GroupID == aGroupID,
                        Tag.DataTypes == (Int64)EMaterial.Keyword,
                        Tag.Tags == (int)aType,
                        Tag.LocalStatus == aLocal,
                        Tag.RepeatStatus == aRepeat
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, Int64 aNewId)
        {
            // Reads the editor row whose KeywordId equals aOldPlanId and turns it into insert
            // parameters under aNewId. ToArray reads every match, and First throws
            // InvalidOperationException when no row matches.
            return GetInsertParameter(
                        Selecte(aIndex, null,
                            HuiChuan.KeywordEditor.KeywordId == aOldPlanId
                        ).Read().ToArray().First(), aNewId);
        }

        /// <summary>
        /// The two statements must run in this order. The first zeroes every positive Repeat on the
        /// plan's rows that have no GroupID. The second sets Repeat to 1 on rows whose Repeat value
        /// appears more than once among those plan rows, and its outer condition matches by Repeat
        /// value alone, with no plan filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            //当前层级重复更新为0
            Operation.ExecuteNonQuery(aIndex, $"update {HuiChuan.KeywordEditor.GetRawTableName()} set Repeat = 0 where Repeat > 0 AND PlanID = '{aParentId}' AND GroupID IS NULL;");
            //实际重复词更新为1
            Operation.ExecuteNonQuery(aIndex, $@"update {HuiChuan.KeywordEditor.GetRawTableName()} set Repeat = 1 where Repeat in 
(SELECT Repeat from {HuiChuan.KeywordEditor.GetRawTableName()} WHERE PlanID = '{aParentId}' AND GroupID IS NULL GROUP BY Repeat HAVING COUNT(*) > 1);");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertCommand(Int64 aId, DataReaderItem aItem, string aNewLocal = null)
        {
            // Same insert as PasteCommand with the arguments in a different order; a null
            // aNewLocal keeps the row's own LocalStatus.
            return HuiChuan.KeywordEditor.Insert(GetInsertParameter(aItem, aId, aNewLocal));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertTagCommand(Int64 aId, DataReaderItem item, ETagType aType, string aLocalStatus = null)
        {
            // GroupId and PlanId are unboxed as Int64 here, so the row must hold them as longs.
            // aLocalStatus defaults to null and is passed on as is, so the tag's LocalStatus
            // receives null instead of GetEditorTagParameter's "" default.
            return HuiChuan.Tag.Insert(GetEditorTagParameter(aId, (Int64)item[HuiChuan.KeywordList.GroupId],
                (Int64)item[HuiChuan.KeywordList.PlanId], aType, aLocalStatus));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertSelectEditEvent(params Int64[] datas)
        {
            // The eleven selected values line up by position with the eleven target columns of the
            // insert below. The constant Column.ToValue(0) comes last and fills EditorTag with 0.
            Command tCommand = HuiChuan.KeywordList.Select(
                HuiChuan.KeywordList.KeywordId,
                HuiChuan.KeywordList.Keyword,
                HuiChuan.Keyword.Price,
                HuiChuan.Keyword.DestinationUrl,
                HuiChuan.Keyword.MatchType,
                HuiChuan.Keyword.Pause,
                HuiChuan.Keyword.State,
                HuiChuan.Keyword.RefuseReason,
                HuiChuan.Keyword.Repeat,
                HuiChuan.Keyword.ShowQ,
                Column.ToValue(0));

            // The inner join copies only keywords that exist in both the list table and the
            // keyword table.
            tCommand.InnerJoin(HuiChuan.KeywordList, HuiChuan.Keyword, new ColumnPair(HuiChuan.KeywordList.KeywordId, HuiChuan.Keyword.KeywordId));
            // With no ids given there is no filter, so every joined keyword is copied into the
            // editor table in one insert-select.
            if (datas.Length>0)
            {
                tCommand.WhereBuilder = HuiChuan.Keyword.KeywordId == datas.Select(a => new Value(a)).ToArray();
            }

            return HuiChuan.KeywordEditor.InsertSelect(new SqlColumn[]
           {
                    HuiChuan.KeywordEditor.KeywordId,
                    HuiChuan.KeywordEditor.Keyword,
                    HuiChuan.KeywordEditor.Price,
                    HuiChuan.KeywordEditor.DestinationUrl,
                    HuiChuan.KeywordEditor.MatchType,
                    HuiChuan.KeywordEditor.Pause,
                    HuiChuan.KeywordEditor.State,
                    HuiChuan.KeywordEditor.RefuseReason,
                    HuiChuan.KeywordEditor.Repeat,
                    HuiChuan.KeywordEditor.ShowQ,
                    HuiChuan.KeywordEditor.EditorTag,
           },

                tCommand);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertTagCommand(Int64 aId, long newGroupId, long newPlanId, ETagType aType, string aLocalStatus = null)
        {
            // Same tag insert as the row-based overload, but the new group and plan ids are passed
            // directly instead of being read from a reader row.
            return HuiChuan.Tag.Insert(
                GetEditorTagParameter(aId, newGroupId, newPlanId, aType, aLocalStatus));
        }


    }
}
