/*
 * Builds and runs data-access commands for the image-link editor table and for its tag rows, using
 * the Prilarix.Data.V3 command builder. Some methods run at once against a DBIndex and return the
 * count from ExecuteNonQuery or an open reader. Others return an unexecuted Command for the caller
 * to run or batch. Row values flow from a DataReaderItem into Parameter arrays through
 * BuildImgLinkValues and BuildTagValues, which the insert helpers wrap. InsertSelectByIdeas copies
 * idea and image-link rows into the editor table in one insert-select. Every method is static and
 * no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Model;
using Prilarix.Common;
using Huichuan = Prilarix.Data.V3.HuiChuan;

namespace SemImgLinkEditor
{
    class ImageLinkQueries
    {
        /// <summary>
        /// The reader must also carry IdeaList.GroupId and IdeaList.PlanId, as the join in
        /// SelectWithIdeas gives. Every cast throws if a column is missing or not a string.
        /// DataTypes is always SEMSeniorImgLink, whatever etype is passed.
        /// </summary>
        public static Parameter[] BuildTagFilter(DataReaderItem data,ETagType etype)
        {
            // Tag.Id is compared with the editor row's IdeaId, and the local and repeat statuses
            // come from the editor's LocalStatus and Repeat columns, so all seven conditions
            // describe one reader row.
            return new Parameter[]
                    {
                        Huichuan.Tag.Id == (String)data[Huichuan.SEMSeniorImgLinkEditor.IdeaId],
                        Huichuan.Tag.DataTypes == (Int32)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorImgLink,
                        Huichuan.Tag.Tags == (Int32)etype,
                        Huichuan.Tag.LocalStatus == (String)data[Huichuan.SEMSeniorImgLinkEditor.LocalStatus],
                        Huichuan.Tag.RepeatStatus == (String)data[Huichuan.SEMSeniorImgLinkEditor.Repeat],
                        Huichuan.Tag.GroupID == (String)data[Huichuan.IdeaList.GroupId],
                        Huichuan.Tag.PlanID == (String)data[Huichuan.IdeaList.PlanId]
                   };
        }

        /// <summary>
        /// Returns the select unexecuted for the caller to run. The inner join drops editor rows
        /// with no matching IdeaList row. To serve BuildTagFilter, columns must include
        /// IdeaList.GroupId and IdeaList.PlanId. A null list throws NullReferenceException at
        /// ToArray.
        /// </summary>
        public static Command SelectWithIdeas(List<SqlColumn> columns)
        {
            Command _command_1 = Huichuan.SEMSeniorImgLinkEditor.Select(columns.ToArray());
            _command_1.InnerJoin(Huichuan.IdeaList, new ColumnPair(Huichuan.SEMSeniorImgLinkEditor.IdeaId, Huichuan.IdeaList.IdeaId));
            return _command_1;
        }
        /// <summary>
        /// 更改创意编辑器状态
        /// </summary>
        public static Int32 MarkDeletedByIdeaIds(DBIndex dbIndex, List<Int64> ideaId)
        {
            // Soft delete: the rows stay in the table with EditorTag set to Delete, unlike
            // DeleteByIdeaIds, which removes them. Returns whatever ExecuteNonQuery reports.
            Command _command_20 = Huichuan.SEMSeniorImgLinkEditor.Update(Huichuan.SEMSeniorImgLinkEditor.EditorTag == (Int32)Prilarix.HuiChuan.ETagType.Delete);
            _command_20.WhereBuilder = Huichuan.SEMSeniorImgLinkEditor.IdeaId == ideaId.ToArray();
            return _command_20.ExecuteNonQuery(dbIndex);
        }
        /// <summary>
        /// 删除创意编辑器
        /// </summary>
        public static Int32 DeleteByIdeaIds(DBIndex dbIndex, List<Int64> ideaId)
        {
            // Removes the matching rows outright, where MarkDeletedByIdeaIds only flags them;
            // returns the ExecuteNonQuery count.
            return Huichuan.SEMSeniorImgLinkEditor.Delete(Huichuan.SEMSeniorImgLinkEditor.IdeaId == ideaId.ToArray()).ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// Returns the insert unexecuted. Values come from BuildImgLinkValues, so the new row
        /// carries the given ideaId and EditorTag Add.
        /// </summary>
        public static Command InsertImgLinkEditor(DataReaderItem item, Int64 ideaId, String status, Dictionary<SqlColumn, Object> changeColumns = null)
        {
            return Huichuan.SEMSeniorImgLinkEditor.Insert(BuildImgLinkValues(item, ideaId, status, changeColumns));
        }
        public static Parameter[] BuildImgLinkValues(DataReaderItem item, Int64 ideaId, String status = null, Dictionary<SqlColumn, Object> changeColumns = null)
        {
            // Overrides are re-keyed from SqlColumn to its underlying Column so the table's Column
            // fields below can look them up. ToDictionary throws ArgumentException if two
            // SqlColumns share one Column.
            Dictionary<Prilarix.Data.V3.Column, Object> _ctypesC_18 = null;
            if (changeColumns != null)
            {
                _ctypesC_18 = changeColumns.ToDictionary(_fex_ => _fex_.Key.Column, _fex_ => _fex_.Value);
            }
            // One out variable is reused by all four TryGetValue lookups; its value is only used
            // right after a lookup succeeds.
            Object _fv_getOrDefault_19 = "";
            // Read before the status check, so the LocalStatus column must exist and hold a string
            // or null even when status is given.
            String _forValue_20 = (String)item[Huichuan.SEMSeniorImgLinkEditor.LocalStatus];
            if (status != null)
            {
                _forValue_20 = status;
            }
            // Only Targeturl, Image, Targeturl1 and Targeturl2 can be overridden; any other key in
            // changeColumns is ignored. Example: with changeColumns {Image: 42}, Image becomes
            // "42" through MyConvert.ToString, while the three URLs still come from item.
            // EditorTag is always Add, and State comes from BTag.GetEffectStatus for the Idea
            // type, never from item. UpdateTime and StyleType are not set.
            Parameter[] _pm_16 = new Parameter[]
                                {
                                    Huichuan.SEMSeniorImgLinkEditor.IdeaId == ideaId,
                                    Huichuan.SEMSeniorImgLinkEditor.Title == (String)item[Huichuan.SEMSeniorImgLinkEditor.Title],
                                    Huichuan.SEMSeniorImgLinkEditor.Desc == (String)item[Huichuan.SEMSeniorImgLinkEditor.Desc],
                                    Huichuan.SEMSeniorImgLinkEditor.Showurl == (String)item[Huichuan.SEMSeniorImgLinkEditor.Showurl],
                                    Huichuan.SEMSeniorImgLinkEditor.Targeturl == (_ctypesC_18 != null && _ctypesC_18.TryGetValue(Huichuan.SEMSeniorImgLinkEditor.Targeturl, out _fv_getOrDefault_19) ? MyConvert.ToString(_fv_getOrDefault_19) : (String)item[Huichuan.SEMSeniorImgLinkEditor.Targeturl]),
                                    Huichuan.SEMSeniorImgLinkEditor.Image == (_ctypesC_18 != null && _ctypesC_18.TryGetValue(Huichuan.SEMSeniorImgLinkEditor.Image, out _fv_getOrDefault_19) ? MyConvert.ToString(_fv_getOrDefault_19) : (String)item[Huichuan.SEMSeniorImgLinkEditor.Image]),
                                    Huichuan.SEMSeniorImgLinkEditor.SubChain1 == (String)item[Huichuan.SEMSeniorImgLinkEditor.SubChain1],
                                    Huichuan.SEMSeniorImgLinkEditor.Targeturl1 == (_ctypesC_18 != null && _ctypesC_18.TryGetValue(Huichuan.SEMSeniorImgLinkEditor.Targeturl1, out _fv_getOrDefault_19) ? MyConvert.ToString(_fv_getOrDefault_19) : (String)item[Huichuan.SEMSeniorImgLinkEditor.Targeturl1]),
                                    Huichuan.SEMSeniorImgLinkEditor.SubChain2 == (String)item[Huichuan.SEMSeniorImgLinkEditor.SubChain2],
                                    Huichuan.SEMSeniorImgLinkEditor.Targeturl2 == (_ctypesC_18 != null && _ctypesC_18.TryGetValue(Huichuan.SEMSeniorImgLinkEditor.Targeturl2, out _fv_getOrDefault_19) ? MyConvert.ToString(_fv_getOrDefault_19) : (String)item[Huichuan.SEMSeniorImgLinkEditor.Targeturl2]), 
Huichuan.SEMSeniorImgLinkEditor.ImageLibRelations == (String)item[Huichuan.SEMSeniorImgLinkEditor.ImageLibRelations],
Huichuan.SEMSeniorImgLinkEditor.AppLibRelations == (String)item[Huichuan.SEMSeniorImgLinkEditor.AppLibRelations],
Huichuan.SEMSeniorImgLinkEditor.PhoneLibRelation == (String)item[Huichuan.SEMSeniorImgLinkEditor.PhoneLibRelation],
Huichuan.SEMSeniorImgLinkEditor.NegativeReason == (String)item[Huichuan.SEMSeniorImgLinkEditor.NegativeReason],
Huichuan.SEMSeniorImgLinkEditor.Pause == (String)item[Huichuan.SEMSeniorImgLinkEditor.Pause],
Huichuan.SEMSeniorImgLinkEditor.ShowMode == (String)item[Huichuan.SEMSeniorImgLinkEditor.ShowMode],
Huichuan.SEMSeniorImgLinkEditor.RepeatTag == (String)item[Huichuan.SEMSeniorImgLinkEditor.RepeatTag],
Huichuan.SEMSeniorImgLinkEditor.Repeat == (String)item[Huichuan.SEMSeniorImgLinkEditor.Repeat],
Huichuan.SEMSeniorImgLinkEditor.EditorTag == (Int32)Prilarix.HuiChuan.ETagType.Add,
Huichuan.SEMSeniorImgLinkEditor.State == Prilarix.HuiChuan.Bll.BTag.GetEffectStatus(ELocalMateriayType.Idea),
Huichuan.SEMSeniorImgLinkEditor.LocalStatus == _forValue_20
                                };
            return _pm_16;
        }

        public static Int32 UpdateFromReader(DBIndex dbIndex, DataReaderItem item, Int64 ideaId)
        {
            // Copies the content fields from item onto the editor row and clears the local edit
            // marks: EditorTag goes back to Default and LocalStatus to an empty string. Each
            // .ToString() throws NullReferenceException on a null column value. Pause and State
            // are parsed by MyConvert.ToShort with 0 as the default. The relation columns, Repeat,
            // RepeatTag and ShowMode are left untouched.
            Command _command_18 = Huichuan.SEMSeniorImgLinkEditor.Update(
Huichuan.SEMSeniorImgLinkEditor.Title == item[Huichuan.SEMSeniorImgLink.Title].ToString(),
                                Huichuan.SEMSeniorImgLinkEditor.Desc == item[Huichuan.SEMSeniorImgLinkEditor.Desc].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.Showurl == item[Huichuan.SEMSeniorImgLinkEditor.Showurl].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.Targeturl == item[Huichuan.SEMSeniorImgLinkEditor.Targeturl].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.Image == item[Huichuan.SEMSeniorImgLinkEditor.Image].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.SubChain1 == item[Huichuan.SEMSeniorImgLinkEditor.SubChain1].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.Targeturl1 == item[Huichuan.SEMSeniorImgLinkEditor.Targeturl1].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.SubChain2 == item[Huichuan.SEMSeniorImgLinkEditor.SubChain2].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.Targeturl2 == item[Huichuan.SEMSeniorImgLinkEditor.Targeturl2].ToString(),
                Huichuan.SEMSeniorImgLinkEditor.NegativeReason == item[Huichuan.SEMSeniorImgLink.NegativeReason].ToString(),
                Huichuan.SEMSeniorImgLinkEditor.Pause == MyConvert.ToShort((String)item[Huichuan.SEMSeniorImgLink.Pause], 0),
                Huichuan.SEMSeniorImgLinkEditor.UpdateTime == MyConvert.ToDateTime((String)item[Huichuan.SEMSeniorImgLink.UpdateTime]),
                Huichuan.SEMSeniorImgLinkEditor.EditorTag == (Int32)Prilarix.HuiChuan.ETagType.Default,
                Huichuan.SEMSeniorImgLinkEditor.LocalStatus == "",
                Huichuan.SEMSeniorImgLinkEditor.State == MyConvert.ToShort((String)item[Huichuan.SEMSeniorImgLink.State], 0));
            // Narrows the update to rows whose IdeaId equals ideaId; the count from
            // ExecuteNonQuery is returned.
            _command_18.WhereBuilder = (Huichuan.SEMSeniorImgLinkEditor.IdeaId == ideaId);
            return _command_18.ExecuteNonQuery(dbIndex);
        }
        /// <summary>
        /// Uses the same SET list and condition as UpdateFromReader, but returns the command
        /// unexecuted so the caller can run or batch it. Change both methods together when the
        /// column list changes.
        /// </summary>
        public static Command CreateUpdateFromReader(DataReaderItem item, Int64 ideaId)
        {
            Command _command_19 = Huichuan.SEMSeniorImgLinkEditor.Update(
            Huichuan.SEMSeniorImgLinkEditor.Title == item[Huichuan.SEMSeniorImgLink.Title].ToString(),
                                Huichuan.SEMSeniorImgLinkEditor.Desc == item[Huichuan.SEMSeniorImgLinkEditor.Desc].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.Showurl == item[Huichuan.SEMSeniorImgLinkEditor.Showurl].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.Targeturl == item[Huichuan.SEMSeniorImgLinkEditor.Targeturl].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.Image == item[Huichuan.SEMSeniorImgLinkEditor.Image].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.SubChain1 == item[Huichuan.SEMSeniorImgLinkEditor.SubChain1].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.Targeturl1 == item[Huichuan.SEMSeniorImgLinkEditor.Targeturl1].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.SubChain2 == item[Huichuan.SEMSeniorImgLinkEditor.SubChain2].ToString(),
                    Huichuan.SEMSeniorImgLinkEditor.Targeturl2 == item[Huichuan.SEMSeniorImgLinkEditor.Targeturl2].ToString(),
                Huichuan.SEMSeniorImgLinkEditor.NegativeReason == item[Huichuan.SEMSeniorImgLink.NegativeReason].ToString(),
                Huichuan.SEMSeniorImgLinkEditor.Pause == MyConvert.ToShort((String)item[Huichuan.SEMSeniorImgLink.Pause], 0),
                Huichuan.SEMSeniorImgLinkEditor.UpdateTime == MyConvert.ToDateTime((String)item[Huichuan.SEMSeniorImgLink.UpdateTime]),
                Huichuan.SEMSeniorImgLinkEditor.EditorTag == (Int32)Prilarix.HuiChuan.ETagType.Default,
                Huichuan.SEMSeniorImgLinkEditor.LocalStatus == "",
                Huichuan.SEMSeniorImgLinkEditor.State == MyConvert.ToShort((String)item[Huichuan.SEMSeniorImgLink.State], 0));
            _command_19.WhereBuilder = (Huichuan.SEMSeniorImgLinkEditor.IdeaId == ideaId);
            return _command_19;
        }
        /// <summary>
        /// Starts from an update with no values and fills Parameters and WhereBuilder from the
        /// arguments. Called with no parameters, the params array is empty rather than null, so
        /// Parameters is set to an empty array; only an explicit null skips the assignment. The
        /// ExecuteNonQuery count is discarded.
        /// </summary>
        public static void UpdateWhere(DBIndex index, WhereBuilder builder, params Parameters[] aParameters)
        {
            Command _command_20 = Huichuan.SEMSeniorImgLinkEditor.Update();
            if (aParameters != null)
            {
                _command_20.Parameters = aParameters;
            }
            if (builder != null)
            {
                _command_20.WhereBuilder = builder;
            }
            _command_20.ExecuteNonQuery(index);
        }
        /// <summary>
        /// With a null builder no condition is attached. The open reader goes back to the caller,
        /// and nothing here closes it.
        /// </summary>
        public static DataReader SelectReader(DBIndex dbIndex, SqlColumn[] columns, WhereBuilder builder = null)
        {
            Command _command_6 = Huichuan.SEMSeniorImgLinkEditor.Select(columns);
            if (builder != null)
            {
                _command_6.WhereBuilder = builder;
            }
            return _command_6.ExecuteDataReader(dbIndex);
        }
        /// <summary>
        /// Opens a reader on the editor rows whose IdeaId equals ideaId, takes the first row and
        /// passes it to BuildImgLinkValues. First throws InvalidOperationException when no row
        /// matches, and the reader is not closed here.
        /// </summary>
        public static Parameter[] BuildValuesByIdea(DBIndex dbIndex, Int64 ideaId, Int64 localStatus)
        {
            return BuildImgLinkValues(new DataReader[] {
                 SelectReader(dbIndex, null, Huichuan.SEMSeniorImgLinkEditor.IdeaId == ideaId) }.First().Read().ToArray().First(), localStatus);
        }
        /// <summary>
        /// By default the tag has an empty local status and repeat status 0. DataTypes is fixed to
        /// SEMSeniorImgLink here as well.
        /// </summary>
        public static Parameter[] BuildTagValues(Int64 id, Int64 planid, Int64 groupid, ETagType etype, String local_status = "", Int64 repeat_status = 0)
        {
            Parameter[] _command_22 = new Parameter[]{
                Huichuan.Tag.Id == id,
                Huichuan.Tag.PlanID == planid,
                Huichuan.Tag.GroupID == groupid,
                Huichuan.Tag.DataTypes == (Int32)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorImgLink,
                Huichuan.Tag.Tags == (Int32)etype,
                Huichuan.Tag.LocalStatus == local_status,
                Huichuan.Tag.RepeatStatus == repeat_status
            };
            return _command_22;
        }
        /// <summary>
        /// feedCreId becomes the editor row's IdeaId. No overrides are passed, so every field
        /// except LocalStatus comes from data; LocalStatus comes from status when that is not null.
        /// </summary>
        public static Command InsertImgLinkFromReader(Int64 feedCreId, DataReaderItem data, String status = null)
        {
            return Huichuan.SEMSeniorImgLinkEditor.Insert(BuildImgLinkValues(data, feedCreId, status));
        }
        public static Command InsertTagFromReader(Int64 planId, DataReaderItem data, ETagType type, String status = null)
        {
            // planId is written to Tag.Id. PlanID and GroupID are unboxed from data as Int64,
            // which throws InvalidCastException if the columns hold another type. An explicit null
            // status sets LocalStatus to null instead of the empty-string default, which applies
            // only when the argument is omitted.
            return Huichuan.Tag.Insert(BuildTagValues(planId, (Int64)data[Huichuan.IdeaList.PlanId], (Int64)data[Huichuan.IdeaList.GroupId], type, status));
        }
        /// <summary>
        /// 批量保存创意
        /// </summary>
        public static Command UpdateByIdeaId(Int64 p_id, ParameterArray keyvalue)
        {
            // keyvalue supplies the SET list as given, and the update targets rows whose IdeaId
            // equals p_id. The command is returned unexecuted.
            Command _OzgCr1dkbk_0 = Huichuan.SEMSeniorImgLinkEditor.Update(keyvalue.ToArray());
            _OzgCr1dkbk_0.WhereBuilder = (Huichuan.SEMSeniorImgLinkEditor.IdeaId == p_id);
            return _OzgCr1dkbk_0;
        }
        public static Command InsertTag(Int64 createid, Int64 groupid, Int64 planid, ETagType type, String status = null)
        {
            // InsertTag takes groupid before planid, while BuildTagValues takes planid first, so
            // the call passes them in BuildTagValues' order. A null status becomes a null
            // LocalStatus, as in InsertTagFromReader.
            return Huichuan.Tag.Insert(BuildTagValues(createid, planid, groupid, type, status));
        }
        public static Command InsertSelectByIdeas(Int64[] ids)
        {
            // Source rows come from IdeaList joined with SEMSeniorImgLink on IdeaId. The selected
            // columns match the insert list below by position, twenty on each side: the constant
            // Default fills EditorTag, and IdeaList.TemplateId fills StyleType. Adding or moving a
            // column on one side must be mirrored on the other.
            Command _command_1 = Huichuan.IdeaList.Select(Huichuan.IdeaList.IdeaId,
                    Huichuan.SEMSeniorImgLink.Pause,
                    Huichuan.SEMSeniorImgLink.State,
                    Huichuan.SEMSeniorImgLink.UpdateTime,
                    Huichuan.SEMSeniorImgLink.ImageLibRelations,
                    Huichuan.SEMSeniorImgLink.AppLibRelations,
                    Huichuan.SEMSeniorImgLink.PhoneLibRelation,
                    Huichuan.SEMSeniorImgLink.NegativeReason,
Column.ToValue((Int32)Prilarix.HuiChuan.ETagType.Default),
Huichuan.SEMSeniorImgLink.Title,
Huichuan.SEMSeniorImgLink.Desc,
Huichuan.SEMSeniorImgLink.Showurl,
Huichuan.SEMSeniorImgLink.Targeturl,
Huichuan.SEMSeniorImgLink.Image,
Huichuan.SEMSeniorImgLink.SubChain1,
Huichuan.SEMSeniorImgLink.Targeturl1,
Huichuan.SEMSeniorImgLink.SubChain2,
Huichuan.SEMSeniorImgLink.Targeturl2,
Huichuan.SEMSeniorImgLink.ShowMode,
Huichuan.IdeaList.TemplateId);
            _command_1.InnerJoin(Huichuan.IdeaList, Huichuan.SEMSeniorImgLink, new Prilarix.Data.V3.ColumnPair(Huichuan.IdeaList.IdeaId, Huichuan.SEMSeniorImgLink.IdeaId));
            // With an empty array no condition is set, so the select is not narrowed by id. A null
            // array throws NullReferenceException at ids.Length.
            if (ids.Length > 0)
            {
                // Each id is wrapped in a Value so IdeaId is compared against the whole list.
                _command_1.WhereBuilder = (Huichuan.IdeaList.IdeaId == ids.Select(_R_ => new Value(_R_)).ToArray());
            }
            // Returned unexecuted; running it copies every selected row into the editor table
            // through one insert-select command.
            return Huichuan.SEMSeniorImgLinkEditor.InsertSelect(
                                Huichuan.SEMSeniorImgLinkEditor.IdeaId,
                    Huichuan.SEMSeniorImgLinkEditor.Pause,
                    Huichuan.SEMSeniorImgLinkEditor.State,
                    Huichuan.SEMSeniorImgLinkEditor.UpdateTime,
                    Huichuan.SEMSeniorImgLinkEditor.ImageLibRelations,
                    Huichuan.SEMSeniorImgLinkEditor.AppLibRelations,
                    Huichuan.SEMSeniorImgLinkEditor.PhoneLibRelation,
                    Huichuan.SEMSeniorImgLinkEditor.NegativeReason, Huichuan.SEMSeniorImgLinkEditor.EditorTag, 
Huichuan.SEMSeniorImgLinkEditor.Title,
Huichuan.SEMSeniorImgLinkEditor.Desc,
Huichuan.SEMSeniorImgLinkEditor.Showurl,
Huichuan.SEMSeniorImgLinkEditor.Targeturl,
Huichuan.SEMSeniorImgLinkEditor.Image,
Huichuan.SEMSeniorImgLinkEditor.SubChain1,
Huichuan.SEMSeniorImgLinkEditor.Targeturl1,
Huichuan.SEMSeniorImgLinkEditor.SubChain2,
Huichuan.SEMSeniorImgLinkEditor.Targeturl2,
                Huichuan.SEMSeniorImgLinkEditor.ShowMode,
                                Huichuan.SEMSeniorImgLinkEditor.StyleType
, _command_1);
        }
    }
}
