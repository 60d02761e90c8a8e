/*
 * Builds and runs the commands that keep the group editing table (GroupEditor) and its Tag rows in
 * step with the group data. It fills editor rows from the group tables, soft-deletes and restores
 * them, inserts them from a GroupInfo model, from an existing editor row or from imported rows,
 * and flags duplicate group names. Most operations come in pairs: one executes at once against a
 * DBIndex, and the other returns a Command or Parameter[] that the caller runs or combines. The
 * EditorTag values written here are 0 (Restore, model insert, fill from group tables), 1 (inserts
 * built from a row) and 3 (UpdateToDelete). SetRepeat's first join ignores rows with EditorTag 3
 * when it looks for name matches. Copy reads an existing row and reuses the row-based insert
 * parameters, so every copy gets EditorTag 1 and a start date no earlier than today.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.ImportExport.Import;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Holds only static methods and no fields, so nothing is kept between calls and each method
    /// either hits the database or builds a new command.
    /// </summary>
    public class BGroupEditor
    {
        /// <summary>
        /// 获取推广组编辑的参数
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="aType"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType, long aId)
        {
            // The values read from aItem are cast to string, so those columns must hold strings or
            // null, and any other type throws InvalidCastException. The resulting parameters
            // select the group-level Tag row (DataTypes 2) for this id and tag type.
            return new Parameter[]
            {
                HuiChuan.Tag.Id == aId,
                HuiChuan.Tag.DataTypes == 2,
                HuiChuan.Tag.Tags == (int) aType,
                HuiChuan.Tag.LocalStatus == (string) aItem[HuiChuan.GroupEditor.LocalStatus],
                HuiChuan.Tag.RepeatStatus == (string) aItem[HuiChuan.GroupEditor.RepeatTag]
            };
        }


        /// <summary>
        /// Takes explicit values instead of a reader row. With the defaults, LocalStatus is matched
        /// against "" and RepeatStatus against the number 0. InsertTagCommand and UpdateTagCommand
        /// pass RepeatStatus as a string instead.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(long aId, ETagType aType, string aLocal = "", long aRepeat = 0)
        {
            return new Parameter[]
            {
                HuiChuan.Tag.Id == aId,
                HuiChuan.Tag.DataTypes == 2,
                HuiChuan.Tag.Tags == (int) aType,
                HuiChuan.Tag.LocalStatus == aLocal,
                HuiChuan.Tag.RepeatStatus == aRepeat
            };
        }


        #region  删除与恢复

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // Matches GroupId against every id in aIds and physically removes those editor rows.
            // Returns what ExecuteNonQuery reports. A null list throws NullReferenceException at
            // ToArray before any command is built.
            var aCommand = HuiChuan.GroupEditor.Delete(HuiChuan.GroupEditor.GroupId == aIds.ToArray());
            return aCommand.ExecuteNonQuery(aIndex);
        }


        /// <summary>
        /// Builds the same hard delete as Delete but leaves execution to the caller, so it can be
        /// run together with other commands.
        /// </summary>
        public static Command DeleteCommand(List<long> aIds)
        {
            return HuiChuan.GroupEditor.Delete(HuiChuan.GroupEditor.GroupId == aIds.ToArray());
        }

        /// <summary>
        /// 设置某些编辑数据要删除，只是更新标识
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            // A soft delete: the rows stay, only EditorTag becomes 3. Restore can reset it to 0
            // later, and while it is 3 SetRepeat's first join no longer counts the row as a name
            // match for others.
            var aCommand = HuiChuan.GroupEditor.Update(HuiChuan.GroupEditor.EditorTag == 3);
            aCommand.WhereBuilder = HuiChuan.GroupEditor.GroupId == aIds.ToArray();
            return aCommand.ExecuteNonQuery(aIndex);
        }


        /// <summary>
        /// 恢复编辑数据
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="row"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        public static int Restore(DBIndex aIndex, DataReaderItem row, long aId)
        {
            // Refills the editor row from a source row. The row must carry the GroupList name, the
            // Group columns and the GroupEditor columns DeliveryMode through Regions. Budget,
            // Pause, FinanceState and Repeat are parsed from strings with 0 as the fallback
            // argument, so a Budget of "abc" is written as 0. EditorTag goes back to 0 and
            // LocalStatus is cleared, which undoes UpdateToDelete.
            var aCommand = HuiChuan.GroupEditor.Update(HuiChuan.GroupEditor.GroupName == row[HuiChuan.GroupList.GroupName].ToString(),
                HuiChuan.GroupEditor.Budget == MyConvert.ToDouble((string) row[HuiChuan.Group.Budget], 0),
                HuiChuan.GroupEditor.Pause == MyConvert.ToShort((string) row[HuiChuan.Group.Pause], 0),
                HuiChuan.GroupEditor.EditorTag == 0,
                HuiChuan.GroupEditor.FinanceState == MyConvert.ToShort((string) row[HuiChuan.Group.FinanceState], 0),
                HuiChuan.GroupEditor.NegativeWords == row[HuiChuan.Group.NegativeWords].ToString(),
                HuiChuan.GroupEditor.NegativeQuerys == row[HuiChuan.Group.NegativeQuerys].ToString(),
                HuiChuan.GroupEditor.NegativeWordsCount == (string) row[HuiChuan.Group.NegativeWordsCount],
                HuiChuan.GroupEditor.NegativeQuerysCount == (string) row[HuiChuan.Group.NegativeQuerysCount],
                HuiChuan.GroupEditor.LocalStatus == "",
                HuiChuan.GroupEditor.Repeat == MyConvert.ToLong((string) row[HuiChuan.Group.Repeat], 0),
                HuiChuan.GroupEditor.DeliveryMode == (string) row[HuiChuan.GroupEditor.DeliveryMode],
                HuiChuan.GroupEditor.Schedule == (string) row[HuiChuan.GroupEditor.Schedule],
                HuiChuan.GroupEditor.StartDate == MyConvert.ToDateTime((string) row[HuiChuan.GroupEditor.StartDate]),
                HuiChuan.GroupEditor.EndDate == MyConvert.ToDateTime((string) row[HuiChuan.GroupEditor.EndDate]),
                HuiChuan.GroupEditor.AllRegion == (string) row[HuiChuan.GroupEditor.AllRegion],
                HuiChuan.GroupEditor.Regions == (string) row[HuiChuan.GroupEditor.Regions]
            );

            // Limits the update to the one group. Without this condition the SET list would apply
            // to every row in the table.
            aCommand.WhereBuilder = HuiChuan.GroupEditor.GroupId == aId;
            return aCommand.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 恢复编辑数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        public static Command RestoreCommand(DataReaderItem row, long aId)
        {
            // Unlike Restore, this sets no DeliveryMode, StartDate, EndDate, AllRegion or Regions,
            // and it reads Schedule from the Group column rather than the GroupEditor column. A
            // caller switching between the two gets different columns restored.
            var aCommand = HuiChuan.GroupEditor.Update(HuiChuan.GroupEditor.GroupName == row[HuiChuan.GroupList.GroupName].ToString(),
                           HuiChuan.GroupEditor.Budget == MyConvert.ToDouble((string)row[HuiChuan.Group.Budget], 0),
                           HuiChuan.GroupEditor.Pause == MyConvert.ToShort((string)row[HuiChuan.Group.Pause], 0),
                           HuiChuan.GroupEditor.EditorTag == 0,
                           HuiChuan.GroupEditor.FinanceState == MyConvert.ToShort((string)row[HuiChuan.Group.FinanceState], 0),
                           HuiChuan.GroupEditor.NegativeWords == row[HuiChuan.Group.NegativeWords].ToString(),
                           HuiChuan.GroupEditor.NegativeQuerys == row[HuiChuan.Group.NegativeQuerys].ToString(),
                           HuiChuan.GroupEditor.NegativeWordsCount == (string)row[HuiChuan.Group.NegativeWordsCount],
                           HuiChuan.GroupEditor.NegativeQuerysCount == (string)row[HuiChuan.Group.NegativeQuerysCount],
                           HuiChuan.GroupEditor.LocalStatus == "",
                           HuiChuan.GroupEditor.Schedule == (string)row[HuiChuan.Group.Schedule],
                           HuiChuan.GroupEditor.Repeat == MyConvert.ToLong((string)row[HuiChuan.Group.Repeat], 0)
                           );

            // Returned unexecuted; the WHERE on aId is already attached, so the caller only has to
            // run it.
            aCommand.WhereBuilder = HuiChuan.GroupEditor.GroupId == aId;
            return aCommand;
        }

        #endregion===================================================================================

        #region  插入、复制、设置标签, 清理


        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="item"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        public static int Insert(DBIndex aIndex, DataReaderItem item, long aId)
        {
            // Writes a new editor row under aId using the row-based parameters, so the row gets
            // EditorTag 1 and a clamped start date whatever the source row held.
            return HuiChuan.GroupEditor.Insert(GetInsertParameter(item, aId)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static int Insert(long accId, GroupInfo item)
        {
            // The database index is derived from the account id here, so callers of this overload
            // never pass a DBIndex themselves.
            var aIndex = DBKeyHelper.GetDBIndex(accId);
            return HuiChuan.GroupEditor.Insert(GetInsertParameter(item)).ExecuteNonQuery(aIndex);
        }

        public static Parameter[] GetInsertParameter(GroupInfo item)
        {
            // Schedule may be null. Every use below guards for that, and StartDate and EndDate
            // become null through the null-conditional access.
            var aSchedule = item.Schedule;
            // A model-built row always starts paused (Pause 1) with RepeatTag 0 and EditorTag 0,
            // and Repeat holds MyMD5.GetRepeatTag of the name. Schedule is stored as JSON only
            // when both the schedule and its inner Schedule are non-null, otherwise null. A
            // missing AllRegion is stored as 0, and Regions is always serialized.
            return new Parameter[]
            {
                HuiChuan.GroupEditor.GroupId == item.GroupId,
                HuiChuan.GroupEditor.GroupName == item.GroupName,
                HuiChuan.GroupEditor.Budget == item.Budget,
                HuiChuan.GroupEditor.Pause == 1,
                HuiChuan.GroupEditor.RepeatTag == 0,
                HuiChuan.GroupEditor.Repeat == MyMD5.GetRepeatTag(item.GroupName),
                HuiChuan.GroupEditor.EditorTag == 0,
                HuiChuan.GroupEditor.ObjectiveType == MyConvert.ToInt(item.ObjectiveType.Value, 0),
                HuiChuan.GroupEditor.LocalStatus == "",
                HuiChuan.GroupEditor.DeliveryMode == (int) item.DeliveryMode.Value,
                HuiChuan.GroupEditor.Schedule == (aSchedule == null || aSchedule.Schedule == null ? null : MyJson.SerializeObject(aSchedule.Schedule, "")),
                HuiChuan.GroupEditor.StartDate == aSchedule?.StartDate,
                HuiChuan.GroupEditor.EndDate == aSchedule?.EndDate,
                HuiChuan.GroupEditor.AllRegion == (item.AllRegion == null ? 0 : (int) item.AllRegion.Value),
                HuiChuan.GroupEditor.Regions == MyJson.SerializeObject(item.Regions, ""),
            };
        }

        /// <summary>
        /// Builds insert parameters that clone an existing editor row under a new id. Almost every
        /// column is copied as the string the reader returned, and only ObjectiveType is parsed, to
        /// a short with 0 as the fallback.
        /// </summary>
        public static Parameter[] GetInsertParameter(DataReaderItem item, long aId)
        {
            // Clamps the start date to today: a start of last week becomes today at local midnight
            // (DateTime.Now.Date), while a start of today or later is kept.
            var aDate = MyConvert.ToDateTime((string)item[HuiChuan.GroupEditor.StartDate]);
            if (aDate < DateTime.Now.Date)
            {
                aDate = DateTime.Now.Date;
            }
            // Despite its name, aSartTime holds the end date, which is copied unchanged with no
            // clamp.
            var aSartTime = MyConvert.ToDateTime((string)item[HuiChuan.GroupEditor.EndDate]); ;


            // EditorTag is forced to 1 whatever the source row's tag was, so a copied row never
            // inherits 0 or 3 from its source.
            return new Parameter[]
            {
                HuiChuan.GroupEditor.GroupId == aId,
                HuiChuan.GroupEditor.GroupName == (string) item[HuiChuan.GroupEditor.GroupName],
                HuiChuan.GroupEditor.Budget == (string) item[HuiChuan.GroupEditor.Budget],
                HuiChuan.GroupEditor.Pause == (string) item[HuiChuan.GroupEditor.Pause],
                HuiChuan.GroupEditor.RepeatTag == (string) item[HuiChuan.GroupEditor.RepeatTag],
                HuiChuan.GroupEditor.Repeat == (string) item[HuiChuan.GroupEditor.Repeat],
                HuiChuan.GroupEditor.EditorTag == 1,
                HuiChuan.GroupEditor.ObjectiveType == MyConvert.ToShort((string) item[HuiChuan.GroupEditor.ObjectiveType], 0),
                HuiChuan.GroupEditor.LocalStatus == (string) item[HuiChuan.GroupEditor.LocalStatus],
                HuiChuan.GroupEditor.DeliveryMode == (string) item[HuiChuan.GroupEditor.DeliveryMode],
                HuiChuan.GroupEditor.Schedule == (string) item[HuiChuan.GroupEditor.Schedule],
                HuiChuan.GroupEditor.StartDate == aDate,
                HuiChuan.GroupEditor.EndDate == aSartTime,
                HuiChuan.GroupEditor.AllRegion == (string) item[HuiChuan.GroupEditor.AllRegion],
                HuiChuan.GroupEditor.Regions == (string) item[HuiChuan.GroupEditor.Regions],

                HuiChuan.GroupEditor.NegativeWords == (string) item[HuiChuan.GroupEditor.NegativeWords],
                HuiChuan.GroupEditor.NegativeWordsCount == (string) item[HuiChuan.GroupEditor.NegativeWordsCount],
                HuiChuan.GroupEditor.NegativeQuerys == (string) item[HuiChuan.GroupEditor.NegativeQuerys],
                HuiChuan.GroupEditor.NegativeQuerysCount == (string) item[HuiChuan.GroupEditor.NegativeQuerysCount],
            };
        }

        /// <summary>
        /// The import variant of the row-based insert. The name comes from groupName instead of the
        /// row, Repeat is recomputed from that name with BTag.ComputeRepeatTag rather than
        /// MyMD5.GetRepeatTag, and LocalStatus comes from the caller.
        /// </summary>
        public static Parameter[] GetAccountImportParameter(DataReaderItem item, long aId,string groupName, NegativeWordModel wordsModel, string localStatus)
        {
            // Same start-date clamp as GetInsertParameter: a date before today becomes today at
            // local midnight.
            var aDate = MyConvert.ToDateTime((string)item[HuiChuan.GroupEditor.StartDate]);
            if (aDate < DateTime.Now.Date)
            {
                aDate = DateTime.Now.Date;
            }
            var aSartTime = MyConvert.ToDateTime((string)item[HuiChuan.GroupEditor.EndDate]); ;
            // The negative word columns come from wordsModel rather than the row.
            // ExactNegativeWords and its count fill the NegativeQuerys columns.
            return new Parameter[]
            {
                HuiChuan.GroupEditor.GroupId == aId,
                HuiChuan.GroupEditor.GroupName == groupName,
                HuiChuan.GroupEditor.Budget == (string) item[HuiChuan.GroupEditor.Budget],
                HuiChuan.GroupEditor.Pause == (string) item[HuiChuan.GroupEditor.Pause],
                HuiChuan.GroupEditor.RepeatTag == (string) item[HuiChuan.GroupEditor.RepeatTag],
                HuiChuan.GroupEditor.Repeat == BTag.ComputeRepeatTag(groupName),
                HuiChuan.GroupEditor.EditorTag == 1,
                HuiChuan.GroupEditor.ObjectiveType == MyConvert.ToShort((string) item[HuiChuan.GroupEditor.ObjectiveType], 0),
                HuiChuan.GroupEditor.LocalStatus == localStatus,
                HuiChuan.GroupEditor.DeliveryMode == (string) item[HuiChuan.GroupEditor.DeliveryMode],
                HuiChuan.GroupEditor.Schedule == (string) item[HuiChuan.GroupEditor.Schedule],
                HuiChuan.GroupEditor.StartDate == aDate,
                HuiChuan.GroupEditor.EndDate == aSartTime,
                HuiChuan.GroupEditor.AllRegion == (string) item[HuiChuan.GroupEditor.AllRegion],
                HuiChuan.GroupEditor.Regions == (string) item[HuiChuan.GroupEditor.Regions],

                HuiChuan.GroupEditor.NegativeWords == wordsModel.NegativeWords,
                HuiChuan.GroupEditor.NegativeWordsCount == wordsModel.NegativeWordsCount,
                HuiChuan.GroupEditor.NegativeQuerys == wordsModel.ExactNegativeWords,
                HuiChuan.GroupEditor.NegativeQuerysCount == wordsModel.ExactNegativeWordsCount,
            };
        }



        /// <summary>
        /// 更新RepeatTag列
        /// </summary>
        /// <param name="aIndex"></param>
        public static void UpdateTagRepeat(DBIndex aIndex)
        {
            // Only delegates, so it has exactly SetRepeat's effect: all three statements run in
            // order.
            SetRepeat(aIndex);
        }


        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aColumns"></param>
        /// <param name="aWhere"></param>
        /// <returns></returns>
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            // With aWhere null no condition is attached here, so the reader covers the whole
            // table. Copy passes null for aColumns.
            var aCommand = HuiChuan.GroupEditor.Select(aColumns);
            if (aWhere != null)
            {
                aCommand.WhereBuilder = aWhere;
            }

            return aCommand.ExecuteDataReader(aIndex);
        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aWhere"></param>
        /// <param name="aParameters"></param>
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Because of params, a call with no parameters passes an empty array, not null, and
            // that empty array is assigned. Only an explicit null keeps whatever Update() set up.
            // With aWhere null no condition is attached, so the update is not limited to any rows.
            var aCommand = HuiChuan.GroupEditor.Update();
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
        /// 更新
        /// </summary>
        /// <param name="aWhere"></param>
        /// <param name="aParameters"></param>
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Builds the same command as Update, with the same null handling, but returns it
            // instead of running it.
            var aCommand = HuiChuan.GroupEditor.Update();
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
        /// 拷贝，返回插入参数
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aOldGroupId"></param>
        /// <param name="aNewId"></param>
        /// <returns></returns>
        public static Parameter[] Copy(DBIndex aIndex, long aOldGroupId, long aNewId)
        {
            // First throws InvalidOperationException when no editor row has aOldGroupId. Nothing
            // is written here: the caller must insert the returned parameters, for example through
            // HuiChuan.GroupEditor.Insert as Insert does.
            var aItem = Selecte(aIndex, null, HuiChuan.GroupEditor.GroupId == aOldGroupId).Read().ToArray().First();

            return GetInsertParameter(aItem, aNewId);
        }


        /// <summary>
        /// 设置重复标识
        /// </summary>
        /// <param name="aIndex"></param>
        public static void SetRepeat(DBIndex aIndex)
        {
            // Every flag is cleared first, so a flag left by an earlier run (a group since renamed,
            // or a unique one flagged when rows matched themselves) does not survive pass two.
            // Then two passes, in this order. Pass one flags every row whose GroupName matches some row
            // not marked for deletion (EditorTag 3); a row is not matched with itself, so only a
            // row whose name another such row shares gets RepeatTag 1. Pass two clears the flag on every row except
            // the largest GroupId among flagged rows of each name. Example: ids 5 and 9 both named
            // "A" are both flagged, then 5 is cleared and only 9 keeps RepeatTag 1.
            Operation.ExecuteNonQuery(aIndex, @"UPDATE plan_group_editor SET RepeatTag = 0 WHERE RepeatTag <> 0");
            // A MySQL multi-table UPDATE joining the table to itself. The EditorTag test applies
            // only to the matching row b, so a row that is itself marked 3 can still be flagged
            // when a live row shares its name.
            Operation.ExecuteNonQuery(aIndex, @"UPDATE
                plan_group_editor
                INNER JOIN plan_group_editor as b ON plan_group_editor.GroupName = b.GroupName AND plan_group_editor.GroupId <> b.GroupId
                SET plan_group_editor.RepeatTag = 1 where b.EditorTag <> 3");
            // The inner FROM wraps the table in a derived table because MySQL refuses a subquery
            // that reads the very table being updated. The copy is taken first, so the subquery
            // sees the flags from the previous statement. Rows with a unique name are set to 0
            // again here, which changes nothing.
            Operation.ExecuteNonQuery(aIndex, @"UPDATE plan_group_editor pge
                        SET pge.RepeatTag = 0 
                        WHERE GroupId NOT IN (
                        SELECT MAX(GroupId) AS maxId 
                        FROM (SELECT * FROM plan_group_editor) p
                        WHERE p.RepeatTag = 1
                        GROUP BY p.GroupName);");
        }

        /// <summary>
        /// 清理
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aIds"></param>
        internal static void DeleteGroupTags(DBIndex aIndex, List<long> aIds)
        {
            // Runs BTag.DeleteTag for these groups as group material first, then removes the group
            // Tag rows directly. Both steps use the same GroupID list.
            BTag.DeleteTag(aIndex, aIds, ELocalMateriayType.Group, false, HuiChuan.Tag.GroupID == aIds.ToArray());
            // A second, unconditional delete on GroupID, so any Tag row for these groups left
            // after BTag.DeleteTag is also removed.
            Command command = HuiChuan.Tag.Delete();
            command.WhereBuilder = HuiChuan.Tag.GroupID == aIds.ToArray();
            command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 插入标签
        /// </summary>
        /// <param name="aId"></param>
        /// <param name="aType"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="aRepeat"></param>
        /// <returns></returns>
        public static Command InsertTagCommand(long aId, ETagType aType, string aLocalStatus, string aRepeat)
        {
            // For a group tag, Id and GroupID are both the group id and PlanID is 0. DataTypes 2
            // matches what GetEditorTagParameter filters on, so the parameters built there can
            // find this row.
            return HuiChuan.Tag.Insert(HuiChuan.Tag.Id == aId,
                HuiChuan.Tag.DataTypes == 2,
                HuiChuan.Tag.Tags == (int)aType,
                HuiChuan.Tag.LocalStatus == aLocalStatus,
                HuiChuan.Tag.RepeatStatus == aRepeat,
                HuiChuan.Tag.GroupID == aId,
                HuiChuan.Tag.PlanID == 0);
        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="aId"></param>
        /// <param name="aType"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="aRepeat"></param>
        /// <returns></returns>
        public static Command UpdateTagCommand(long aId, ETagType aType, string aLocalStatus, string aRepeat)
        {
            // Matches only on Id and DataTypes 2, not on GroupID or Tags, so the tag type itself
            // is overwritten along with LocalStatus and RepeatStatus.
            WhereBuilder aWhere = HuiChuan.Tag.Id == aId;
            aWhere.And(HuiChuan.Tag.DataTypes == 2);
            var aList = new ParameterArray();
            // The enum value is added as is, while InsertTagCommand casts it to int first.
            aList.Add(HuiChuan.Tag.Tags, aType);
            aList.Add(HuiChuan.Tag.LocalStatus, aLocalStatus);
            aList.Add(HuiChuan.Tag.RepeatStatus, aRepeat);
            return HuiChuan.Tag.Update(aList, aWhere);
        }

        /// <summary>
        /// 插入查找编辑的命令
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static Command InsertSelectEditEvent(params long[] datas)
        {
            // Reads from GroupList and Group and inserts by position. The 18 selected values map
            // in order onto the 18 editor columns below, and the constant 0 lands in EditorTag.
            // Adding a column means adding it at the same position in both lists.
            var aSelect = HuiChuan.GroupList.Select(HuiChuan.GroupList.GroupId, HuiChuan.GroupList.GroupName,
                HuiChuan.Group.FinanceState, HuiChuan.Group.ObjectiveType, HuiChuan.Group.Pause, HuiChuan.Group.Budget,
                HuiChuan.Group.Repeat, HuiChuan.Group.NegativeWords, HuiChuan.Group.NegativeQuerys,
                HuiChuan.Group.NegativeWordsCount, HuiChuan.Group.NegativeQuerysCount,
                HuiChuan.Group.DeliveryMode,
                HuiChuan.Group.StartDate, HuiChuan.Group.EndDate, HuiChuan.Group.Schedule,
                HuiChuan.Group.AllRegion, HuiChuan.Group.Regions, Column.ToValue(0));
            // With no ids the select has no filter and every group is copied.
            // InsertSelectEditEvent(5, 9) copies only those two groups.
            if (datas.Length > 0)
            {
                // Each id is wrapped in Value so the data layer can build the multi-id match on
                // Group.GroupId.
                aSelect.WhereBuilder = HuiChuan.Group.GroupId == datas.Select(a => new Value(a)).ToArray();
            }
            // The returned command is not executed here, and it inserts without removing existing
            // editor rows for the same ids first.
            var aCommand = HuiChuan.GroupEditor.InsertSelect(new SqlColumn[] { HuiChuan.GroupEditor.GroupId,
                HuiChuan.GroupEditor.GroupName,
                HuiChuan.GroupEditor.FinanceState,
                HuiChuan.GroupEditor.ObjectiveType,
                HuiChuan.GroupEditor.Pause, HuiChuan.GroupEditor.Budget,
                HuiChuan.GroupEditor.Repeat, HuiChuan.GroupEditor.NegativeWords,
                HuiChuan.GroupEditor.NegativeQuerys,
                HuiChuan.GroupEditor.NegativeWordsCount, HuiChuan.GroupEditor.NegativeQuerysCount,
                HuiChuan.GroupEditor.DeliveryMode,
                HuiChuan.GroupEditor.StartDate, HuiChuan.GroupEditor.EndDate, HuiChuan.GroupEditor.Schedule,
                HuiChuan.GroupEditor.AllRegion, HuiChuan.GroupEditor.Regions, HuiChuan.GroupEditor.EditorTag }, aSelect);

            return aCommand;
        }

        #endregion==========================================================================


        // 033 ModuleCopy's read of the units it copies: the groups with these ids, as the copy helpers read them.
        public static List<GroupEdit> QueryGroups(long accountId, List<long> groupIds) => HuiChuanClientData.HuiChuanClientQueries.GetGroupEdits(accountId, groupIds);
    }
}
