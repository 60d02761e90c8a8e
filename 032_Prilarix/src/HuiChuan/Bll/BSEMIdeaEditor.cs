/*
 * Builds and runs data commands for the SEMIdeaEditor table and for the Tag table that records
 * edit marks against ideas. Rows arrive either as a DataReaderItem read from SEMIdeaEditor joined
 * with IdeaList, or as an IdeaInfo pulled from the online side. Each row is turned into a
 * Parameter array that drives inserts, updates and tag rows. Most operations come in two forms:
 * one runs at once against a DBIndex and returns the affected-row count, the other returns the
 * unexecuted Command so the caller can batch it. Deletion is either soft, by setting EditorTag to
 * Delete, or a hard delete by idea id.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.XPath;
using QuaveNor.Feed.Lanmenia.Model;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// All members are static and keep no state; the database used is the DBIndex passed in, or,
    /// for the online insert, the one resolved from the account id.
    /// </summary>
    public class BSEMIdeaEditor
    {
        #region Tag

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType)
        {
            // IdeaId, LocalStatus and RepeatTag come from SEMIdeaEditor columns, but GroupId and
            // PlanId come from IdeaList columns, so aItem must be read from a joined result such
            // as GetJoinSelectCommand or Selecte produce; DataTypes is fixed to the SEMIdea
            // material type.
            var GItem = new Parameter[]
            {
                Tag.Id == (string)aItem[SEMIdeaEditor.IdeaId]
                ,Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMIdea
                ,Tag.Tags == (int)aType
                ,Tag.LocalStatus == (string)aItem[SEMIdeaEditor.LocalStatus]
                ,Tag.RepeatStatus == (string)aItem[SEMIdeaEditor.RepeatTag]
                ,Tag.GroupID ==(string)aItem[IdeaList.GroupId]
                ,Tag.PlanID == (string)aItem[IdeaList.PlanId]
            };
            return GItem;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            // The inner join on IdeaId returns only editor rows that have a matching IdeaList row.
            var GData = SEMIdeaEditor.Select(aColumns.ToArray());
            GData.InnerJoin(IdeaList, new ColumnPair[] { new ColumnPair(SEMIdeaEditor.IdeaId, IdeaList.IdeaId) });
            return GData;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            // Soft delete: the rows stay in SEMIdeaEditor and only EditorTag changes to Delete,
            // unlike Delete below, which removes them.
            Command GData = SEMIdeaEditor.Update(new Parameter[] { SEMIdeaEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete });
            // The whole id list forms the filter, so one statement covers every id passed; the
            // result is the count of rows changed.
            GData.WhereBuilder = SEMIdeaEditor.IdeaId==aIds.ToArray();
            return GData.ExecuteNonQuery(aIndex);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // Hard delete of the editor rows, filtered by the same id list.
            return SEMIdeaEditor.Delete(SEMIdeaEditor.IdeaId == aIds.ToArray())
                .ExecuteNonQuery(aIndex);
        }
        #endregion

        #region SEMIdeaEditor

        #region Insert
        /// <summary>
        /// 本地插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(DBIndex aIndex, DataReaderItem aItem, Int64 aId)
        {
            // Copies the row's fields under the new id aId, keeps its LocalStatus, and marks
            // EditorTag as Add.
            return SEMIdeaEditor.Insert(GetEditorInsertParameter(aItem, aId)).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 线上拉取
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(long accID, IdeaInfo aItem)
        {
            // The pulled item carries no database handle, so the target database is resolved from
            // the account id.
            var aIndex = DBKeyHelper.GetDBIndex(accID);
            return SEMIdeaEditor.Insert(GetEditorInsertParameter(aItem)).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 粘贴
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Past(DBIndex aIndex, DataReaderItem aItem, Int64 aId, string aNewLocal)
        {
            // Same as the local Insert, except LocalStatus becomes aNewLocal; a null aNewLocal
            // keeps the row's own status.
            return SEMIdeaEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal)).ExecuteNonQuery(aIndex);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command PasteCommand(DataReaderItem aItem, Int64 aId, string aNewLocal)
        {
            // Unexecuted form of Past, for batching with other commands.
            return SEMIdeaEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, Int64 aId, string aNewLocal = null, Dictionary<Column, object> CustomDic = null)
        {
            // Only serves as the out target when CustomDic overrides Targeturl.
            object GNewParam = "";
            // Only null means "keep the source status"; an empty string is written as given.
            if (aNewLocal == null) aNewLocal = (string)item[SEMIdeaEditor.LocalStatus];
            // Every field except IdeaId, Targeturl, EditorTag, State and LocalStatus is copied
            // unchanged. CustomDic can override only Targeturl, and other keys are ignored. For
            // example, a dictionary mapping Targeturl to X writes MyConvert.ToString(X); without
            // that key, the row's own Targeturl is kept.
            Parameter[] GItem = {
                 SEMIdeaEditor.IdeaId == aId
                , SEMIdeaEditor.Title == (string)item[SEMIdeaEditor.Title]
                , SEMIdeaEditor.Desctext == (string)item[SEMIdeaEditor.Desctext]
                , SEMIdeaEditor.Showurl == (string)item[SEMIdeaEditor.Showurl]
                , SEMIdeaEditor.Targeturl == (CustomDic != null && CustomDic.TryGetValue(SEMIdeaEditor.Targeturl, out GNewParam) ? MyConvert.ToString(GNewParam) : (string)item[SEMIdeaEditor.Targeturl])
                , SEMIdeaEditor.ShowMode == (string)item[SEMIdeaEditor.ShowMode]
                , SEMIdeaEditor.Pause == (string)item[SEMIdeaEditor.Pause]
                , SEMIdeaEditor.RepeatTag == (string)item[SEMIdeaEditor.RepeatTag]
                , SEMIdeaEditor.Repeat == (string)item[SEMIdeaEditor.Repeat]
                , SEMIdeaEditor.Style == (string)item[SEMIdeaEditor.Style]
                , SEMIdeaEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add
                , SEMIdeaEditor.State == (short)8 // the state a new local idea takes, as BSEMIdea.PasteEdits writes it
                , SEMIdeaEditor.LocalStatus == aNewLocal
            };
            return GItem;
        }
        /// <summary>
        /// 线上拉取
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorInsertParameter(IdeaInfo item)
        {
            // Content is read without a null check. Pulled ideas start with EditorTag Default,
            // Pause 0, and empty RepeatTag, State and LocalStatus, while Repeat is computed from
            // the title with MyMD5.GetRepeatTag.
            var content = item.Content;
            Parameter[] GItem = {
                 SEMIdeaEditor.IdeaId == item.IdeaId
                , SEMIdeaEditor.Title == content.Title
                , SEMIdeaEditor.Desctext == content.Desctext
                , SEMIdeaEditor.Showurl == content.ShowUrl
                , SEMIdeaEditor.Targeturl == content.TargetUrl
                , SEMIdeaEditor.ShowMode == item.ShowMode
                , SEMIdeaEditor.Pause == (short)0
                , SEMIdeaEditor.RepeatTag == ""
                , SEMIdeaEditor.Repeat == MyMD5.GetRepeatTag(content.Title)
                , SEMIdeaEditor.Style == item.Style
                , SEMIdeaEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default
                , SEMIdeaEditor.State ==""
                , SEMIdeaEditor.LocalStatus == ""
            };
            return GItem;
        }
        #endregion
        #region Update 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(DBIndex aIndex, DataReaderItem _Row, Int64 aIdeaId)
        {
            // Overwrites the editor row with online values, which undoes local edits by resetting
            // EditorTag to Default and clearing LocalStatus. _Row mixes IdeaList.Title with
            // SEMIdea columns, so it must come from a join of those tables. Pause and State arrive
            // as strings and are converted to short. Style, Repeat and RefuseReason are not
            // touched.
            Command GData = SEMIdeaEditor.Update(new Parameter[]{
               SEMIdeaEditor.Title == (string)_Row[IdeaList.Title]
               ,SEMIdeaEditor.Desctext ==(string)_Row[SEMIdea.Desctext]
               , SEMIdeaEditor.ShowMode== (string)_Row[SEMIdea.ShowMode]
               ,SEMIdeaEditor.Showurl == (string)_Row[SEMIdea.Showurl]
               ,SEMIdeaEditor.Targeturl ==(string)_Row[SEMIdea.Targeturl]
               ,SEMIdeaEditor.ClickMonitorUrl ==(string)_Row[SEMIdea.ClickMonitorUrl]
               ,SEMIdeaEditor.Pause == MyConvert.ToShort((string)_Row[SEMIdea.Pause], 0)
               ,SEMIdeaEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default
               ,SEMIdeaEditor.LocalStatus ==""
               ,SEMIdeaEditor.State == MyConvert.ToShort((string)_Row[SEMIdea.State], 0)
            });
            // Limits the restore to the one idea.
            GData.WhereBuilder = SEMIdeaEditor.IdeaId == aIdeaId;
            return GData.ExecuteNonQuery(aIndex);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command RestoreCommand(DataReaderItem _Row, Int64 aIdeaId)
        {
            // Same field list as Restore but returned unexecuted; keep the two lists in step when
            // editing either.
            Command GData = SEMIdeaEditor.Update(new Parameter[]{
               SEMIdeaEditor.Title == (string)_Row[IdeaList.Title]
               ,SEMIdeaEditor.Desctext ==(string)_Row[SEMIdea.Desctext]
               , SEMIdeaEditor.ShowMode== (string)_Row[SEMIdea.ShowMode]
               ,SEMIdeaEditor.Showurl == (string)_Row[SEMIdea.Showurl]
               ,SEMIdeaEditor.Targeturl ==(string)_Row[SEMIdea.Targeturl]
               ,SEMIdeaEditor.ClickMonitorUrl ==(string)_Row[SEMIdea.ClickMonitorUrl]
               ,SEMIdeaEditor.Pause == MyConvert.ToShort((string)_Row[SEMIdea.Pause], 0)
               ,SEMIdeaEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default
               ,SEMIdeaEditor.LocalStatus ==""
               ,SEMIdeaEditor.State == MyConvert.ToShort((string)_Row[SEMIdea.State], 0)
            });
            GData.WhereBuilder = SEMIdeaEditor.IdeaId == aIdeaId;
            return GData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // A null aParameters leaves the command's parameters as Update() built them, and a
            // null aWhere sets no filter here; the affected-row count is discarded.
            Command GData = SEMIdeaEditor.Update();
            if (aParameters != null)
                GData.Parameters = aParameters;
            if (aWhere != null)
                GData.WhereBuilder = aWhere;
            GData.ExecuteNonQuery(aIndex);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateCommand(WhereBuilder aWhere,params Parameters[] aParameters)
        {
            // Same assembly as Update above, returned unexecuted.
            Command GData = SEMIdeaEditor.Update();
            if (aParameters != null)
                GData.Parameters = aParameters;
            if (aWhere != null)
                GData.WhereBuilder = aWhere;
            return GData;
        }
        #endregion
        #region Select 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            // The join with IdeaList always applies, so editor rows with no IdeaList match are
            // never returned; a null aWhere adds no filter.
            Command GData = SEMIdeaEditor.Select(aColumns);
            GData.InnerJoin(IdeaList, new ColumnPair[] { new ColumnPair(SEMIdeaEditor.IdeaId, IdeaList.IdeaId) });
            if (aWhere != null)
                GData.WhereBuilder = aWhere;
            return GData.ExecuteDataReader(aIndex);
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, long aNewId)
        {
            // Looks up the editor row whose IdeaId equals aOldPlanId, passing null columns to
            // Selecte. First throws InvalidOperationException when nothing matched. Only insert
            // parameters for aNewId are built; nothing is written here.
            var Row = Selecte(aIndex, null, SEMIdeaEditor.IdeaId == aOldPlanId).Read().ToArray().First();
            return GetEditorInsertParameter(Row, aNewId);
        }
        #endregion

        #region Tag
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(Int64 aId, Int64 aPlanId, Int64 aGroupID, ETagType aType, string aLocal = "", Int64 aRepeat = 0)
        {
            // Tag parameters from explicit ids; aLocal defaults to "" and aRepeat to 0.
            var GItem = new Parameter[]
            {
                Tag.Id == aId
                ,Tag.PlanID==aPlanId
                ,Tag.GroupID==aGroupID
                ,Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMIdea
                ,Tag.Tags == (int)aType
                ,Tag.LocalStatus == aLocal
                ,Tag.RepeatStatus == aRepeat
            };
            return GItem;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertCommand(Int64 aId, DataReaderItem aItem, string aNewLocal = null)
        {
            return SEMIdeaEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertTagCommand(Int64 aId, DataReaderItem item, ETagType aType, string aLocalStatus = null)
        {
            // PlanId and GroupId are cast to Int64 from the IdeaList columns of item. A null
            // aLocalStatus is passed straight through and is not replaced by the "" default.
            return Tag.Insert(GetEditorTagParameter(aId, (Int64)item[IdeaList.PlanId], (Int64)item[IdeaList.GroupId], aType, aLocalStatus));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateCommand(Int64 aId, ParameterArray _Array)
        {
            // Applies the caller's parameters to the single row for aId.
            var aCommand = SEMIdeaEditor.Update(_Array.ToArray());
            aCommand.WhereBuilder = SEMIdeaEditor.IdeaId == aId;
            return aCommand;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertTagCommand(Int64 aId, Int64 newGroupId, Int64 newPlanId, ETagType aType, string aLocalStatus = null)
        {
            // This method takes the group id before the plan id, but GetEditorTagParameter takes
            // the plan id first, so the arguments are passed in swapped order on purpose.
            return Tag.Insert(GetEditorTagParameter(aId, newPlanId, newGroupId, aType, aLocalStatus));
        }
        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Command DeleteCommand(List<long> aIds)
        {
            // Unexecuted hard delete for the given ids.
            return SEMIdeaEditor.Delete(SEMIdeaEditor.IdeaId == aIds.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertSelectCommand(Int64[] datas)
        {
            // Builds an INSERT … SELECT that copies online ideas from IdeaList joined with SEMIdea
            // into SEMIdeaEditor. The thirteen selected items pair by position with the thirteen
            // target columns. The last selected item is a constant, so every copied row gets
            // EditorTag Default.
            Command GData = IdeaList.Select(new SqlColumn[]{ IdeaList.IdeaId,IdeaList.Title,SEMIdea.Desctext
                ,SEMIdea.Targeturl,SEMIdea.Showurl
                ,SEMIdea.Pause,SEMIdea.State,SEMIdea.Style,SEMIdea.ShowMode, SEMIdea.ClickMonitorUrl
                ,SEMIdea.RefuseReason,SEMIdea.Repeat, Column.ToValue((int)Prilarix.HuiChuan.ETagType.Default) });
            GData.InnerJoin(IdeaList, SEMIdea, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMIdea.IdeaId) });
            // An empty datas array sets no filter; otherwise each id is wrapped in a Value to
            // build the id-list condition.
            if (datas.Length != 0)
                GData.WhereBuilder = IdeaList.IdeaId == datas.Select(x => new Value(x)).ToArray();
            return SEMIdeaEditor.InsertSelect(new SqlColumn[]
            { SEMIdeaEditor.IdeaId, SEMIdeaEditor.Title, SEMIdeaEditor.Desctext, SEMIdeaEditor.Targeturl
                ,SEMIdeaEditor.Showurl
                ,SEMIdeaEditor.Pause,SEMIdeaEditor.State,SEMIdeaEditor.Style,SEMIdeaEditor.ShowMode, SEMIdeaEditor.ClickMonitorUrl
                ,SEMIdeaEditor.RefuseReason,  SEMIdeaEditor.Repeat,SEMIdeaEditor.EditorTag }, GData);
        }
    }
}
