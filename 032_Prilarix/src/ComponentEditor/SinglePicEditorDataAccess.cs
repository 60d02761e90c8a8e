/*
 * Builds and runs commands against the single-picture editor table through the Prilarix data
 * layer: tag rows and filters, inserts copied from a reader row, updates refreshed from a
 * downloaded source row, batch tag and delete operations keyed by component ID, and generic select
 * and update helpers. The Build methods only construct parameter arrays or commands, while
 * InsertFromReader, InsertWithoutLocalStatus and UpdateFromReader pass those commands to
 * ExecuteNonQuery on the given DBIndex. Inserts all go through BuildInsertParameters, so each
 * copied row is written with the Add editor tag and Enable status, whereas the update path writes
 * the Default tag and an empty local status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using static Prilarix.Data.V3.HuiChuan;
namespace ComponentEditor
{
	/// <summary>
	/// 表SinglePicEditor操作类
	/// </summary>
	internal class SinglePicEditorDataAccess
	{
        /// <summary>
        /// Produces tag parameters from a reader row of the editor table: the ID, local status and
        /// repeat status come from that row, while group and plan are fixed at zero. ComponentID
        /// and Repeat are read as strings here, unlike BuildTagParameters, which takes a long ID
        /// and fixes the repeat status at zero.
        /// </summary>
        public static Parameter[] BuildTagFilter(DataReaderItem dr, ETagType type)
        {
            Parameter[] aParameters = new Parameter[]{
				Tag.Id == (string)dr[ComponentSinglePicEditor.ComponentID],
				Tag.DataTypes == 60,
                Tag.Tags == (int)type,
				Tag.LocalStatus == ( (string)dr[ComponentSinglePicEditor.LocalStatus]),
				Tag.RepeatStatus == ( (string)dr[ComponentSinglePicEditor.Repeat]),

				Tag.GroupID == 0,
				Tag.PlanID == 0
            };

            return aParameters;
        }
        
        /// <summary>
        /// Selects the given columns from the editor table, inner-joined to the component list on
        /// matching component IDs, so editor rows without a component list entry are left out; the
        /// command is returned without being executed.
        /// </summary>
        public static Command SelectEditorWithComponentList(List<SqlColumn> columns)
        {
            var cmd = ComponentSinglePicEditor.Select(columns.ToArray());
            cmd.InnerJoin(ComponentList, 
                new ColumnPair(ComponentSinglePicEditor.ComponentID, ComponentList.ComponentId));
            return cmd;
        }
        /// <summary>
        /// 更新多个被标删
        /// </summary>
        /// <param name="aDBIndex"></param>
        /// <param name="i64_IDs"></param>
        /// <returns></returns>
        public static int SetEditorTagForIds(DBIndex aDBIndex,List<Int64> i64_IDs)
        {
            var cmd = ComponentSinglePicEditor.Update(
               new Parameter[] {
					ComponentSinglePicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete, //3=将被删除
			    }
            );
            // The whole ID list goes into a single where clause, so one update statement covers
            // the batch.
            cmd.WhereBuilder = ComponentSinglePicEditor.ComponentID == i64_IDs.ToArray();
            
            return cmd.ExecuteNonQuery(aDBIndex);
        }
        /// <summary>
        /// 删除多个ComponentSinglePicEditor
        /// </summary>
        /// <returns></returns>
        public static int DeleteByIds(DBIndex aDBIndex,List<Int64> i64_IDs)
        {   
            // Removes the rows for the listed component IDs in one delete command and returns the
            // ExecuteNonQuery result.
            var cmd = ComponentSinglePicEditor.Delete(
                ComponentSinglePicEditor.ComponentID == i64_IDs.ToArray()
            );   
            return cmd.ExecuteNonQuery(aDBIndex);
        }
   
        /// <summary>
        /// When spec_local_status is not null, it replaces the local status copied from drSource;
        /// InsertWithoutLocalStatus leaves it null, so the source value is kept.
        /// </summary>
        public static int InsertFromReader(DBIndex aDBIndex, DataReaderItem drSource, long lComponentID,string spec_local_status)
        {
            var cmd = BuildInsertCommand(drSource, lComponentID, spec_local_status);
            return cmd.ExecuteNonQuery(aDBIndex);
        }

        public static Command BuildInsertCommand(DataReaderItem drSource, long lComponentID, string spec_local_status=null)
        {
            var cmd = ComponentSinglePicEditor.Insert(
                BuildInsertParameters(drSource, lComponentID, spec_local_status)
			);
            return cmd;
        }

        public static int InsertWithoutLocalStatus(DBIndex aDBIndex, DataReaderItem drSource, long lComponentID)
        {
            var cmd = BuildInsertCommand(drSource, lComponentID);
            return cmd.ExecuteNonQuery(aDBIndex);
        }    
       
        /// <summary>
        /// 下载内容（包括新建和修改）
        /// </summary>
        /// <param name="aDBIndex"></param>
        /// <param name="drSource"></param>
        /// <param name="lComponentID"></param>
        /// <returns></returns>
        public static int UpdateFromReader(DBIndex aDBIndex, DataReaderItem drSource, long lComponentID)
        {
            var cmd = BuildUpdateCommand(drSource, lComponentID);
            return cmd.ExecuteNonQuery(aDBIndex);
        }

        public static Command BuildUpdateCommand(
            DataReaderItem drSource, 
            long lComponentID)
        {
            // Refreshes an editor row from a downloaded source row: Pause and Status arrive as
            // strings and go through MyConvert.ToShort with 0 as the fallback, the editor tag is
            // reset to Default, and the local status is cleared to an empty string.
            var cmd = ComponentSinglePicEditor.Update(
				ComponentSinglePicEditor.ImageUrl == (string)drSource[ComponentSinglePic.ImageUrl],
				ComponentSinglePicEditor.ComponentBindings == (string)drSource[ComponentSinglePic.ComponentBindings],
				ComponentSinglePicEditor.ComponentLevel == (string)drSource[ComponentSinglePic.ComponentLevel],
		        ComponentSinglePicEditor.NegativeReason == (string)drSource[ComponentSinglePic.NegativeReason],
				ComponentSinglePicEditor.Pause == MyConvert.ToShort((string)drSource[ComponentSinglePic.Pause],(short)0),
				ComponentSinglePicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                ComponentSinglePicEditor.LocalStatus == "",
                ComponentSinglePicEditor.Status == MyConvert.ToShort((string)drSource[ComponentSinglePic.Status],(short)0)
			);
            // Only lComponentID selects the target row; the source row's own ID is not read, so
            // the caller decides which editor row receives the values.
            cmd.WhereBuilder = ComponentSinglePicEditor.ComponentID == lComponentID;            
            return cmd;

        }
        /// <summary>
        /// A null where builder or null parameters leave the command's own defaults in place.
        /// Calling with no parameters passes an empty params array rather than null, so that empty
        /// array is still assigned. The affected row count is discarded.
        /// </summary>
        public static void UpdateWhere(DBIndex aDBIndex,
            WhereBuilder aWhereBuilder,params Parameters[] aParameters)
        {
            var cmd = ComponentSinglePicEditor.Update();
            if(aParameters!=null)
            {
                cmd.Parameters = aParameters;
            }
            if(aWhereBuilder != null)
            {
                cmd.WhereBuilder = aWhereBuilder;
            }
            cmd.ExecuteNonQuery(aDBIndex);
        }
        public static DataReader SelectReader(DBIndex aDBIndex,SqlColumn[] aColumns, WhereBuilder aWhereBuilder=null)
        {
            var cmd = ComponentSinglePicEditor.Select(aColumns);
            // With the default null where builder, no where clause is set on the select.
            if (aWhereBuilder != null)
            {
                cmd.WhereBuilder = aWhereBuilder;
            }
            return cmd.ExecuteDataReader(aDBIndex);
        }

        /// <summary>
        /// 创建一个物料的修改器
        /// </summary>
        /// <param name="aDBIndex"></param>
        /// <param name="lSourceID"></param>
        /// <param name="lSelfID"></param>
        /// <returns>Parameter[]</returns>
        public static Parameter[] CreateParametersByID(DBIndex aDBIndex, long lSourceID, long lSelfID)
        {
            // Reads the source component's editor row, passing null for the column list, then
            // copies its content under lSelfID.
            var drs = SelectReader(
                aDBIndex,
                null,
                ComponentSinglePicEditor.ComponentID == lSourceID
            );

            // First() throws InvalidOperationException when lSourceID has no editor row, so the
            // source must exist; any further rows are ignored.
            DataReaderItem dr = drs.Read().ToArray().First();
            return SinglePicEditorDataAccess.BuildInsertParameters( dr, lSelfID);
        }
        /// <summary>
        /// Copies the content columns from dr as they are, including Pause and Repeat as strings,
        /// replaces the ID with lSelfID, and marks the row Add and Enable. For example, a row whose
        /// local status is "x" keeps "x" when spec_local_status is null and gets "y" when
        /// spec_local_status is "y".
        /// </summary>
        public static Parameter[] BuildInsertParameters(DataReaderItem dr, long lSelfID,string spec_local_status=null)
        {
            string localStatus = (string)dr[ComponentSinglePicEditor.LocalStatus];
            if(spec_local_status!=null)
            {
                localStatus = spec_local_status;
            }

            var parameters = new Parameter[]
            {
                ComponentSinglePicEditor.ComponentID == lSelfID,
                ComponentSinglePicEditor.ImageUrl == (string)dr[ComponentSinglePicEditor.ImageUrl],
                ComponentSinglePicEditor.ComponentBindings == (string)dr[ComponentSinglePicEditor.ComponentBindings],
                ComponentSinglePicEditor.ComponentLevel == (string)dr[ComponentSinglePicEditor.ComponentLevel],
                ComponentSinglePicEditor.NegativeReason == (string)dr[ComponentSinglePicEditor.NegativeReason],
                ComponentSinglePicEditor.Pause == (string)dr[ComponentSinglePicEditor.Pause],
                ComponentSinglePicEditor.Repeat == (string)dr[ComponentSinglePicEditor.Repeat],
                ComponentSinglePicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                ComponentSinglePicEditor.Status == (int)Prilarix.HuiChuan.Common.EComponentStatus.Enable,
                ComponentSinglePicEditor.LocalStatus == localStatus
            };

            return parameters;
        }

        /// <summary>
        /// localStatus defaults to an empty string; plan, group and repeat status are always zero.
        /// </summary>
        public static Parameter[] BuildTagParameters(long lID, ETagType type, string localStatus = "")
        {
            return new Parameter[]
            {
                Tag.Id == lID,
                Tag.PlanID == 0,
                Tag.GroupID == 0,
                Tag.DataTypes == 60,
                Tag.Tags == (int)type,
                Tag.LocalStatus == localStatus,
                Tag.RepeatStatus == 0
            };
        }

        /// <summary>
        /// Writes the same Delete tag to the same ID set that SetEditorTagForIds does.
        /// </summary>
        public static int ResetEditorTagForIds(DBIndex aDBIndex, List<Int64> i64_IDs)
        {
            var cmd = ComponentSinglePicEditor.Update(
               new Parameter[] {
                    ComponentSinglePicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete,
                }
            );
            cmd.WhereBuilder = ComponentSinglePicEditor.ComponentID == i64_IDs.ToArray();

            return cmd.ExecuteNonQuery(aDBIndex);
        }

    }
}
