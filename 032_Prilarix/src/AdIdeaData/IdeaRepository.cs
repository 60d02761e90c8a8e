/*
 * Builds and runs the SQL commands that copy ad ideas from SEMSeniorAndroid rows joined to
 * IdeaList into the SEMSeniorAndroidEditor table, and that write the matching Tag rows. Rows read
 * through BuildIdeaSelect or SelectReader feed BuildIdeaParameters and BuildTagParametersFromRow,
 * and their Parameter arrays become Insert commands. CreateUpdateIdeaCommand and
 * UpdateIdeaFromReader instead overwrite one editor row from a row keyed by SEMSeniorAndroid
 * columns. Methods that return a Command or Parameter array leave running it to the caller, while
 * the int-returning methods that take a DBIndex execute at once and return ExecuteNonQuery's
 * count. CopyIdeasToEditor does the copy for many ideas in a single INSERT … SELECT.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using Prilarix.Common;

namespace AdIdeaData
{
    /// <summary>
    /// Only static helpers with no fields, so its methods share no state and may be called in any
    /// order; each executing method uses the DBIndex it is given.
    /// </summary>
    class IdeaRepository
    {
		/// <summary>
		/// The row must carry both editor and IdeaList columns, as rows from a BuildIdeaSelect
		/// command do. IdeaId, LocalStatus, Repeat, GroupId and PlanId are cast with (string), so a
		/// cell holding another type throws InvalidCastException. DataTypes is always
		/// SEMSeniorAndroid, and only the tag type comes from the caller.
		/// </summary>
		public static Parameter[] BuildTagParametersFromRow(DataReaderItem row, ETagType type)
		{
            return new Parameter[]
            {
                Tag.Id == (string)row[SEMSeniorAndroidEditor.IdeaId],
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorAndroid,
                Tag.Tags == (int)type,
                Tag.LocalStatus == (string)row[SEMSeniorAndroidEditor.LocalStatus],
                Tag.RepeatStatus == (string)row[SEMSeniorAndroidEditor.Repeat],
                Tag.GroupID == (string)row[IdeaList.GroupId],
                Tag.PlanID == (string)row[IdeaList.PlanId],
            };
        }

        /// <summary>
        /// Inner-joins the editor table to IdeaList on IdeaId, so editor rows with no IdeaList
        /// match are left out. No where clause is set here; the caller adds one if needed.
        /// </summary>
        public static Command BuildIdeaSelect(List<SqlColumn> cols)
        {
            var command = SEMSeniorAndroidEditor.Select(cols.ToArray());
            command.InnerJoin(IdeaList, new ColumnPair(SEMSeniorAndroidEditor.IdeaId, IdeaList.IdeaId));
            return command;
        }

        /// <summary>
        /// Marks the listed ids with the Delete tag (3), as the literal twins of this call do. The return value is
        /// the number of rows the database reports as changed.
        /// </summary>
        public static int UpdateEditorTagByIds(DBIndex dbi, List<long> ids)
        {
            var com = SEMSeniorAndroidEditor.Update(SEMSeniorAndroidEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            // The whole id array becomes the filter, so a list of three ids touches only the
            // editor rows with those three IdeaIds.
            com.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == ids.ToArray();
            return com.ExecuteNonQuery(dbi);
        }


        /// <summary>
        /// Deletes the editor rows whose IdeaId is in ids and returns the count ExecuteNonQuery
        /// reports.
        /// </summary>
        public static int DeleteIdeasByIds(DBIndex dbi, List<long> ids)
        {
            return SEMSeniorAndroidEditor.Delete(SEMSeniorAndroidEditor.IdeaId == ids.ToArray()).ExecuteNonQuery(dbi);
        }

        /// <summary>
        /// Runs the insert at once. CreateInsertIdeaCommand below builds the same command from the
        /// same parameters without running it.
        /// </summary>
        public static int InsertIdea(DBIndex dbi, DataReaderItem row, long id, string localStatus,
            Dictionary<SqlColumn, object> cValues = null)
        {
            return SEMSeniorAndroidEditor.Insert(BuildIdeaParameters(row, id, localStatus, cValues)).ExecuteNonQuery(dbi);
        }


        public static Command CreateInsertIdeaCommand(DataReaderItem row, long id, string localStatus,
           Dictionary<SqlColumn, object> cValues = null)
        {
            return SEMSeniorAndroidEditor.Insert(BuildIdeaParameters(row, id, localStatus, cValues));
        }
        /// <summary>
        /// Turns a read row into the full parameter list for an editor insert under a given IdeaId.
        /// Most columns are copied from the row as strings, eleven may be overridden through
        /// cValues, and EditorTag, State and LocalStatus are set by the rules below.
        /// </summary>
        public static Parameter[] BuildIdeaParameters(DataReaderItem row, long id, string localStatus = null,
            Dictionary<SqlColumn, object> cValues = null)
        {
            Dictionary<Column, object> cDict = null;
            if (cValues != null)
            {
                // Keys are reduced to their Column so TryGetValue can match the
                // SEMSeniorAndroidEditor columns used below. Two SqlColumns sharing one Column
                // would make ToDictionary throw ArgumentException.
                cDict = cValues.ToDictionary(m => m.Key.Column, m => m.Value);
            }

            // A null localStatus keeps the row's value, but an empty string is not null and so
            // replaces it.
            var local = (string)row[SEMSeniorAndroidEditor.LocalStatus];
            if (localStatus != null)
            {
                local = localStatus;
            }


            // One variable serves every TryGetValue below, and each use reads it only after
            // TryGetValue has returned true, so its starting value is never written.
            object value = "";
            // Only Targeturl, Appid, Channelid, Appname, Apppic, Appdownloadurl, Appversionname,
            // Appdeveloper, Appprivacy, Apppermission and MaterialLibRelations check cDict first.
            // For example, cValues {Appid: 42} writes Appid as "42" through MyConvert.ToString,
            // while Targeturl still comes from the row. EditorTag is always 1 and State always
            // comes from BTag.GetEffectStatus, whatever the row holds.
            return new Parameter[]
            {
                SEMSeniorAndroidEditor.IdeaId == id,
                SEMSeniorAndroidEditor.Title == (string)row[SEMSeniorAndroidEditor.Title],
                SEMSeniorAndroidEditor.AppDesc == (string)row[SEMSeniorAndroidEditor.AppDesc],
                SEMSeniorAndroidEditor.Showurl == (string)row[SEMSeniorAndroidEditor.Showurl],
                SEMSeniorAndroidEditor.Targeturl == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.Targeturl, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.Targeturl]),
                SEMSeniorAndroidEditor.Appid == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.Appid, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.Appid]),
                SEMSeniorAndroidEditor.Channelid == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.Channelid, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.Channelid]),
                SEMSeniorAndroidEditor.Appname == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.Appname, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.Appname]),
                SEMSeniorAndroidEditor.Apppic == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.Apppic, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.Apppic]),
                SEMSeniorAndroidEditor.Appdownloadurl == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.Appdownloadurl, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.Appdownloadurl]),
                SEMSeniorAndroidEditor.Appversionname == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.Appversionname, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.Appversionname]),
                SEMSeniorAndroidEditor.Appdeveloper == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.Appdeveloper, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.Appdeveloper]),
                SEMSeniorAndroidEditor.Appprivacy == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.Appprivacy, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.Appprivacy]),
                SEMSeniorAndroidEditor.Apppermission == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.Apppermission, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.Apppermission]),
                SEMSeniorAndroidEditor.MaterialLibRelations == (cDict != null && cDict.TryGetValue(SEMSeniorAndroidEditor.MaterialLibRelations, out value)
                    ? MyConvert.ToString(value)
                    : (string)row[SEMSeniorAndroidEditor.MaterialLibRelations]),
                SEMSeniorAndroidEditor.ImageLibRelations == (string)row[SEMSeniorAndroidEditor.ImageLibRelations],
                SEMSeniorAndroidEditor.AppLibRelations == (string)row[SEMSeniorAndroidEditor.AppLibRelations],
                SEMSeniorAndroidEditor.PhoneLibRelation == (string)row[SEMSeniorAndroidEditor.PhoneLibRelation],
                SEMSeniorAndroidEditor.NegativeReason == (string)row[SEMSeniorAndroidEditor.NegativeReason],
                SEMSeniorAndroidEditor.Pause == (string)row[SEMSeniorAndroidEditor.Pause],
                SEMSeniorAndroidEditor.ShowMode == (string)row[SEMSeniorAndroidEditor.ShowMode],
                SEMSeniorAndroidEditor.RepeatTag == (string)row[SEMSeniorAndroidEditor.RepeatTag],
                SEMSeniorAndroidEditor.Repeat == (string)row[SEMSeniorAndroidEditor.Repeat],
                SEMSeniorAndroidEditor.EditorTag == 1,
                SEMSeniorAndroidEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                SEMSeniorAndroidEditor.LocalStatus == local
            };
        }

        /// <summary>
        /// Reads cells through SEMSeniorAndroid columns, so the row must come from a query on that
        /// table. Calling ToString on a null cell throws NullReferenceException. Pause and State
        /// are parsed from strings to short and UpdateTime to DateTime, EditorTag goes back to
        /// Default, and LocalStatus is emptied.
        /// </summary>
        public static Command CreateUpdateIdeaCommand(DataReaderItem row, long id)
        {
            var com = SEMSeniorAndroidEditor.Update(
                SEMSeniorAndroidEditor.Title == row[SEMSeniorAndroid.Title].ToString(),
                SEMSeniorAndroidEditor.AppDesc == row[SEMSeniorAndroid.AppDesc].ToString(),
                SEMSeniorAndroidEditor.Showurl == row[SEMSeniorAndroid.Showurl].ToString(),
                SEMSeniorAndroidEditor.Targeturl == row[SEMSeniorAndroid.Targeturl].ToString(),
                SEMSeniorAndroidEditor.Appid == row[SEMSeniorAndroid.Appid].ToString(),
                SEMSeniorAndroidEditor.Channelid == row[SEMSeniorAndroid.Channelid].ToString(),
                SEMSeniorAndroidEditor.Appname == row[SEMSeniorAndroid.Appname].ToString(),
                SEMSeniorAndroidEditor.Apppic == row[SEMSeniorAndroid.Apppic].ToString(),
                SEMSeniorAndroidEditor.Appdownloadurl == row[SEMSeniorAndroid.Appdownloadurl].ToString(),
                SEMSeniorAndroidEditor.Appversionname == row[SEMSeniorAndroid.Appversionname].ToString(),
                SEMSeniorAndroidEditor.Appdeveloper == row[SEMSeniorAndroid.Appdeveloper].ToString(),
                SEMSeniorAndroidEditor.Appprivacy == row[SEMSeniorAndroid.Appprivacy].ToString(),
                SEMSeniorAndroidEditor.Apppermission == row[SEMSeniorAndroid.Apppermission].ToString(),
                SEMSeniorAndroidEditor.MaterialLibRelations == row[SEMSeniorAndroid.MaterialLibRelations].ToString(),
                SEMSeniorAndroidEditor.ImageLibRelations == row[SEMSeniorAndroid.ImageLibRelations].ToString(),
                SEMSeniorAndroidEditor.AppLibRelations == row[SEMSeniorAndroid.AppLibRelations].ToString(),
                SEMSeniorAndroidEditor.PhoneLibRelation == row[SEMSeniorAndroid.PhoneLibRelation].ToString(),
                SEMSeniorAndroidEditor.NegativeReason == row[SEMSeniorAndroid.NegativeReason].ToString(),
                SEMSeniorAndroidEditor.Pause == MyConvert.ToShort((string)row[SEMSeniorAndroid.Pause]),
                SEMSeniorAndroidEditor.UpdateTime == MyConvert.ToDateTime((string)row[SEMSeniorAndroid.UpdateTime]),
                SEMSeniorAndroidEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                SEMSeniorAndroidEditor.LocalStatus == "",
                SEMSeniorAndroidEditor.State == MyConvert.ToShort((string)row[SEMSeniorAndroid.State])
                );
            // Limits the update to the single editor row whose IdeaId equals id.
            com.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == id;
            return com;
        }

        /// <summary>
        /// Uses the same column list as CreateUpdateIdeaCommand but runs it and returns the
        /// changed-row count. A column added to or removed from one list must change in the other
        /// too, or the two paths will write different columns.
        /// </summary>
        public static int UpdateIdeaFromReader(DBIndex dbi, DataReaderItem row, long id)
        {
            var com = SEMSeniorAndroidEditor.Update(
                SEMSeniorAndroidEditor.Title == row[SEMSeniorAndroid.Title].ToString(),
                SEMSeniorAndroidEditor.AppDesc == row[SEMSeniorAndroid.AppDesc].ToString(),
                SEMSeniorAndroidEditor.Showurl == row[SEMSeniorAndroid.Showurl].ToString(),
                SEMSeniorAndroidEditor.Targeturl == row[SEMSeniorAndroid.Targeturl].ToString(),
                SEMSeniorAndroidEditor.Appid == row[SEMSeniorAndroid.Appid].ToString(),
                SEMSeniorAndroidEditor.Channelid == row[SEMSeniorAndroid.Channelid].ToString(),
                SEMSeniorAndroidEditor.Appname == row[SEMSeniorAndroid.Appname].ToString(),
                SEMSeniorAndroidEditor.Apppic == row[SEMSeniorAndroid.Apppic].ToString(),
                SEMSeniorAndroidEditor.Appdownloadurl == row[SEMSeniorAndroid.Appdownloadurl].ToString(),
                SEMSeniorAndroidEditor.Appversionname == row[SEMSeniorAndroid.Appversionname].ToString(),
                SEMSeniorAndroidEditor.Appdeveloper == row[SEMSeniorAndroid.Appdeveloper].ToString(),
                SEMSeniorAndroidEditor.Appprivacy == row[SEMSeniorAndroid.Appprivacy].ToString(),
                SEMSeniorAndroidEditor.Apppermission == row[SEMSeniorAndroid.Apppermission].ToString(),
                SEMSeniorAndroidEditor.MaterialLibRelations == row[SEMSeniorAndroid.MaterialLibRelations].ToString(),
                SEMSeniorAndroidEditor.ImageLibRelations == row[SEMSeniorAndroid.ImageLibRelations].ToString(),
                SEMSeniorAndroidEditor.AppLibRelations == row[SEMSeniorAndroid.AppLibRelations].ToString(),
                SEMSeniorAndroidEditor.PhoneLibRelation == row[SEMSeniorAndroid.PhoneLibRelation].ToString(),
                SEMSeniorAndroidEditor.NegativeReason == row[SEMSeniorAndroid.NegativeReason].ToString(),
                SEMSeniorAndroidEditor.Pause == MyConvert.ToShort((string)row[SEMSeniorAndroid.Pause]),
                SEMSeniorAndroidEditor.UpdateTime == MyConvert.ToDateTime((string)row[SEMSeniorAndroid.UpdateTime]),
                SEMSeniorAndroidEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                SEMSeniorAndroidEditor.LocalStatus == "",
                SEMSeniorAndroidEditor.State == MyConvert.ToShort((string)row[SEMSeniorAndroid.State])
                );
            com.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == id;
            return com.ExecuteNonQuery(dbi);
        }

        /// <summary>
        /// The Parameters and where clause are assigned only when they are not null. The
        /// affected-row count from ExecuteNonQuery is discarded.
        /// </summary>
        public static void UpdateWhere(DBIndex dbi, WhereBuilder where, params Parameters[] aParameters)
        {
            var com = SEMSeniorAndroidEditor.Update();

            if (aParameters != null)
            {
                com.Parameters = aParameters;
            }

            if (where != null)
            {
                com.WhereBuilder = where;
            }

            com.ExecuteNonQuery(dbi);
        }


        /// <summary>
        /// Reads the editor table alone with no join, so the rows lack the IdeaList columns that
        /// BuildTagParametersFromRow needs.
        /// </summary>
        public static DataReader SelectReader(DBIndex dbi, SqlColumn[] cols, WhereBuilder where = null)
        {
            var com = SEMSeniorAndroidEditor.Select(cols);
            if (where != null)
            {
                com.WhereBuilder = where;
            }

            return com.ExecuteDataReader(dbi);
        }

        /// <summary>
        /// Loads the editor row whose IdeaId is id and builds insert parameters that give it
        /// parentId as IdeaId, keeping the row's own LocalStatus. If no row matches, First throws
        /// InvalidOperationException.
        /// </summary>
        public static Parameter[] BuildIdeaParametersById(DBIndex dbi, long id, long parentId)
        {
            return BuildIdeaParameters(
                SelectReader(dbi, null, SEMSeniorAndroidEditor.IdeaId == id).Read().ToArray().First(),
                parentId);
        }

        /// <summary>
        /// By default localStatus is "" and repeatStatus is 0, and DataTypes is fixed to
        /// SEMSeniorAndroid as in BuildTagParametersFromRow.
        /// </summary>
        public static Parameter[] BuildTagParameters(long id, long planId, long groupId, ETagType type,
            string localStatus = "", long repeatStatus = 0)
        {
            return new Parameter[]
            {
                Tag.Id == id,
                Tag.PlanID == planId,
                Tag.GroupID == groupId,
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorAndroid,
                Tag.Tags == (int)type,
                Tag.LocalStatus == localStatus,
                Tag.RepeatStatus == repeatStatus,
            };
        }


        /// <summary>
        /// SEMSnior专用，用此函数复制本地Idea到本地副本
        /// </summary>
        /// <param name="ideaId"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static Command CreateIdeaInsert(long ideaId, DataReaderItem row, string localStatus = null)
        {
            // Builds the same insert as CreateInsertIdeaCommand, but it has no cValues, so every
            // overridable column comes from the row.
            return SEMSeniorAndroidEditor.Insert(BuildIdeaParameters(row, ideaId, localStatus));
        }
		
		public static Command InsertTag(long id, DataReaderItem row, ETagType type,
            string localStatus = null)
        {
            // PlanId and GroupId are cast to long here, while BuildTagParametersFromRow casts them
            // to string, so this row must hold them as long. Repeat status is always 0.
            return Tag.Insert(BuildTagParameters(id, (long)row[IdeaList.PlanId], (long)row[IdeaList.GroupId], type,
                localStatus, 0));
        }


        /// <summary>
        /// 此方法只适合idea编辑表，因为本地idea表的所以列除了ideaId都可修改
        /// </summary>
        /// <param name="ideaId"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static Command CreateIdeaUpdate(long ideaId, ParameterArray parameters)
        {
            // The whole parameter list becomes the SET clause, and the update is limited to the
            // row with this ideaId.
            var com = SEMSeniorAndroidEditor.Update(parameters.ToArray());
            com.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == ideaId;
            return com;
        }

        public static Command CreateTagInsert(long id, long parentId, long groupId, ETagType type,
            string localStatus = null)
        {
            // Arguments go to BuildTagParameters as (id, groupId, parentId), which fills its
            // planId slot with groupId and its groupId slot with parentId.
            return Tag.Insert(BuildTagParameters(id, groupId, parentId, type, localStatus, 0));
        }


        /// <summary>
        /// Builds one INSERT … SELECT that copies joined IdeaList and SEMSeniorAndroid rows into
        /// the editor table. The command is returned without being run.
        /// </summary>
        public static Command CopyIdeasToEditor(long[] ids)
        {
            // Columns pair with the insert list below by position, 25 on each side. The constant
            // Column.ToValue(0) is ninth, so it fills EditorTag with 0, and IdeaList.TemplateId is
            // last, so it fills StyleType. Adding, removing or reordering a column on one side
            // shifts every later pairing.
            var csBll = IdeaList.Select(IdeaList.IdeaId, SEMSeniorAndroid.Pause, SEMSeniorAndroid.State, SEMSeniorAndroid.UpdateTime,
                    SEMSeniorAndroid.ImageLibRelations, SEMSeniorAndroid.AppLibRelations, SEMSeniorAndroid.PhoneLibRelation,
                    SEMSeniorAndroid.NegativeReason, Column.ToValue(0),
                    SEMSeniorAndroid.Title, SEMSeniorAndroid.AppDesc, SEMSeniorAndroid.Appid, SEMSeniorAndroid.Channelid,
                    SEMSeniorAndroid.Appname, SEMSeniorAndroid.Apppic,
                    SEMSeniorAndroid.Appdownloadurl, SEMSeniorAndroid.Appversionname, SEMSeniorAndroid.Appdeveloper,
                    SEMSeniorAndroid.Appprivacy, SEMSeniorAndroid.Apppermission,
                    SEMSeniorAndroid.MaterialLibRelations, SEMSeniorAndroid.Showurl, SEMSeniorAndroid.Targeturl, SEMSeniorAndroid.ShowMode,
                    IdeaList.TemplateId);
            // The inner join on IdeaId means ideas with no SEMSeniorAndroid row are not copied.
            csBll.InnerJoin(IdeaList, SEMSeniorAndroid, new ColumnPair(IdeaList.IdeaId, SEMSeniorAndroid.IdeaId));
            // An empty ids array adds no filter to the select. Otherwise each id is wrapped in a
            // Value to form the IdeaId filter.
            if (ids.Length > 0)
            {
                csBll.WhereBuilder = IdeaList.IdeaId == ids.Select(m => new Value(m)).ToArray();
            }
            return SEMSeniorAndroidEditor.InsertSelect(new SqlColumn[]
            {
                SEMSeniorAndroidEditor.IdeaId,
                SEMSeniorAndroidEditor.Pause,
                SEMSeniorAndroidEditor.State,
                SEMSeniorAndroidEditor.UpdateTime,
                SEMSeniorAndroidEditor.ImageLibRelations,
                SEMSeniorAndroidEditor.AppLibRelations,
                SEMSeniorAndroidEditor.PhoneLibRelation,
                SEMSeniorAndroidEditor.NegativeReason,
                SEMSeniorAndroidEditor.EditorTag,
                SEMSeniorAndroidEditor.Title,
                SEMSeniorAndroidEditor.AppDesc,
                SEMSeniorAndroidEditor.Appid,
                SEMSeniorAndroidEditor.Channelid,
                SEMSeniorAndroidEditor.Appname,
                SEMSeniorAndroidEditor.Apppic,
                SEMSeniorAndroidEditor.Appdownloadurl,
                SEMSeniorAndroidEditor.Appversionname,
                SEMSeniorAndroidEditor.Appdeveloper,
                SEMSeniorAndroidEditor.Appprivacy,
                SEMSeniorAndroidEditor.Apppermission,
                SEMSeniorAndroidEditor.MaterialLibRelations,
                SEMSeniorAndroidEditor.Showurl,
                SEMSeniorAndroidEditor.Targeturl,
                SEMSeniorAndroidEditor.ShowMode,
                SEMSeniorAndroidEditor.StyleType,
            }, csBll);
        }
    }
}
