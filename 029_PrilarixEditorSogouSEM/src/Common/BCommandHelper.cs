/*
 * Builds and runs database commands for the editor's tables, and batches the commands that record
 * a change to a creative. The GetInsertCommand, GetUpdataCommand and GetDeleteComman wrappers turn
 * a Table plus parameters into a Command. The Idea* methods add commands, in a fixed order, to a
 * list the caller owns: an editor command, a tag command and, for some, an idea list insert.
 * ExCommand then runs such a list in one call and adds to a shared Progress under a lock the
 * caller supplies. The upload methods run the list and then delete the matching Tag rows.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Data.V3;
using log4net;
using System;
using System.Collections.Generic;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// All members are static and the class keeps no state of its own, so concurrent callers share
    /// only the Progress and lock objects they pass in.
    /// </summary>
    public class BCommandHelper
    {
        #region 通用insert，update，delete

		/// <summary>
		/// The factory is called only after the null-table check. A null factory passes a null
		/// array to Table.Insert. Any exception from the factory or from Insert is logged and
		/// turned into a null result, so callers must check for null before adding the command to a
		/// batch.
		/// </summary>
		public static Prilarix.Data.V3.Command GetInsertCommand(Table table, Func<Parameter[]> GetParameter)
        {
            try
            {
                if (table == null) return null;
                Parameter[] values = GetParameter?.Invoke();
                var v = table.Insert(values);
                return v;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetInsertCommand", ex);
                return null;
            }
        }

        /// <summary>
        /// Same as the factory overload but takes a ready array; a null table or any exception
        /// gives null.
        /// </summary>
        public static Prilarix.Data.V3.Command GetInsertCommand(Table table, Parameter[] parameters)
        {
            try
            {
                if (table == null) return null;
                
                var v = table.Insert(parameters);
                return v;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetInsertCommand", ex);
                return null;
            }
        }

        public static Prilarix.Data.V3.Command GetInsertCommand(Table table, Parameters parameters)
        {
            try
            {
                if (table == null) return null;
                // A single Parameters row is wrapped in a one-element array so it goes through the
                // same Table.Insert overload as the Parameters[] version.
                var v = table.Insert(new Parameters[] { parameters });
                return v;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetInsertCommand", ex);
                return null;
            }
        }

        public static Prilarix.Data.V3.Command GetInsertCommand(Table table, Parameters[] parameters)
        {
            try
            {
                if (table == null) return null;

                var v = table.Insert(parameters);
                return v;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetInsertCommand", ex);
                return null;
            }
        }


        /// <summary>
        /// The factory is invoked inside the try, so its exceptions are logged and become null just
        /// like those from Table.Update; the WhereBuilder is passed through unchanged.
        /// </summary>
        public static Prilarix.Data.V3.Command GetUpdataCommand(Table table, Func<Parameter[]> GetParameter,WhereBuilder whereBuilder)
        {
            try
            {
                if (table == null) return null;
                var v = table.Update(GetParameter?.Invoke(), whereBuilder);
                return v;

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetUpdataCommand", ex);
                return null;
            }
        }

        /// <summary>
        /// Array form of the update builder, with the same null-table and exception handling.
        /// </summary>
        public static Prilarix.Data.V3.Command GetUpdataCommand(Table table,  Parameter[] GetParameter, WhereBuilder whereBuilder)
        {
            try
            {
                if (table == null) return null;
                var v = table.Update(GetParameter, whereBuilder);
                return v;

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetUpdataCommand", ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the matching insert overload, this passes the single Parameters object to
        /// Table.Update without wrapping it in an array.
        /// </summary>
        public static Prilarix.Data.V3.Command GetUpdataCommand(Table table, Parameters GetParameter, WhereBuilder whereBuilder)
        {
            try
            {
                if (table == null) return null;
                var v = table.Update(GetParameter, whereBuilder);
                return v;

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetUpdataCommand", ex);
                return null;
            }
        }

        /// <summary>
        /// Has no null check or try block, so a null table or a failing Delete throws to the caller
        /// instead of returning null.
        /// </summary>
        public static Prilarix.Data.V3.Command GetDeleteComman(Table table, WhereBuilder whereBuilder)
        {
             var v = table.Delete(whereBuilder);
            return v;
        }

        /// <summary>
        /// Runs the whole list through one Operation.ExecuteNonQuery call. It returns 0 when
        /// progress is null or cancelled or the list is empty, the ExecuteNonQuery result on
        /// success, and -1 after a logged exception. When count is given, it replaces that result
        /// as the progress increment, so a caller can advance progress by items handled rather than
        /// by the number returned.
        /// </summary>
        public static int ExCommand(DBIndex dBIndex, List<Command> commands, Progress progress, string alock, int? count = null)
        {
            try
            {
                // Cancellation is checked before execution, so a cancelled run executes none of
                // this batch.
                if (progress == null || progress.IsCancel)
                {
                    return 0;
                }

                if (commands == null || commands.Count == 0)
                {
                    return 0;
                }

                var idx = Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
                // The read-add-write of progress.Value must not interleave between threads. lock
                // works on object identity, so all workers must pass the same string instance, not
                // merely an equal string.
                lock (alock)
                {
                    int Progress_Count = MyConvert.ToInt(progress.Value, 0);
                    // Example: progress.Value reads as 10 and ExecuteNonQuery returns 4; with
                    // count null the value becomes 14, and with count 6 it becomes 16.
                    Progress_Count += count ?? idx;
                    progress.SetValue(Progress_Count);
                }

                return idx;
            }
            catch (Exception ex)
            {
                // The batch runs before the lock, so an exception in the progress update still
                // returns -1 even though the commands were executed.
                LogHelper.Log.Error("ExCommand", ex);
                return -1;
            }
        }

        /// <summary>
        /// Same empty-list shortcut as ExCommand, but with no progress and no try block, so
        /// execution errors reach the caller.
        /// </summary>
        public static int ExCommandNoProgress(DBIndex dBIndex, List<Command> commands)
        {
            if (commands == null || commands.Count == 0)
            {
                return 0;
            }

            return Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
        }

        /// <summary>
        /// Progress-only counterpart of ExCommand's locked update, for work executed elsewhere. It
        /// needs the same shared lock object and does not look at IsCancel.
        /// </summary>
        public static void ReportProgress(Progress progress, int count, string alock)
        {
            lock (alock)
            {
                int Progress_Count = MyConvert.ToInt(progress.Value, 0);
                Progress_Count += count;
                progress.SetValue(Progress_Count);
            }
        }

        #endregion

        #region 创意

        /// <summary>
        /// Adds, in order, the editor command for NewId with a null status, an Add tag command, and
        /// an idea list row with Title. If a factory throws, commands already added stay in the
        /// list, so a -1 can leave a partial batch in Commands.
        /// </summary>
        public static int IdeaDeleteAdd(List<Command> Commands, long NewId,DataReaderItem item, Func<long,  DataReaderItem, string, Command> EditorCommand, Func<long,  DataReaderItem,  ETagType, string, Command> TagCommand,string Title)
        {
            try
            {
                Commands.Add(EditorCommand(NewId, item, null));
                Commands.Add(TagCommand(NewId, item, ETagType.Add, null));
                Commands.Add(BIdeaList.InsertCommand(NewId, item, Title));
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 创意-标题编辑
        /// </summary>
        /// <param name="Commands"></param>
        /// <param name="aId"></param>
        /// <param name="item"></param>
        /// <param name="_Array"></param>
        /// <param name="_TagType"></param>
        /// <param name="_NewLocalstatus"></param>
        /// <param name="EditorCommand"></param>
        /// <param name="TagCommand"></param>
        /// <param name="Title"></param>
        /// <returns></returns>
        public static int IdeaWordEdit(List<Command> Commands, long aId,DataReaderItem item, ParameterArray _Array, ETagType _TagType, string _NewLocalstatus, Func<long, ParameterArray, Command> EditorCommand, Func<long, DataReaderItem, ETagType, string, Command> TagCommand,string Title)
        {
            try
            {
                // The editor command receives the changed values in _Array, and the tag uses the
                // caller's tag type and status; an idea list insert with the new Title is still
                // added.
                Commands.Add(EditorCommand(aId, _Array));
                Commands.Add(TagCommand(aId, item, _TagType, _NewLocalstatus));
                Commands.Add(BIdeaList.InsertCommand(aId, item,Title));
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message);
                return -1;
            }
        }


        /// <summary>
        /// 创意-链接编辑
        /// </summary>
        /// <param name="Commands"></param>
        /// <param name="aId"></param>
        /// <param name="item"></param>
        /// <param name="_Array"></param>
        /// <param name="_TagType"></param>
        /// <param name="_NewLocalstatus"></param>
        /// <param name="EditorCommand"></param>
        /// <param name="TagCommand"></param>
        /// <returns></returns>
        public static int IdeaUrlEdit(List<Command> Commands, long aId, DataReaderItem item, ParameterArray _Array, ETagType _TagType, string _NewLocalstatus, Func<long, ParameterArray, Command> EditorCommand, Func<long, DataReaderItem, ETagType, string, Command> TagCommand)
        {
            try
            {
                // Only the editor and tag commands are queued here; unlike the title edit, no idea
                // list insert is added.
                Commands.Add(EditorCommand(aId, _Array));
                Commands.Add(TagCommand(aId, item, _TagType, _NewLocalstatus));
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message);
                return -1;
            }
        }


        /// <summary>
        /// 创意-编辑xl参数
        /// </summary>
        /// <param name="Commands"></param>
        /// <param name="aId"></param>
        /// <param name="item"></param>
        /// <param name="aTagType"></param>
        /// <param name="_Localstatus"></param>
        /// <param name="TagCommand"></param>
        /// <returns></returns>
        public static int IdeaXLPara(List<Command> Commands, Command EditorCommand, long aId, DataReaderItem item, ETagType aTagType, string _Localstatus, Func<long, DataReaderItem, ETagType, string, Command> TagCommand)
        {
            try
            {
                // EditorCommand arrives already built and is added as given; nothing here checks
                // it for null.
                Commands.Add(EditorCommand);
                Commands.Add(TagCommand(aId, item, aTagType, _Localstatus));
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 创意-编辑
        /// </summary>
        /// <param name="Commands"></param>
        /// <param name="aId"></param>
        /// <param name="item"></param>
        /// <param name="aTagType"></param>
        /// <param name="_Localstatus"></param>
        /// <param name="TagCommand"></param>
        /// <returns></returns>
        public static int IdeaEdit(List<Command> Commands, Command EditorCommand, long aId, DataReaderItem item, ETagType aTagType, string _Localstatus, Func<long, DataReaderItem, ETagType, string, Command> TagCommand)
        {
            try
            {
                // Same sequence as IdeaXLPara: the prebuilt editor command first, then the tag
                // command, with no idea list insert.
                Commands.Add(EditorCommand);
                Commands.Add(TagCommand(aId, item, aTagType, _Localstatus));
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="Commands"></param>
        /// <param name="aId"></param>
        /// <param name="newGroupId"></param>
        /// <param name="newPlanId"></param>
        /// <param name="aColumnDic"></param>
        /// <param name="_NewLocalstatus"></param>
        /// <param name="EditorCommand"></param>
        /// <param name="TagCommand"></param>
        /// <param name="Title"></param>
        /// <param name="Desc1"></param>
        /// <param name="Desc2"></param>
        /// <param name="TemplateType"></param>
        /// <returns></returns>
        public static int IdeaPasteByParent(List<Command> Commands, long aId, long newGroupId, long newPlanId, DataReaderItem item, Dictionary<SqlColumn, object> aColumnDic, string _NewLocalstatus, Func<DataReaderItem, long, string, Dictionary<SqlColumn, object>, Command> EditorCommand, Func<long, long, long, ETagType, string, Command> TagCommand, string Title, string Desc1, string Desc2, int TemplateType)
        {
            try
            {
                // The pasted copy is keyed by aId under newGroupId and newPlanId. The editor
                // factory gets the source row, the new id, the status and the column overrides.
                // The tag is always an Add, and the idea list insert carries the caller's title,
                // descriptions and template type.
                Commands.Add(EditorCommand(item, aId, _NewLocalstatus, aColumnDic));
                Commands.Add(TagCommand(aId, newGroupId, newPlanId, ETagType.Add, _NewLocalstatus));
                Commands.Add(BIdeaList.InsertCommand(aId, newGroupId, newPlanId, Title, Desc1, Desc2, TemplateType));
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 粘贴过删除更新
        /// </summary>
        /// <param name="Commands"></param>
        /// <param name="NewId"></param>
        /// <param name="NewGroupId"></param>
        /// <param name="NewPlanId"></param>
        /// <param name="item"></param>
        /// <param name="TemplateType"></param>
        /// <param name="EditorCommand"></param>
        /// <param name="TagCommand"></param>
        /// <param name="Title"></param>
        /// <returns></returns>
        public static int IdeaDeleteAddByParent(List<Command> Commands, long NewId, long NewGroupId, long NewPlanId, DataReaderItem item, Func<long, DataReaderItem, string, Command> EditorCommand, Func<long, long, long, ETagType, string, Command> TagCommand, string Title, int TemplateType)
        {
            try
            {
                // On this path the idea list row gets empty descriptions, while the editor and tag
                // commands get a null status, as in IdeaDeleteAdd.
                string Desc1 = "";
                string Desc2 = "";

                Commands.Add(EditorCommand(NewId, item, null));
                Commands.Add(TagCommand(NewId, NewGroupId, NewPlanId, ETagType.Add, null));
                Commands.Add(BIdeaList.InsertCommand(NewId, NewGroupId, NewPlanId, Title, Desc1, Desc2, TemplateType));
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="Commands"></param>
        /// <param name="Ids"></param>
        /// <param name="MateriayType"></param>
        /// <param name="Index"></param>
        /// <returns></returns>
        public static int IdeaAddUpload(List<Command> Commands, List<long> Ids, ELocalMateriayType MateriayType, DBIndex Index)
        {
            try
            {
                // Executes the caller's batch first and deletes the uploaded ids' Tag rows only if
                // that call returns without throwing. A tag-count mismatch is only logged inside
                // DeleteTag, and the execution result is returned either way.
                int V = Operation.ExecuteNonQuery(Index, Commands.ToArray());
                DeleteTag(Index, MateriayType, Ids);
                return V;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Same execute-then-delete-tags sequence as IdeaAddUpload.
        /// </summary>
        public static int IdeaUpdateUpload(List<Command> Commands, List<long> Ids, ELocalMateriayType MateriayType, DBIndex Index)
        {
            try
            {
                int V = Operation.ExecuteNonQuery(Index, Commands.ToArray());
                DeleteTag(Index, MateriayType, Ids);
                return V;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 创意-添加
        /// </summary>
        /// <param name="Commands"></param>
        /// <param name="Id"></param>
        /// <param name="groupid"></param>
        /// <param name="planid"></param>
        /// <param name="templateType"></param>
        /// <param name="title"></param>
        /// <param name="newLocalStatus"></param>
        /// <param name="EditorCommand"></param>
        /// <param name="GetTagCommand"></param>
        /// <returns></returns>
        public static int IdeaAdd(List<Command> Commands, long Id, long groupid, long planid, ELocalMateriayType templateType, string title, string newLocalStatus,Command EditorCommand, Func<long, long, long, ETagType, string, Command> GetTagCommand)
        {
            try
            {
                // The tag command is always an Add, and the idea list row is inserted with empty
                // descriptions and template type 0.
                Commands.Add(EditorCommand);
                Command TagCommand = GetTagCommand(Id, groupid, planid, ETagType.Add, newLocalStatus);
                Commands.Add(TagCommand);
                Command IdeaListCommand = BIdeaList.InsertCommand(Id, groupid, planid, title, "", "", 0);
                Commands.Add(IdeaListCommand);
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex.Message);
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// 数值转换
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Parameter GetValue(Column column, object value)
        {
            // Converts value to the type matching the column and pairs the two through the
            // column's == operator, which yields a Parameter rather than a bool. Byte and SByte
            // both go through ToShort, and Date and DateTime both go through ToDateTime. Any other
            // DataType is stored as a string. For example, an Int column with value "42" becomes
            // column == MyConvert.ToInt("42").
            switch (column.Type)
            {
                case DataType.Byte:
                    return column == MyConvert.ToShort(value);
                case DataType.SByte:
                    return column == MyConvert.ToShort(value);
                case DataType.Int:
                    return column == MyConvert.ToInt(value);
                case DataType.Long:
                    return column == MyConvert.ToLong(value);
                case DataType.Float:
                    return column == MyConvert.ToFloat(value);
                case DataType.Double:
                    return column == MyConvert.ToDouble(value);
                case DataType.Date:
                    return column == MyConvert.ToDateTime(value);
                case DataType.DateTime:
                    return column == MyConvert.ToDateTime(value);
                case DataType.Decimal:
                    return column == MyConvert.ToDecimal(value);
                default:
                    return column ==  MyConvert.ToString(value);
            }
        }

        /// <summary>
        /// 删除tag数据
        /// </summary>
        /// <param name="index"></param>
        /// <param name="dataType"></param>
        /// <param name="uploadSids"></param>
        private static bool DeleteTag(DBIndex index, ELocalMateriayType dataType, List<long> uploadSids)
        {
            // One delete filters on Tag.Id against the whole id array and also on the material
            // type.
            WhereBuilder wh = Tag.Id == uploadSids.ToArray();
            wh.And(Tag.DataTypes == (int)dataType);
            var value = Tag.Delete(wh).ExecuteNonQuery(index);
            // Success means the deleted count equals the number of ids. With ids {5, 7, 9} and
            // only two matching rows the count is 2, not 3, so the error is logged and false is
            // returned. A repeated id in the list counts twice toward Count.
            if (value != uploadSids.Count)
            {
                LogHelper.Log.Error(dataType.GetAttachBinderData() + "删除tag数据失败！");
                return false;
            }
            else
                return true;
        }

    }
}
