/*
 * Builds and runs database commands against the ComponentLongLabelChainEditor table, and builds
 * tag parameter sets for the ComponentLongLabelChain material type. Every insert path goes through
 * BuildInsertParameters, which copies a row read from a DataReaderItem under a new ComponentID,
 * sets EditorTag to Add, and lets the caller override level, bindings and local status.
 * CreateUpdateCommand works the other way, copying a base ComponentLongLabelChain row onto an
 * editor row and resetting its tag to Default and its local status to an empty string. Some
 * helpers execute at once and return affected-row counts; others return an unexecuted Command or a
 * parameter array for the caller to run or batch.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;

namespace ComponentLongLabelChainHelpers
{
    internal class ComponentChainQueries
    {
        #region SqlColumn方法区域
        /// <summary>
        /// Builds the Tag parameter set from an editor row: id, local status and repeat status come
        /// from the reader, the material type is fixed to ComponentLongLabelChain, and group and
        /// plan are pinned to 0.
        /// </summary>
        public static Parameter[] BuildTagMatchParameters(DataReaderItem Reader, ETagType Type)
        {
            return new Parameter[] {            
                 Tag.Id == (string)Reader[ComponentLongLabelChainEditor.ComponentID],
                      Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentLongLabelChain,
                      Tag.Tags == (int)Type,
                      Tag.LocalStatus ==(string)Reader[ComponentLongLabelChainEditor.LocalStatus],
                      Tag.RepeatStatus == (string)Reader[ComponentLongLabelChainEditor.Repeat],
                      Tag.GroupID == 0,
                      Tag.PlanID == 0
            };
        }
        #endregion SqlColumn方法区域结束
        #region 可获取Command方法区域

        /// <summary>
        /// Selects the given editor columns through an inner join on ComponentID = ComponentId, so
        /// only editor rows that have a matching ComponentList row come back; a null list throws at
        /// ToArray.
        /// </summary>
        public static Command SelectWithComponentJoin(List<SqlColumn> cols)
        {
            var command_select = ComponentLongLabelChainEditor.Select(cols.ToArray());
            command_select.InnerJoin(ComponentList, new ColumnPair(ComponentLongLabelChainEditor.ComponentID, ComponentList.ComponentId));
            return command_select;
        }

        #endregion 可获取Command方法区域结束
        #region 可执行语句方法区域
        /// <summary>
        /// Flags the given editor rows as deleted (tag Delete). Nothing is removed.
        /// </summary>
        public static int MarkAsDeleted(DBIndex aIndex, List<long> newids)
        {
            //更改编辑器
            var command_delete = ComponentLongLabelChainEditor.Update(
                ComponentLongLabelChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete
                );
            // Comparing the column with an array matches every id in the list in one statement.
            command_delete.WhereBuilder = ComponentLongLabelChainEditor.ComponentID == newids.ToArray();
            return command_delete.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Unlike MarkAsDeleted, this physically removes the matching editor rows and returns how
        /// many went.
        /// </summary>
        public static int DeleteByIds(DBIndex aIndex, List<long> newids)
        {
            return ComponentLongLabelChainEditor.Delete(ComponentLongLabelChainEditor.ComponentID == newids.ToArray()).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Executes the insert built by BuildInsertParameters at once; a non-null _LocalStatus
        /// replaces the reader's local status.
        /// </summary>
        public static int InsertChainItem(DBIndex aIndex, DataReaderItem Reader, long newId, string _LocalStatus, Dictionary<SqlColumn, object> dic = null)
        {
            return ComponentLongLabelChainEditor.Insert(BuildInsertParameters(Reader, newId, _LocalStatus,dic))
               .ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Only ComponentLevel and ComponentBindings can be overridden through dic; any other
        /// entries are ignored, and every other column is copied from the reader.
        /// </summary>
        public static Parameter[] BuildInsertParameters(DataReaderItem Reader, long newId, string _LocalStatus = null, Dictionary<SqlColumn, object> dic = null)
        {
            Dictionary<Column,object> _Dic=null;
            if (dic != null)
            {
                // Re-keys by the underlying Column so the lookups below can match; two SqlColumn
                // keys with the same Column make ToDictionary throw.
                _Dic = dic.ToDictionary(xx => xx.Key.Column,xx=>xx.Value);
            }
            var _Status = (string)Reader[ComponentLongLabelChainEditor.LocalStatus];
            // A null argument keeps the reader's own status, so InsertChainItemWithValues and
            // LoadInsertParameters, which pass null, copy the status unchanged.
            if (_LocalStatus != null)
            {
                _Status = _LocalStatus;
            }
            // The same variable receives both TryGetValue results. For example, dic
            // {ComponentLevel: "3"} gives level MyConvert.ToInt("3", 0) = 3, while bindings still
            // come from the reader.
            object value="";
            return new Parameter[]{
                       ComponentLongLabelChainEditor.ComponentID == newId //new
            , ComponentLongLabelChainEditor.ComponentTemplateId == (string)Reader[ComponentLongLabelChainEditor.ComponentTemplateId]
            , ComponentLongLabelChainEditor.ComponentLevel == (_Dic!=null && _Dic.TryGetValue(ComponentLongLabelChainEditor.ComponentLevel,out value)?MyConvert.ToInt(value, 0):(int)Reader[ComponentLongLabelChainEditor.ComponentLevel])
            ,ComponentLongLabelChainEditor.ComponentBindings == (_Dic !=null && _Dic.TryGetValue(ComponentLongLabelChainEditor.ComponentBindings, out value)?MyConvert.ToString(value) :(string)Reader[ComponentLongLabelChainEditor.ComponentBindings])
            , ComponentLongLabelChainEditor.Text_text_1 == (string)Reader[ComponentLongLabelChainEditor.Text_text_1]
            , ComponentLongLabelChainEditor.Text_text_2 == (string)Reader[ComponentLongLabelChainEditor.Text_text_2]
            , ComponentLongLabelChainEditor.Url_link_1 == (string)Reader[ComponentLongLabelChainEditor.Url_link_1]
            , ComponentLongLabelChainEditor.Pause == (string)Reader[ComponentLongLabelChainEditor.Pause]
            , ComponentLongLabelChainEditor.Status == (string)Reader[ComponentLongLabelChainEditor.Status]
            , ComponentLongLabelChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add
            , ComponentLongLabelChainEditor.NegativeReason == (string)Reader[ComponentLongLabelChainEditor.NegativeReason]
            , ComponentLongLabelChainEditor.LocalStatus == _Status
            , ComponentLongLabelChainEditor.Repeat == (string)Reader[ComponentLongLabelChainEditor.Repeat]
              };
        }
        /// <summary>
        /// The SET values come from a base ComponentLongLabelChain row, and the WHERE uses newId,
        /// so the editor row with that id is overwritten with the base copy; Pause and Status go
        /// through MyConvert.ToShort with 0 as the fallback.
        /// </summary>
        public static Command CreateUpdateCommand(DataReaderItem Reader, long newId)
        {
            var command_update = ComponentLongLabelChainEditor.Update(
                 ComponentLongLabelChainEditor.ComponentID == (string)Reader[ComponentLongLabelChain.ComponentID]
               , ComponentLongLabelChainEditor.ComponentTemplateId == (string)Reader[ComponentLongLabelChain.ComponentTemplateId]
               , ComponentLongLabelChainEditor.ComponentLevel == (string)Reader[ComponentLongLabelChain.ComponentLevel]
               , ComponentLongLabelChainEditor.ComponentBindings == (string)Reader[ComponentLongLabelChain.ComponentBindings]
               , ComponentLongLabelChainEditor.Text_text_1 == (string)Reader[ComponentLongLabelChain.Text_text_1]
               , ComponentLongLabelChainEditor.Text_text_2 == (string)Reader[ComponentLongLabelChain.Text_text_2]
               , ComponentLongLabelChainEditor.Url_link_1 == (string)Reader[ComponentLongLabelChain.Url_link_1]
               , ComponentLongLabelChainEditor.NegativeReason == (string)Reader[ComponentLongLabelChain.NegativeReason]
               , ComponentLongLabelChainEditor.Pause == Prilarix.Common.MyConvert.ToShort((string)Reader[ComponentLongLabelChain.Pause], 0)
               , ComponentLongLabelChainEditor.Status == Prilarix.Common.MyConvert.ToShort((string)Reader[ComponentLongLabelChain.Status], 0)
               , ComponentLongLabelChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default
               , ComponentLongLabelChainEditor.LocalStatus == ""
               );
            // In the delete worker, newId is the base row's own ComponentID, so each editor row is
            // restored from its matching base row.
            command_update.WhereBuilder = ComponentLongLabelChainEditor.ComponentID == newId;
            return command_update;
        }
        #endregion 可执行语句方法结束
        #region 特定语句方法区域
        /// <summary>
        /// Generic editor update: parameters and condition are each applied only when non-null, and
        /// the affected-row count is discarded.
        /// </summary>
        public static void UpdateWhere(DBIndex aIndex, WhereBuilder builder, params Parameters[] aParameters)
        {
            var cmd = ComponentLongLabelChainEditor.Update();
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            if (builder != null)
            {
                cmd.WhereBuilder = builder;
            }
            cmd.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// A null WhereBuilder leaves the select without an extra condition.
        /// </summary>
        public static DataReader SelectReader(DBIndex Index, SqlColumn[] cols, WhereBuilder WhereBuilder = null)
        {
            var _Command = ComponentLongLabelChainEditor.Select(cols);
            if (WhereBuilder != null)
            {
                _Command.WhereBuilder = WhereBuilder;
            }
            return _Command.ExecuteDataReader(Index);
        }
        public static Parameter[] LoadInsertParameters(DBIndex aIndex,long _OldId,long _NewId)
        {
            //执行查找出新数据
            var reader = SelectReader(aIndex, null, ComponentLongLabelChainEditor.ComponentID == _OldId);
            // First() throws InvalidOperationException when no editor row has _OldId; otherwise
            // the first row is copied under _NewId with its own status and no overrides.
            return BuildInsertParameters(reader.Read().ToArray().First(), _NewId, null, null);
        }
        /// <summary>
        /// Unlike BuildTagMatchParameters, this takes the id directly, defaults LocalStatus to an
        /// empty string and fixes RepeatStatus to 0.
        /// </summary>
        public static Parameter[] BuildTagParameters(long Id, ETagType Type, string LocalStatus = "")
        {
            return new Parameter[] {            
                 Tag.Id == Id,
                 Tag.PlanID==0,
                 Tag.GroupID==0,
                      Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentLongLabelChain,
                      Tag.Tags == (int)Type,
                      Tag.LocalStatus ==LocalStatus,
                      Tag.RepeatStatus == 0
            };
        }
        /// <summary>
        /// Does the same work as MarkAsDeleted: it sets the Delete tag on every listed id.
        /// </summary>
        public static int MarkAsDeletedList(DBIndex aIndex, List<long> newids)
        {
            //更改编辑器
            var command_delete = ComponentLongLabelChainEditor.Update(
                ComponentLongLabelChainEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete
                );
            command_delete.WhereBuilder = ComponentLongLabelChainEditor.ComponentID == newids.ToArray();
            return command_delete.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Same as InsertChainItem with no status override, so the reader's LocalStatus is kept.
        /// </summary>
        public static int InsertChainItemWithValues(DBIndex aIndex, DataReaderItem Reader, long newId, Dictionary<SqlColumn, object> dic = null)
        {
            return ComponentLongLabelChainEditor.Insert(BuildInsertParameters(Reader, newId, null, dic))
               .ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Returns the insert without running it, so the caller can execute it or batch it with
        /// other commands.
        /// </summary>
        public static Command CreateInsertCommand(DataReaderItem Reader, long newId, string _LocalStatus = null, Dictionary<SqlColumn, object> dic = null)
        {
            return ComponentLongLabelChainEditor.Insert(BuildInsertParameters(Reader, newId, _LocalStatus, dic));
        }
        #endregion 特定语句方法结束
    }
}
