/*
 * Builds and runs the database commands for editing ad groups in the group-editor table, which
 * keeps each group's local edit state beside the group list and the tag table. Callers either
 * execute a helper directly against a DBIndex or collect the returned Command objects and run them
 * together, as Add, Delete and DeleteReAddCommand do. Rows read through GetJoinCommand carry both
 * group-editor and group-list columns, and several parameter builders depend on that. Rows are
 * marked by the integer Tag column: new rows get the Add tag, Restore resets it to Normal, and
 * soft deletes write the literal 3.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.ImportExport;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Import;
using QuaveNor;
using QuaveNor.SEM;
using System;
using System.Collections.Generic;
using System.Linq;
using EDataTypes = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType;
using EGroupTagType = Prilarix.Editor.SogouSEM.ETagType;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public class BGroupEditor
    {
        /// <summary>
        /// Names of the four negative-word columns: the plain and exact word lists and their
        /// counts.
        /// </summary>
        static List<string> ReCategoryColname = new List<string>
        {
            Sem.GroupEditor.NegativeWords.Name,
            Sem.GroupEditor.ExactNegativeWords.Name,
            Sem.GroupEditor.NegativeWordsCount.Name,
            Sem.GroupEditor.ExactNegativeWordsCount.Name,
        };

        #region Selecte
        public static Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            return GetJoinCommand(aColumns.ToArray());
        }
        /// <summary>
        /// Selects the requested editor columns inner-joined to the group list on GroupId, so each
        /// row also exposes group-list fields such as PlanId and GroupName.
        /// </summary>
        public static Command GetJoinCommand(SqlColumn[] aColumns)
        {
            var _Command = Sem.GroupEditor.Select(aColumns);
            _Command.InnerJoin(
                GroupList,
                new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId));
            return _Command;
        }

        /// <summary>
        /// Builds the tag-row fields for one group from explicit ids. The local status comes from
        /// the item's LocalStatus and the repeat status from its RepeatTag column. A call with
        /// exactly these four arguments binds here rather than to the overload with the optional
        /// aLocal, because C# prefers the candidate that needs no default substituted.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem item, long aId, long aPlanId, ETagType aType)
        {
            return new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.PlanID == aPlanId,
                Sem.Tag.DataTypes == (int)EDataTypes.Group,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == (string)item[Sem.GroupEditor.LocalStatus],
                Sem.Tag.RepeatStatus == (string)item[Sem.GroupEditor.RepeatTag],
            };
        }
        /// <summary>
        /// Takes the id from GroupEditor.GroupId and the plan from GroupList.PlanId, so the item
        /// must come from a joined read such as GetJoinCommand. Unlike the other item-based
        /// overloads, the repeat status is read from the Repeat column, not RepeatTag.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType)
        {
            return new Parameter[]
            {
                Sem.Tag.Id == (string)aItem[Sem.GroupEditor.GroupId],
                Sem.Tag.PlanID == (string)aItem[Sem.GroupList.PlanId],
                Sem.Tag.DataTypes == (int)EDataTypes.Group,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == (string)aItem[Sem.GroupEditor.LocalStatus],
                Sem.Tag.RepeatStatus == (string)aItem[Sem.GroupEditor.Repeat],
            };
        }
        /// <summary>
        /// Produces an insert-or-update on the tag table rather than a plain insert, so writing the
        /// tag again for the same group goes through InsertOrUpdate.
        /// </summary>
        public static Command GetEditorTagCommand(DataReaderItem aItem, ETagType aType)
        {
            return Sem.Tag.InsertOrUpdate(GetEditorTagParameter(aItem, aType));
        }
        /// <summary>
        /// Same fields as the four-argument overload, but a non-null aLocal replaces the item's
        /// LocalStatus. Callers reach this overload only by passing aLocal explicitly.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem item, long aId, long aPlanId, ETagType aType, string aLocal = null)
        {
            string local = (string)item[Sem.GroupEditor.LocalStatus];
            if (aLocal != null)
                local = aLocal;
            return new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.PlanID == aPlanId,
                Sem.Tag.DataTypes == (int)EDataTypes.Group,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == local,
                Sem.Tag.RepeatStatus == (string)item[Sem.GroupEditor.RepeatTag],
            };
        }
        /// <summary>
        /// Builds tag fields without any row data. By default the local status is the empty string
        /// and the repeat status is 0.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(long aId, long aPlanId, ETagType aType, string aLocal = "", long aRepeat = 0)
        {
            return new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.PlanID == aPlanId,
                Sem.Tag.DataTypes == (int)EDataTypes.Group,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == aLocal,
                Sem.Tag.RepeatStatus == aRepeat,
            };
        }
        #endregion

        #region Delete
        /// <summary>
        /// Removes the editor rows for every id in the list and returns the affected-row count.
        /// </summary>
        public static int Delete(DBIndex aIndex, List<long> aIDs)
        {
            return Sem.GroupEditor.Delete(Sem.GroupEditor.GroupId == aIDs.ToArray()).ExecuteNonQuery(aIndex);
        }
        public static Command DeleteCommand(List<long> aIds)
        {
            return Sem.GroupEditor.Delete(Sem.GroupEditor.GroupId == aIds.ToArray());
        }
        /// <summary>
        /// Soft delete: the rows stay in place and only their Tag is set to the literal 3.
        /// </summary>
        public static int UpdateToDelete(DBIndex aIndex, List<long> aId)
        {
            var _Command = Sem.GroupEditor.Update(
                Sem.GroupEditor.Tag == 3);
            _Command.WhereBuilder = Sem.GroupEditor.GroupId == aId.ToArray();
            return _Command.ExecuteNonQuery(aIndex);
        }
        public static Command UpdateToDeleteCommand(List<long> aIds)
        {
            var _Command = Sem.GroupEditor.Update(
                Sem.GroupEditor.Tag == 3);
            _Command.WhereBuilder = Sem.GroupEditor.GroupId == aIds.ToArray();
            return _Command;
        }
        #endregion

        #region Insert
        /// <summary>
        /// Builds a full editor insert for a copied group. Every value field is taken from the
        /// item, while the id comes from aId, Tag is forced to Add, and Status comes from
        /// BTag.GetEffectStatus for groups.
        /// </summary>
        public static Parameter[] GetInsertParameter(DataReaderItem item, long aId)
        {
            return new Parameter[]
            {
                Sem.GroupEditor.GroupId == aId,
                Sem.GroupEditor.GroupName == (string)item[Sem.GroupEditor.GroupName],
                Sem.GroupEditor.MaxPrice == (string)item[Sem.GroupEditor.MaxPrice],
                Sem.GroupEditor.NegativeWords == (string)item[Sem.GroupEditor.NegativeWords],
                Sem.GroupEditor.NegativeWordsCount == (string)item[Sem.GroupEditor.NegativeWordsCount],
                Sem.GroupEditor.ExactNegativeWords == (string)item[Sem.GroupEditor.ExactNegativeWords],
                Sem.GroupEditor.ExactNegativeWordsCount == (string)item[Sem.GroupEditor.ExactNegativeWordsCount],
                Sem.GroupEditor.PriceRatio == (string)item[Sem.GroupEditor.PriceRatio],
                Sem.GroupEditor.Pause == (string)item[Sem.GroupEditor.Pause],
                Sem.GroupEditor.RepeatTag == (string)item[Sem.GroupEditor.RepeatTag],
                Sem.GroupEditor.Repeat == (string)item[Sem.GroupEditor.Repeat],
                Sem.GroupEditor.Tag == (int)EGroupTagType.Add,
                Sem.GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Group),
                Sem.GroupEditor.PcPriceRatio == (string)item[Sem.GroupEditor.PcPriceRatio],
            };
        }

        /// <summary>
        /// Executes the insert from GetInsertParameter immediately and returns the affected-row
        /// count.
        /// </summary>
        public static int Insert(DBIndex aIndex, DataReaderItem aItem, long aId)
        {
            return Sem.GroupEditor.Insert(GetInsertParameter(aItem, aId)).ExecuteNonQuery(aIndex);
        }
        #endregion

        #region Restore
        //切换账户时，每个账户都有初始数据，不需要更新所有列，只更新id关联的
        public static int Restore(DBIndex aIndex, DataReader _Row, long aId)
        {
            // The source row must expose the GroupList name, the Group value columns and
            // GroupEditor.PcPriceRatio. Numeric and date values arrive as strings and go through
            // MyConvert. The row is reset to the Normal tag with an empty LocalStatus, and Status
            // is left unchanged.
            var _Command = Sem.GroupEditor.Update(

            Sem.GroupEditor.GroupName == _Row[Sem.GroupList.GroupName].ToString(),
            Sem.GroupEditor.MaxPrice == MyConvert.ToDouble((string)_Row[Sem.Group.MaxPrice]),
            Sem.GroupEditor.NegativeWords == _Row[Sem.Group.NegativeWords].ToString(),
            Sem.GroupEditor.ExactNegativeWords == _Row[Sem.Group.ExactNegativeWords].ToString(),
            Sem.GroupEditor.PriceRatio == MyConvert.ToDouble((string)_Row[Sem.Group.PriceRatio]),
            Sem.GroupEditor.PcPriceRatio == MyConvert.ToDouble((string)_Row[Sem.GroupEditor.PcPriceRatio]),
            Sem.GroupEditor.Pause == MyConvert.ToShort((string)_Row[Sem.Group.Pause]),
            Sem.GroupEditor.NegativeWordsCount == MyConvert.ToInt((string)_Row[Sem.Group.NegativeWordsCount]),
            Sem.GroupEditor.ExactNegativeWordsCount == MyConvert.ToInt((string)_Row[Sem.Group.ExactNegativeWordsCount]),
            Sem.GroupEditor.UpdateTime == MyConvert.ToDateTime((string)_Row[Sem.Group.UpdateTime]),
            Sem.GroupEditor.Tag == (int)EGroupTagType.Normal,
            Sem.GroupEditor.LocalStatus == "",
            Sem.GroupEditor.Repeat == MyConvert.ToLong((string)_Row[Sem.Group.Repeat]));
            _Command.WhereBuilder = Sem.GroupEditor.GroupId == aId;
            return _Command.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Same update as Restore, returned unexecuted, except that it also copies Status from the
        /// source group row.
        /// </summary>
        public static Command RestoreCommand(DataReader _Row, long aId)
        {
            var _Command = Sem.GroupEditor.Update(

            Sem.GroupEditor.GroupName == _Row[Sem.GroupList.GroupName].ToString(),
            Sem.GroupEditor.MaxPrice == MyConvert.ToDouble((string)_Row[Sem.Group.MaxPrice]),
            Sem.GroupEditor.NegativeWords == _Row[Sem.Group.NegativeWords].ToString(),
            Sem.GroupEditor.ExactNegativeWords == _Row[Sem.Group.ExactNegativeWords].ToString(),
            Sem.GroupEditor.PriceRatio == MyConvert.ToDouble((string)_Row[Sem.Group.PriceRatio]),
            Sem.GroupEditor.PcPriceRatio == MyConvert.ToDouble((string)_Row[Sem.GroupEditor.PcPriceRatio]),
            Sem.GroupEditor.Status == MyConvert.ToShort((string)_Row[Sem.Group.Status]),
            Sem.GroupEditor.Pause == MyConvert.ToShort((string)_Row[Sem.Group.Pause]),
            Sem.GroupEditor.NegativeWordsCount == MyConvert.ToInt((string)_Row[Sem.Group.NegativeWordsCount]),
            Sem.GroupEditor.ExactNegativeWordsCount == MyConvert.ToInt((string)_Row[Sem.Group.ExactNegativeWordsCount]),
            Sem.GroupEditor.UpdateTime == MyConvert.ToDateTime((string)_Row[Sem.Group.UpdateTime]),
            Sem.GroupEditor.Tag == (int)EGroupTagType.Normal,
            Sem.GroupEditor.LocalStatus == "",
            Sem.GroupEditor.Repeat == MyConvert.ToLong((string)_Row[Sem.Group.Repeat]));
            _Command.WhereBuilder = Sem.GroupEditor.GroupId == aId;
            return _Command;
        }
        #endregion

        #region Update
        /// <summary>
        /// Runs both repeat-propagation updates in SetRepeat for one parent id.
        /// </summary>
        public static void UpdateTagRepeat(DBIndex aIndex, long aParentId)
        {
            SetRepeat(aIndex, aParentId);
        }
        public static void UpdateTagRepeat(DBIndex aIndex, List<long> aParentIds)
        {
            // Duplicates are removed so each parent's two update statements run once. An empty
            // list runs nothing.
            aParentIds = aParentIds.Distinct().ToList();
            foreach (var item in aParentIds)
            {
                UpdateTagRepeat(aIndex, item);
            }
        }

        /// <summary>
        /// The supplied Parameters replace those of the bare update, and a where clause is attached
        /// only when aWhere is non-null. The affected-row count is discarded.
        /// </summary>
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            var _Command = Sem.GroupEditor.Update();
            if (aParameters != null)
                _Command.Parameters = aParameters;
            if (aWhere != null)
                _Command.WhereBuilder = aWhere;
            _Command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds the same update as Update but returns it unexecuted, so it can be batched with
        /// other commands.
        /// </summary>
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            var _Command = Sem.GroupEditor.Update();
            if (aParameters != null)
                _Command.Parameters = aParameters;
            if (aWhere != null)
                _Command.WhereBuilder = aWhere;
            return _Command;
        }
        #endregion

        #region Select
        /// <summary>
        /// Reads the given editor columns. A where clause is attached only when aWhere is provided.
        /// </summary>
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            var _Command = Sem.GroupEditor.Select(aColumns);
            if (aWhere != null)
                _Command.WhereBuilder = aWhere;
            return _Command.ExecuteDataReader(aIndex);
        }
        #endregion

        #region Copy
        /// <summary>
        /// Reads the rows for aOldId with no column list and takes the first one. LINQ First throws
        /// InvalidOperationException when no row exists. The row is then turned into insert
        /// parameters under aNewId, with Tag Add and the effect status. Nothing is written here;
        /// the caller must run the insert.
        /// </summary>
        public static Parameter[] Copy(DBIndex aIndex, long aOldId, long aNewId)
        {
            return BGroupEditor.GetInsertParameter(
                Selecte(
                    aIndex: aIndex,
                    aColumns: null,
                    aWhere: Sem.GroupEditor.GroupId == aOldId
                    ).Read().ToArray().First(),
                    aNewId);
        }
        #endregion

        #region 导入
        /// <summary>
        /// Copies each requested column except those in AddGroupIgnoreColumns. The negative-word
        /// fields are then taken from the NegativeWordModel when the import setting's NoWord1Opt is
        /// Ignore, and from the source item otherwise. Finally, tag 1, the new id, the local status
        /// and the effect status are appended.
        /// </summary>
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, List<SqlColumn> aColumns, NegativeWordModel negativeWord, ImportSelectResult aResult, string aLocal = "")
        {
            var returnValue = new ParameterArray();
            foreach (var item in aColumns)
            {
                if (!AccountImportHelper.AddGroupIgnoreColumns.Contains(item.Name))
                    BTag.AddPara(item.Column, aItem[item].Value, ref returnValue);
            }
            if (aResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
            {
                returnValue.Add(Sem.GroupEditor.NegativeWords, negativeWord.NegativeWords, false);
                returnValue.Add(Sem.GroupEditor.NegativeWordsCount, negativeWord.NegativeWordsCount, false);
                returnValue.Add(Sem.GroupEditor.ExactNegativeWords, negativeWord.ExactNegativeWords, false);
                returnValue.Add(Sem.GroupEditor.ExactNegativeWordsCount, negativeWord.ExactNegativeWordsCount, false);
            }
            else
            {
                returnValue.Add(Sem.GroupEditor.NegativeWords, aItem[Sem.GroupEditor.NegativeWords].ToString(), false);
                returnValue.Add(Sem.GroupEditor.NegativeWordsCount, aItem[Sem.GroupEditor.NegativeWordsCount].Value, false);
                returnValue.Add(Sem.GroupEditor.ExactNegativeWords, aItem[Sem.GroupEditor.ExactNegativeWords].ToString(), false);
                returnValue.Add(Sem.GroupEditor.ExactNegativeWordsCount, aItem[Sem.GroupEditor.ExactNegativeWordsCount].Value, false);
            }
            returnValue.Add(Sem.GroupEditor.Tag, 1, false);
            returnValue.Add(Sem.GroupEditor.GroupId, aId, false);
            returnValue.Add(Sem.GroupEditor.LocalStatus, aLocal, false);
            returnValue.Add(Sem.GroupEditor.Status, BTag.GetEffectStatus(EMaterialType.Group), false);
            return returnValue;
        }

        /// <summary>
        /// Fills the caller's _Array in place with only the changed fields. For each source column
        /// not listed in UpdateGroupIgnoreColumns, CsvImportHelper.CheckParameter compares the
        /// imported value with the stored one, and only a non-null result is added.
        /// </summary>
        public static void GetImportUpdateParamete(ParameterArray _Array, DataReaderItem value, DataReaderItem isExist, NegativeWordModel aNegativeModel)
        {
            foreach (var item in BGroup.mAllSource)
            {
                if (!AccountImportHelper.UpdateGroupIgnoreColumns.Contains(item.Name))
                {
                    var newValue = value[item];
                    var oldValue = isExist[item];
                    var aCheck = CsvImportHelper.CheckParameter(item, newValue, oldValue);
                    if (aCheck != null)
                        BTag.AddPara(item.Column, aCheck, ref _Array);
                }
            }
            // When a negative-word model is given, each of its four fields is compared against the
            // stored value and added only if CheckParameter reports a difference. A null model
            // leaves the stored negative words untouched.
            if (aNegativeModel != null)
            {
                string aOldNegativeWords = isExist[Sem.GroupEditor.NegativeWords].ToString();
                string aOldNegativeWordsCount = (string)isExist[Sem.GroupEditor.NegativeWordsCount];
                string aOldExactNegativeWords = isExist[Sem.GroupEditor.ExactNegativeWords].ToString();
                string aOldExactNegativeWordsCount = (string)isExist[Sem.GroupEditor.ExactNegativeWordsCount];
                if (CsvImportHelper.CheckParameter(Sem.GroupEditor.NegativeWords, aNegativeModel.NegativeWords, aOldNegativeWords) != null)
                    _Array.Add(Sem.GroupEditor.NegativeWords, aNegativeModel.NegativeWords, false);
                if (CsvImportHelper.CheckParameter(Sem.GroupEditor.NegativeWordsCount, aNegativeModel.NegativeWordsCount, aOldNegativeWordsCount) != null)
                    _Array.Add(Sem.GroupEditor.NegativeWordsCount, aNegativeModel.NegativeWordsCount, false);
                if (CsvImportHelper.CheckParameter(Sem.GroupEditor.NegativeWords, aNegativeModel.ExactNegativeWords, aOldExactNegativeWords) != null)
                    _Array.Add(Sem.GroupEditor.ExactNegativeWords, aNegativeModel.ExactNegativeWords, false);
                if (CsvImportHelper.CheckParameter(Sem.GroupEditor.NegativeWords, aNegativeModel.ExactNegativeWordsCount, aOldExactNegativeWordsCount) != null)
                    _Array.Add(Sem.GroupEditor.ExactNegativeWordsCount, aNegativeModel.ExactNegativeWordsCount, false);
            }
        }
        #endregion

        #region 私有方法

        //设置推广组正常数据和修改操作的父类的tag值
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            // The first statement sets repeat to the parent id on rows with tag 1, status 2 and
            // state other than -3. It applies only when another non-(-3)-state row with the same
            // group_id has tag -1 or -2 and repeat equal to the parent. For example, with
            // aParentId 42, a tag 1 / status 2 row sharing its group_id with a tag -2 row whose
            // repeat is 42 gets repeat 42.
            Operation.ExecuteNonQuery(
            aIndex,
            string.Format(@"update sem_group_editor set repeat = {0}
                            where  tag=1
                            and status=2 and state <>-3
                            and group_id in (
                                    select group_id
                                    FROM sem_group_editor
                                    where tag in(-1,-2) and repeat={1}
                                    and state <>-3
                            )", aParentId, aParentId));
            // The second statement does the same for repeat_tag, matching rows with tag -3 whose
            // repeat_tag equals the parent id.
            Operation.ExecuteNonQuery(
            aIndex,
            string.Format(@"update sem_group_editor set repeat_tag = {0}
                            where  tag=1
                            and status=2 and state <>-3
                            and group_id in (
                                    select group_id
                                    FROM sem_group_editor
                                    where tag=-3 and repeat_tag={1}
                                    and state <>-3
                            )", aParentId, aParentId));
        }

        /// <summary>
        /// The add commands for the new group come first and the source's removal follows. The
        /// removal uses aIsDelete false, so a source still tagged Add is left in place and only an
        /// existing source is soft-deleted.
        /// </summary>
        public static List<Command> DeleteReAddCommand(long aNewId, long aNewPlanId, long aSourceId, long aSourcePlanId, DataReaderItem aItem)
        {
            var _Array = new List<Command>();
            _Array.AddRange(Add(aNewId, aNewPlanId, aItem));
            _Array.AddRange(Delete(aSourceId, aSourcePlanId, aItem, false));
            return _Array;
        }
        /// <summary>
        /// Returns three commands in order: the editor insert with the Add tag, the group-list row
        /// holding the new id, plan and name, and an Add tag record. These named arguments bind to
        /// the four-argument tag overload.
        /// </summary>
        public static List<Command> Add(long aNewId, long aNewPlanId, DataReaderItem aItem)
        {
            return new List<Command>
                {
                    Sem.GroupEditor.Insert(
                        BGroupEditor.GetInsertParameter(
                            item: aItem,
                            aId: aNewId)),
                    BGroupList.InsertCommand(aNewId, aNewPlanId,(string)aItem[Sem.GroupEditor.GroupName]),
                    BTag.TagCommand(BGroupEditor.GetEditorTagParameter(item: aItem, aId: aNewId, aPlanId: aNewPlanId, aType: ETagType.Add))
                };
        }

        /// <summary>
        /// The outcome depends on the row's current Tag. For a group still tagged Add, all of its
        /// editor, group-list and tag rows are removed, but only when aIsDelete is true; otherwise
        /// an empty list comes back. For any other group, the row is soft-deleted with tag 3 and a
        /// Delete tag record is written.
        /// </summary>
        public static List<Command> Delete(long aGroupId, long aPlanId, DataReaderItem aItem, bool aIsDelete = true)
        {
            var _Array = new List<Command>();
            var _List = new List<long>() { aGroupId };
            if ((int)aItem[Sem.GroupEditor.Tag] == (int)EGroupTagType.Add)
            {
                if (aIsDelete)
                {
                    _Array.Add(BGroupEditor.DeleteCommand(_List));
                    _Array.Add(BGroupList.DeleteCommand(_List));
                    _Array.Add(BTag.DeleteTagCommand(_List, ELocalMateriayType.Group, true));
                }
            }
            else
            {
                _Array.Add(BGroupEditor.UpdateToDeleteCommand(_List));
                _Array.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(
                    item: aItem,
                    aId: aGroupId,
                    aPlanId: aPlanId,
                    aType: ETagType.Delete)));
            }
            return _Array;
        }

        /// <summary>
        /// Uses a plain insert into the tag table, unlike GetEditorTagCommand, which inserts or
        /// updates.
        /// </summary>
        public static Command InsertTagCommand(long aId, long aPlanId, ETagType aType, string aLocalStatus = null, int aRepeatStatus = 0)
        {
            return Sem.Tag.Insert(GetParameter(aId, aPlanId, aType, aLocalStatus, aRepeatStatus));
        }
        /// <summary>
        /// Writes aId into both the tag Id and the GroupID field. The local status defaults to null
        /// here, while GetEditorTagParameter defaults it to the empty string.
        /// </summary>
        public static Parameter[] GetParameter(long aId, long aPlanId, ETagType aType, string aLocalStatus = null, int aRepeat = 0)
        {
            return new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.DataTypes == (int)EDataTypes.Group,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == aLocalStatus,
                Sem.Tag.RepeatStatus == aRepeat,
                Sem.Tag.GroupID == aId,
                Sem.Tag.PlanID == aPlanId
            };
        }
        #endregion
    }
}
