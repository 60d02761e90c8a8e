/*
 * Builds the database commands and column-value sets that copy panorama ideas into the local
 * editor table and track them in the tag table. Rows can enter the editor table one at a time
 * through BuildEditorParameters, which marks each new row with the Add tag, or in bulk through
 * SelectIdeasForInsert. UpdateFromItem and BuildUpdateFromItem later overwrite a row with online
 * values and set it back to the Default tag. Methods that take a DBIndex run their command at once
 * and mostly return the affected-row count, while the others return a Command or a parameter array
 * for the caller to run or combine. The class keeps no state, so its calls can run in any order.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;

namespace CommandHost
{
    /// <summary>
    /// 高级版编辑器之各语法数据对象层
    /// </summary>
    internal class PanoramaEditorQueries
    {
        /// <summary>
        /// Pairs each tag column with a value from one reader row. The row must carry both
        /// editor-table columns and IdeaList columns (IdeaId, LocalStatus, Repeat, GroupId,
        /// PlanId), such as a row read through SelectIdeasJoined. DataTypes and Tags come from the
        /// arguments, not the row. The row values are cast with (string), so each of those fields
        /// must hold a string or null, or the cast throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] TagFilter(DataReaderItem aItem, ETagType aTagType)
        {
            return new Parameter[]
            {
                 Tag.Id == (string)aItem[SEMSeniorPanoramaEditor.IdeaId],
                 Tag.DataTypes == (long)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorPanorama,
                 Tag.Tags == (int)aTagType, 

                 Tag.LocalStatus == (string)aItem[SEMSeniorPanoramaEditor.LocalStatus],
                 Tag.RepeatStatus == (string)aItem[SEMSeniorPanoramaEditor.Repeat],
                 Tag.GroupID == (string)aItem[IdeaList.GroupId],
                 Tag.PlanID == (string)aItem[IdeaList.PlanId],
            };
        }

        /// <summary>
        /// Returns an unexecuted select over the editor table with the requested columns. Because
        /// it is an inner join on IdeaId, only editor rows that also have a matching IdeaList row
        /// come back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command SelectIdeasJoined(List<SqlColumn> aColumnList)
        {
            // ToArray copies the caller's list, so later changes to aColumnList do not affect this
            // command.
            var select = SEMSeniorPanoramaEditor.Select(aColumnList.ToArray());

            select.InnerJoin(IdeaList, new ColumnPair(SEMSeniorPanoramaEditor.IdeaId, IdeaList.IdeaId));
            return select;
        }

        /// <summary>
        /// 在本地编辑数据库中更新编辑数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int MarkAsUpdate(DBIndex db, List<long> aIdeaIds)
        {
            // Marks every listed idea with the Delete tag (3) in one statement; returns the number of
            // rows changed.
            var update = SEMSeniorPanoramaEditor.Update(SEMSeniorPanoramaEditor.EditorTag == (long)Prilarix.HuiChuan.ETagType.Delete);
            // The array comparison restricts the update to the listed idea ids only.
            update.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == aIdeaIds.ToArray();
            return update.ExecuteNonQuery(db);
        }

        /// <summary>
        /// 从本地数据库对应的编辑数据库中删除编辑数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteByIds(DBIndex db, List<long> aIdeaIds)
        {
            // Removes the editor rows whose IdeaId is in the list and returns the number of rows
            // deleted.
            return SEMSeniorPanoramaEditor.Delete(SEMSeniorPanoramaEditor.IdeaId == aIdeaIds.ToArray()).ExecuteNonQuery(db);
        }

        /// <summary>
        /// Runs the insert at once and returns the affected-row count. BuildInsertEditor takes the
        /// same arguments but returns the command unexecuted so it can be batched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int InsertEditorRow(DBIndex db, DataReaderItem readerItem,
                                                    long idea_id, string sLocalChange, Dictionary<SqlColumn,object> customColumn=null)
        {
            return SEMSeniorPanoramaEditor.Insert(BuildEditorParameters(readerItem, idea_id, sLocalChange, customColumn)).ExecuteNonQuery(db);
        }

        /// <summary>
        /// 插入参数化版本
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command BuildInsertEditor(DataReaderItem readerItem,
                                                    long idea_id, string sLocalChange, Dictionary<SqlColumn, object> customColumn = null)
        {
            // Same row contents as InsertEditorRow. Only the execution is left to the caller.
            return SEMSeniorPanoramaEditor.Insert(BuildEditorParameters(readerItem, idea_id, sLocalChange, customColumn));
        }

        /// <summary>
        /// Builds a full editor row from a reader row under a new id. Every new row is tagged
        /// the Add tag and gets the effective status for an Idea, whatever the source row
        /// held.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildEditorParameters(DataReaderItem dr,
                                               long idea_id, string sLocalStatus = null, Dictionary<SqlColumn, object> customColumn = null)
        {
            // The overrides are re-keyed from SqlColumn to Column so they can be looked up with
            // the editor table's columns below. If two SqlColumns map to the same Column,
            // ToDictionary throws ArgumentException.
            Dictionary<Column, object> colValues = null;
            if (customColumn != null)
            {
                // Only Targeturl and Picimg are looked up in the overrides further down, so any
                // other key in customColumn is ignored.
                colValues = customColumn.ToDictionary(_ => _.Key.Column, _ => _.Value);
            }

            // Only serves as the out target for the two TryGetValue calls. Its initial value is
            // never written into a parameter.
            object value = "";

            // A null sLocalStatus keeps the source row's LocalStatus. Any non-null value replaces
            // it, including an empty string: passing "" gives the new row an empty LocalStatus
            // even when the source row held something.
            string localStatus = (string)dr[SEMSeniorPanoramaEditor.LocalStatus];
            if (sLocalStatus != null)
            {
                localStatus = sLocalStatus;
            }

            // IdeaId comes from the argument, so the same source row can be copied under a new id.
            // UpdateTime and StyleType are not in this array, so an insert built from it does not
            // set them.
            return new Parameter[]
            {
                 SEMSeniorPanoramaEditor.IdeaId == idea_id,
                 SEMSeniorPanoramaEditor.Title == (string)dr[SEMSeniorPanoramaEditor.Title],
                 SEMSeniorPanoramaEditor.Showurl == (string)dr[SEMSeniorPanoramaEditor.Showurl],
                 SEMSeniorPanoramaEditor.Targeturl == (colValues != null && colValues.TryGetValue(SEMSeniorPanoramaEditor.Targeturl, out value) ? MyConvert.ToString(value) : (string)dr[SEMSeniorPanoramaEditor.Targeturl]),
                 SEMSeniorPanoramaEditor.Desctext == (string)dr[SEMSeniorPanoramaEditor.Desctext],
                 SEMSeniorPanoramaEditor.Picimg == (colValues != null && colValues.TryGetValue(SEMSeniorPanoramaEditor.Picimg, out value) ? MyConvert.ToString(value) : (string)dr[SEMSeniorPanoramaEditor.Picimg]),
                 SEMSeniorPanoramaEditor.ImageLibRelations == (string)dr[SEMSeniorPanoramaEditor.ImageLibRelations],
                 SEMSeniorPanoramaEditor.AppLibRelations == (string)dr[SEMSeniorPanoramaEditor.AppLibRelations],
                 SEMSeniorPanoramaEditor.PhoneLibRelation == (string)dr[SEMSeniorPanoramaEditor.PhoneLibRelation],
                 SEMSeniorPanoramaEditor.NegativeReason == (string)dr[SEMSeniorPanoramaEditor.NegativeReason],
                 SEMSeniorPanoramaEditor.Pause == (string)dr[SEMSeniorPanoramaEditor.Pause],
                 SEMSeniorPanoramaEditor.ShowMode == (string)dr[SEMSeniorPanoramaEditor.ShowMode],
                 SEMSeniorPanoramaEditor.RepeatTag == (string)dr[SEMSeniorPanoramaEditor.RepeatTag],
                 SEMSeniorPanoramaEditor.Repeat == (string)dr[SEMSeniorPanoramaEditor.Repeat],
                 SEMSeniorPanoramaEditor.EditorTag == (long)Prilarix.HuiChuan.ETagType.Add,
                 SEMSeniorPanoramaEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                 SEMSeniorPanoramaEditor.LocalStatus == localStatus,
            };
        }

        /// <summary>
        /// 将node更新至编辑数据库中
        /// </summary>
        /// <param name="item">已经插入更新表中的idea节点</param>
        /// <param name="aNode">已经更新的idea</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command BuildUpdateFromItem(DataReaderItem item, long aNode)
        {
            // Overwrites the editor row with the online values and resets it to the Default tag
            // with an empty LocalStatus, so after this the row no longer counts as a pending local
            // edit. Must stay identical to UpdateFromItem.
            var t = SEMSeniorPanoramaEditor.Update(
                       SEMSeniorPanoramaEditor.Title == item[SEMSeniorPanorama.Title].ToString(),
                       SEMSeniorPanoramaEditor.Showurl == item[SEMSeniorPanorama.Showurl].ToString(),
                       SEMSeniorPanoramaEditor.Targeturl == item[SEMSeniorPanorama.Targeturl].ToString(),
                       SEMSeniorPanoramaEditor.Desctext == item[SEMSeniorPanorama.Desctext].ToString(),
                       SEMSeniorPanoramaEditor.Picimg == item[SEMSeniorPanorama.Picimg].ToString(),
                       SEMSeniorPanoramaEditor.ImageLibRelations == item[SEMSeniorPanorama.ImageLibRelations].ToString(),
                       SEMSeniorPanoramaEditor.AppLibRelations == item[SEMSeniorPanorama.AppLibRelations].ToString(),
                       SEMSeniorPanoramaEditor.PhoneLibRelation == item[SEMSeniorPanorama.PhoneLibRelation].ToString(),
                       SEMSeniorPanoramaEditor.NegativeReason == item[SEMSeniorPanorama.NegativeReason].ToString(),
                       SEMSeniorPanoramaEditor.Pause == MyConvert.ToShort((string)item[SEMSeniorPanorama.Pause], 0),
                       SEMSeniorPanoramaEditor.UpdateTime == MyConvert.ToDateTime((string)item[SEMSeniorPanorama.UpdateTime]),
                       SEMSeniorPanoramaEditor.EditorTag == (long)Prilarix.HuiChuan.ETagType.Default,
                       SEMSeniorPanoramaEditor.LocalStatus == "",
                       SEMSeniorPanoramaEditor.State == MyConvert.ToShort((string)item[SEMSeniorPanorama.State], 0));

            // aNode is compared with IdeaId, so it must be the idea id of the editor row to
            // overwrite.
            t.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == aNode;
            return t;
        }

        /// <summary>
        /// Executes the same assignments as BuildUpdateFromItem straight away and returns the
        /// affected-row count, which is 0 when no editor row has that IdeaId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateFromItem(DBIndex db, DataReaderItem item, long aNode)
        {
            // Any change to these assignments has to be made in BuildUpdateFromItem too, or the
            // batched and direct paths will leave editor rows in different states.
            var t = SEMSeniorPanoramaEditor.Update(
                       SEMSeniorPanoramaEditor.Title == item[SEMSeniorPanorama.Title].ToString(),
                       SEMSeniorPanoramaEditor.Showurl == item[SEMSeniorPanorama.Showurl].ToString(),
                       SEMSeniorPanoramaEditor.Targeturl == item[SEMSeniorPanorama.Targeturl].ToString(),
                       SEMSeniorPanoramaEditor.Desctext == item[SEMSeniorPanorama.Desctext].ToString(),
                       SEMSeniorPanoramaEditor.Picimg == item[SEMSeniorPanorama.Picimg].ToString(),
                       SEMSeniorPanoramaEditor.ImageLibRelations == item[SEMSeniorPanorama.ImageLibRelations].ToString(),
                       SEMSeniorPanoramaEditor.AppLibRelations == item[SEMSeniorPanorama.AppLibRelations].ToString(),
                       SEMSeniorPanoramaEditor.PhoneLibRelation == item[SEMSeniorPanorama.PhoneLibRelation].ToString(),
                       SEMSeniorPanoramaEditor.NegativeReason == item[SEMSeniorPanorama.NegativeReason].ToString(),
                       SEMSeniorPanoramaEditor.Pause == MyConvert.ToShort((string)item[SEMSeniorPanorama.Pause], 0),
                       SEMSeniorPanoramaEditor.UpdateTime == MyConvert.ToDateTime((string)item[SEMSeniorPanorama.UpdateTime]),
                       SEMSeniorPanoramaEditor.EditorTag == (long)Prilarix.HuiChuan.ETagType.Default,
                       SEMSeniorPanoramaEditor.LocalStatus == "",
                       SEMSeniorPanoramaEditor.State == MyConvert.ToShort((string)item[SEMSeniorPanorama.State], 0)

            );

            t.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == aNode;
            return t.ExecuteNonQuery(db);
        }

        /// <summary>
        /// 将SEMSeniorPanoramaEditor表数据进行强制编辑
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateWhere(DBIndex db, WhereBuilder aWhereBuilder, params Parameters[] aParameters)
        {
            // The update starts with no assignments. It gets its columns only from aParameters and
            // its filter only from aWhereBuilder.
            var t = SEMSeniorPanoramaEditor.Update();
            // A null aParameters leaves the command without assignments.
            if (aParameters != null)
            {
                t.Parameters = aParameters;
            }

            // When aWhereBuilder is null the command is given no filter of its own.
            if (aWhereBuilder != null)
            {
                t.WhereBuilder = aWhereBuilder;
            }

            // The affected-row count is discarded, so callers cannot tell whether any row matched.
            t.ExecuteNonQuery(db);
        }

        /// <summary>
        /// 依据where条件加载高级版编辑数据表中的内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectEditor(DBIndex db, SqlColumn[] aColumns, WhereBuilder aWhereBuilder = null)
        {
            // Returns an open reader over the editor table, and the caller is responsible for it.
            // With no aWhereBuilder the select has no filter.
            var selectSubject = SEMSeniorPanoramaEditor.Select(aColumns);
            if (aWhereBuilder != null)
            {
                selectSubject.WhereBuilder = aWhereBuilder;
            }

            return selectSubject.ExecuteDataReader(db);
        }

        /// <summary>
        /// Reads the editor row for aIdeaId and turns it into insert parameters for a new row with
        /// id aTargetIdeaId, keeping the stored LocalStatus and using no overrides. First throws
        /// InvalidOperationException if no editor row has that id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildParametersById(DBIndex db, long aIdeaId, long aTargetIdeaId)
        {
            // Only the first matching row is used. Read().ToArray() loads every matching row
            // before First picks one.
            return BuildEditorParameters(SelectEditor(db, null, SEMSeniorPanoramaEditor.IdeaId == aIdeaId).Read().ToArray().First(), aTargetIdeaId, null, null);
        }

        /// <summary>
        /// Builds the values for one tag-table row of the SEMSeniorPanorama data type. sLocalChange
        /// defaults to "" and aRepeatStatus to 0. A caller that passes null explicitly, as
        /// InsertTag and InsertTagRow do by default, stores null rather than "" in LocalStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagParameters(long aIdeaId, long aPlanId, long aGroupId, ETagType aTagType, string sLocalChange = "", long aRepeatStatus = 0L)
        {
            return new Parameter[]
            {
                 Tag.Id == aIdeaId,
                 Tag.PlanID == aPlanId,
                 Tag.GroupID == aGroupId,
                 Tag.DataTypes == (long)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorPanorama,
                 Tag.Tags == (int)aTagType,
                 Tag.LocalStatus == sLocalChange,
                 Tag.RepeatStatus == aRepeatStatus,
            };
        }

        /// <summary>
        /// Same row as BuildInsertEditor with no overrides, with the id placed first in the
        /// argument list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertEditorFromItem(long aIdeaId, DataReaderItem dr, string sLocalChange = null)
        {
            return SEMSeniorPanoramaEditor.Insert(BuildEditorParameters(dr, aIdeaId, sLocalChange, null));
        }

        /// <summary>
        /// sIdeaTag的Insert命令
        /// </summary>
        /// <param name="aDataRow">为新的ideaId的AssISemLists节点</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertTag(long newIdeaId, DataReaderItem aDataRow, ETagType aTagType, string sLocalChange = null)
        {
            // PlanId and GroupId are unboxed with (long), so the row must hold them as boxed
            // longs. An int or string value throws InvalidCastException.
            return Tag.Insert(BuildTagParameters(newIdeaId, (long)aDataRow[IdeaList.PlanId], (long)aDataRow[IdeaList.GroupId], aTagType,
                                                            sLocalChange, 0L));
        }

        /// <summary>
        /// SEMSeniorPanoramaEditor的Update命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command BuildUpdateById(long idea_id, ParameterArray aCommandParams)
        {
            // Applies the caller's assignments to the single editor row with this IdeaId. The
            // command is returned unexecuted.
            var t = SEMSeniorPanoramaEditor.Update(aCommandParams.ToArray());
            t.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == idea_id;
            return t;
        }

        /// <summary>
        /// sIdeaTag的Insert命令
        /// </summary>
        /// <param name="aIdeaId">为新的ideaId的idea节点</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertTagRow(long aIdeaId, long aGroupId, long aPlanId, ETagType aTagType, string sLocalChange = null)
        {
            // This method takes group before plan, but BuildTagParameters takes plan before group.
            // The arguments are swapped here on purpose so each id lands in its own column.
            return Tag.Insert(BuildTagParameters(aIdeaId, aPlanId, aGroupId, aTagType,
                                                            sLocalChange, 0L));
        }

        /// <summary>
        /// Copies ideas from the IdeaList and SEMSeniorPanorama join into the editor table with one
        /// insert-select. Columns are matched by position, so the two lists must stay in the same
        /// order and length (16 each). In that order the constant Column.ToValue(0) fills EditorTag
        /// and IdeaList.TemplateId fills StyleType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command SelectIdeasForInsert(long[] aIdeaIds)
        {
            var selectQuery = IdeaList.Select(IdeaList.IdeaId, SEMSeniorPanorama.Pause, SEMSeniorPanorama.State,
                SEMSeniorPanorama.UpdateTime
                                                                , SEMSeniorPanorama.ImageLibRelations
                                                                , SEMSeniorPanorama.AppLibRelations
                                                                , SEMSeniorPanorama.PhoneLibRelation
                                                                , SEMSeniorPanorama.NegativeReason, Column.ToValue(0)
                                                                , SEMSeniorPanorama.Title, SEMSeniorPanorama.Desctext
                                                                , SEMSeniorPanorama.Picimg, SEMSeniorPanorama.Showurl, SEMSeniorPanorama.Targeturl, SEMSeniorPanorama.ShowMode
                                                                , IdeaList.TemplateId);

            // The inner join leaves out ideas that have no SEMSeniorPanorama row, so no editor row
            // is created for them.
            selectQuery.InnerJoin(IdeaList, SEMSeniorPanorama, new ColumnPair(IdeaList.IdeaId, SEMSeniorPanorama.IdeaId));

            // An empty id array adds no filter, so every joined idea is copied. For example,
            // passing new long[0] inserts editor rows for all panorama ideas, not for none.
            if (aIdeaIds.Length != 0)
            {
                // Each id is wrapped in a Value so the array becomes the list of ids that IdeaId
                // is matched against.
                selectQuery.WhereBuilder = IdeaList.IdeaId == aIdeaIds.Select(id => new Value(id)).ToArray();
            }

            // Each target column here must line up with the select column in the same position.
            // Inserting or removing a column in only one list shifts every value after it into the
            // wrong column.
            return SEMSeniorPanoramaEditor.InsertSelect(SEMSeniorPanoramaEditor.IdeaId, SEMSeniorPanoramaEditor.Pause, SEMSeniorPanoramaEditor.State,SEMSeniorPanoramaEditor.UpdateTime
                                                                           , SEMSeniorPanoramaEditor.ImageLibRelations
                                                                           , SEMSeniorPanoramaEditor.AppLibRelations
                                                                           , SEMSeniorPanoramaEditor.PhoneLibRelation
                                                                           , SEMSeniorPanoramaEditor.NegativeReason
                                                                           , SEMSeniorPanoramaEditor.EditorTag
                                                                           , SEMSeniorPanoramaEditor.Title, SEMSeniorPanoramaEditor.Desctext
                                                                           , SEMSeniorPanoramaEditor.Picimg, SEMSeniorPanoramaEditor.Showurl, SEMSeniorPanoramaEditor.Targeturl,
                                                                              SEMSeniorPanoramaEditor.ShowMode
                                                                           , SEMSeniorPanoramaEditor.StyleType, selectQuery);
        }
    }
}
