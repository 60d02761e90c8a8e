/*
 * Builds and runs commands for the SEMSeniorIosDetailEditor table and for tag rows in
 * HuiChuan.Tag. Editor rows are copied in one of three ways: from a read row (with optional
 * per-column overrides), from another idea's editor row by id, or in bulk from SEMSeniorIosDetail
 * joined to IdeaList through an insert-select. Methods named Create… only return a Command for the
 * caller to execute. The others run at once on the given DBIndex, and those returning int pass
 * back the row count from ExecuteNonQuery.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;

namespace SemSeniorIosDetails
{
    /// <summary>
    /// All members are static and the class keeps no state, so calls can be made in any order; each
    /// Command is built fresh per call.
    /// </summary>
    internal class SemIosDetailQueries
    {
        /// <summary>
        /// Reads idea id, local status and repeat status from editor columns and group and plan id
        /// from IdeaList columns, so the item must come from a row carrying both tables, such as
        /// one read through CreateSelectWithIdeas. DataTypes is fixed at 24, the same constant
        /// BuildTagParameters writes.
        /// </summary>
        public static Parameter[] BuildTagFilter(DataReaderItem item, ETagType tagType)
        {
            return new Parameter[]
            {
                HuiChuan.Tag.Id == (string)item[HuiChuan.SEMSeniorIosDetailEditor.IdeaId],
                HuiChuan.Tag.DataTypes == (Value)24,
                HuiChuan.Tag.Tags == (Value)(int)tagType,
                HuiChuan.Tag.LocalStatus == (string)item[HuiChuan.SEMSeniorIosDetailEditor.LocalStatus],
                HuiChuan.Tag.RepeatStatus == (string)item[HuiChuan.SEMSeniorIosDetailEditor.Repeat],
                HuiChuan.Tag.GroupID == (string)item[HuiChuan.IdeaList.GroupId],
                HuiChuan.Tag.PlanID == (string)item[HuiChuan.IdeaList.PlanId]
            };
        }

        /// <summary>
        /// The inner join keeps only editor rows whose IdeaId has a matching IdeaList row; the
        /// selected columns may mix both tables.
        /// </summary>
        public static Command CreateSelectWithIdeas(List<SqlColumn> columns)
        {
            Command command = HuiChuan.SEMSeniorIosDetailEditor.Select(columns.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.SEMSeniorIosDetailEditor.IdeaId, HuiChuan.IdeaList.IdeaId)
            });
            return command;
        }

        /// <summary>
        /// Rows are not removed here: EditorTag is set to 3 on every editor row whose IdeaId is in
        /// the list, and the affected row count is returned.
        /// </summary>
        public static int MarkDeletedByIds(DBIndex db, List<long> ideaIds)
        {
            Command command = HuiChuan.SEMSeniorIosDetailEditor.Update(new Parameter[]
            {
                HuiChuan.SEMSeniorIosDetailEditor.EditorTag == (Value)3
            });
            command.WhereBuilder = HuiChuan.SEMSeniorIosDetailEditor.IdeaId == ideaIds.ToArray();
            return command.ExecuteNonQuery(db);
        }

        /// <summary>
        /// Unlike MarkDeletedByIds, this removes the matching editor rows outright.
        /// </summary>
        public static int DeleteByIds(DBIndex db, List<long> ideaIds)
        {
            return HuiChuan.SEMSeniorIosDetailEditor.Delete(HuiChuan.SEMSeniorIosDetailEditor.IdeaId == ideaIds.ToArray()).ExecuteNonQuery(db);
        }

        /// <summary>
        /// Same parameters as CreateDetailInsert, but executed immediately with the affected row
        /// count returned.
        /// </summary>
        public static int InsertDetail(DBIndex db, DataReaderItem item, long ideaId, string localStatus, Dictionary<SqlColumn, object> overrides = null)
        {
            return HuiChuan.SEMSeniorIosDetailEditor.Insert(BuildDetailParameters(item, ideaId, localStatus, overrides)).ExecuteNonQuery(db);
        }

        public static Command CreateDetailInsert(DataReaderItem item, long ideaId, string localStatus, Dictionary<SqlColumn, object> overrides = null)
        {
            return HuiChuan.SEMSeniorIosDetailEditor.Insert(BuildDetailParameters(item, ideaId, localStatus, overrides));
        }

        /// <summary>
        /// A null localStatus keeps the item's own LocalStatus. Overrides are consulted only for
        /// Targeturl, the six Pic columns, Apppic, Appdownloadurl and MaterialLibRelations; every
        /// other column always comes from the item. For example, overrides {Pic1img: 42} yields
        /// Pic1img "42" through MyConvert.ToString while Title stays the item's value. EditorTag is
        /// always 1 and State always comes from BTag.GetEffectStatus for ideas.
        /// </summary>
        public static Parameter[] BuildDetailParameters(DataReaderItem item, long ideaId, string localStatus = null, Dictionary<SqlColumn, object> overrides = null)
        {
            string status = (string)item[HuiChuan.SEMSeniorIosDetailEditor.LocalStatus];
            if (localStatus != null)
            {
                status = localStatus;
            }
            Dictionary<Column, object> overrideValues = null;
            if (overrides != null)
            {
                // Keyed by the underlying Column because ValueOf is called with Column values; two
                // SqlColumns sharing one Column would make ToDictionary throw ArgumentException.
                overrideValues = overrides.ToDictionary(pair => pair.Key.Column, pair => pair.Value);
            }

            // Falls back to the item's value cast to string when there are no overrides or the
            // column is not among them.
            string ValueOf(Column column)
            {
                object value;
                return overrideValues != null && overrideValues.TryGetValue(column, out value)
                    ? MyConvert.ToString(value)
                    : (string)item[column];
            }

            var editor = HuiChuan.SEMSeniorIosDetailEditor;
            return new Parameter[]
            {
                editor.IdeaId == (Value)ideaId,
                editor.Title == (string)item[editor.Title],
                editor.Showurl == (string)item[editor.Showurl],
                editor.Targeturl == ValueOf(editor.Targeturl),
                editor.Pic1img == ValueOf(editor.Pic1img),
                editor.Pic2img == ValueOf(editor.Pic2img),
                editor.Pic3img == ValueOf(editor.Pic3img),
                editor.Pic4img == ValueOf(editor.Pic4img),
                editor.Pic5img == ValueOf(editor.Pic5img),
                editor.Pic6img == ValueOf(editor.Pic6img),
                editor.Appdesc == (string)item[editor.Appdesc],
                editor.Apptag1 == (string)item[editor.Apptag1],
                editor.Apptag2 == (string)item[editor.Apptag2],
                editor.Applongdesc == (string)item[editor.Applongdesc],
                editor.Appid == (string)item[editor.Appid],
                editor.Appname == (string)item[editor.Appname],
                editor.Apppic == ValueOf(editor.Apppic),
                editor.Appdownloadurl == ValueOf(editor.Appdownloadurl),
                editor.MaterialLibRelations == ValueOf(editor.MaterialLibRelations),
                editor.ImageLibRelations == (string)item[editor.ImageLibRelations],
                editor.AppLibRelations == (string)item[editor.AppLibRelations],
                editor.PhoneLibRelation == (string)item[editor.PhoneLibRelation],
                editor.NegativeReason == (string)item[editor.NegativeReason],
                editor.Pause == (string)item[editor.Pause],
                editor.ShowMode == (string)item[editor.ShowMode],
                editor.RepeatTag == (string)item[editor.RepeatTag],
                editor.Repeat == (string)item[editor.Repeat],
                editor.EditorTag == (Value)1,
                editor.State == (Value)BTag.GetEffectStatus(ELocalMateriayType.Idea),
                editor.LocalStatus == status
            };
        }

        /// <summary>
        /// Copies the item's SEMSeniorIosDetail columns into the editor row for ideaId. Text
        /// columns go through ToString. Pause and State are converted to short with 0 passed as the
        /// fallback, and UpdateTime is parsed to DateTime. EditorTag is reset to 0 and LocalStatus
        /// cleared to an empty string, unlike the insert path, which writes 1 and a status.
        /// </summary>
        public static Command CreateDetailUpdate(DataReaderItem item, long ideaId)
        {
            var editor = HuiChuan.SEMSeniorIosDetailEditor;
            var detail = HuiChuan.SEMSeniorIosDetail;
            Command command = editor.Update(new Parameter[]
            {
                editor.Title == item[detail.Title].ToString(),
                editor.Showurl == item[detail.Showurl].ToString(),
                editor.Targeturl == item[detail.Targeturl].ToString(),
                editor.Pic1img == item[detail.Pic1img].ToString(),
                editor.Pic2img == item[detail.Pic2img].ToString(),
                editor.Pic3img == item[detail.Pic3img].ToString(),
                editor.Pic4img == item[detail.Pic4img].ToString(),
                editor.Pic5img == item[detail.Pic5img].ToString(),
                editor.Pic6img == item[detail.Pic6img].ToString(),
                editor.Appdesc == item[detail.Appdesc].ToString(),
                editor.Apptag1 == item[detail.Apptag1].ToString(),
                editor.Apptag2 == item[detail.Apptag2].ToString(),
                editor.Applongdesc == item[detail.Applongdesc].ToString(),
                editor.Appid == item[detail.Appid].ToString(),
                editor.Appname == item[detail.Appname].ToString(),
                editor.Apppic == item[detail.Apppic].ToString(),
                editor.Appdownloadurl == item[detail.Appdownloadurl].ToString(),
                editor.MaterialLibRelations == item[detail.MaterialLibRelations].ToString(),
                editor.ImageLibRelations == item[detail.ImageLibRelations].ToString(),
                editor.AppLibRelations == item[detail.AppLibRelations].ToString(),
                editor.PhoneLibRelation == item[detail.PhoneLibRelation].ToString(),
                editor.NegativeReason == item[detail.NegativeReason].ToString(),
                editor.Pause == (Value)MyConvert.ToShort((string)item[detail.Pause], 0),
                editor.UpdateTime == (Value)MyConvert.ToDateTime((string)item[detail.UpdateTime]),
                editor.EditorTag == (Value)0,
                editor.LocalStatus == "",
                editor.State == (Value)MyConvert.ToShort((string)item[detail.State], 0)
            });
            // Restricts the update to the one editor row for ideaId.
            command.WhereBuilder = editor.IdeaId == (Value)ideaId;
            return command;
        }

        /// <summary>
        /// Executes CreateDetailUpdate immediately and returns the affected row count.
        /// </summary>
        public static int UpdateDetail(DBIndex db, DataReaderItem item, long ideaId)
        {
            return CreateDetailUpdate(item, ideaId).ExecuteNonQuery(db);
        }

        /// <summary>
        /// A null aParameters keeps whatever parameters Update() starts with, and a null where sets
        /// no WhereBuilder. ReferenceEquals is used so that any overloaded == on WhereBuilder is
        /// not invoked. Nothing is returned, so callers cannot see the affected count.
        /// </summary>
        public static void UpdateWithParameters(DBIndex db, WhereBuilder where, params Parameters[] aParameters)
        {
            Command command = HuiChuan.SEMSeniorIosDetailEditor.Update();
            if (aParameters != null)
            {
                command.Parameters = aParameters;
            }
            if (!ReferenceEquals(where, null))
            {
                command.WhereBuilder = where;
            }
            command.ExecuteNonQuery(db);
        }

        /// <summary>
        /// Only a non-null where is attached; the reader is returned as is for the caller to read.
        /// </summary>
        public static DataReader SelectDetails(DBIndex db, SqlColumn[] columns, WhereBuilder where = null)
        {
            Command command = HuiChuan.SEMSeniorIosDetailEditor.Select(columns);
            if (!ReferenceEquals(where, null))
            {
                command.WhereBuilder = where;
            }
            return command.ExecuteDataReader(db);
        }

        /// <summary>
        /// Reads the source idea's editor row and reuses it as the template for ideaId, keeping the
        /// source's LocalStatus and applying no overrides. First throws InvalidOperationException
        /// when sourceIdeaId has no editor row.
        /// </summary>
        public static Parameter[] BuildDetailParametersById(DBIndex db, long sourceIdeaId, long ideaId)
        {
            DataReaderItem source = SelectDetails(db, null, HuiChuan.SEMSeniorIosDetailEditor.IdeaId == (Value)sourceIdeaId).Read().ToArray().First();
            return BuildDetailParameters(source, ideaId, null, null);
        }

        /// <summary>
        /// Note the argument order planId then groupId; CreateTagInsert takes groupId first and
        /// swaps them on the way in. localStatus defaults to an empty string here, but callers that
        /// pass their own null default hand null through.
        /// </summary>
        public static Parameter[] BuildTagParameters(long id, long planId, long groupId, ETagType tagType, string localStatus = "", long repeatStatus = 0L)
        {
            return new Parameter[]
            {
                HuiChuan.Tag.Id == (Value)id,
                HuiChuan.Tag.PlanID == (Value)planId,
                HuiChuan.Tag.GroupID == (Value)groupId,
                HuiChuan.Tag.DataTypes == (Value)24,
                HuiChuan.Tag.Tags == (Value)(int)tagType,
                HuiChuan.Tag.LocalStatus == localStatus,
                HuiChuan.Tag.RepeatStatus == (Value)repeatStatus
            };
        }

        /// <summary>
        /// Same as CreateDetailInsert without overrides, with ideaId taken as the first argument.
        /// </summary>
        public static Command CreateDetailInsertById(long ideaId, DataReaderItem item, string localStatus = null)
        {
            return HuiChuan.SEMSeniorIosDetailEditor.Insert(BuildDetailParameters(item, ideaId, localStatus, null));
        }

        /// <summary>
        /// Plan and group ids are cast to long from the IdeaList columns, so the item must hold
        /// them as long values; any other boxed type makes the cast throw InvalidCastException.
        /// </summary>
        public static Command CreateTagInsertFromReader(long id, DataReaderItem item, ETagType tagType, string localStatus = null)
        {
            return HuiChuan.Tag.Insert(BuildTagParameters(id, (long)item[HuiChuan.IdeaList.PlanId], (long)item[HuiChuan.IdeaList.GroupId], tagType, localStatus, 0L));
        }

        /// <summary>
        /// Applies the caller's parameters to the single editor row for ideaId.
        /// </summary>
        public static Command CreateUpdateById(long ideaId, ParameterArray parameters)
        {
            Command command = HuiChuan.SEMSeniorIosDetailEditor.Update(parameters.ToArray());
            command.WhereBuilder = HuiChuan.SEMSeniorIosDetailEditor.IdeaId == (Value)ideaId;
            return command;
        }

        /// <summary>
        /// Parameters arrive as group then plan and are passed on in BuildTagParameters'
        /// plan-then-group order.
        /// </summary>
        public static Command CreateTagInsert(long id, long groupId, long planId, ETagType tagType, string localStatus = null)
        {
            return HuiChuan.Tag.Insert(BuildTagParameters(id, planId, groupId, tagType, localStatus, 0L));
        }

        /// <summary>
        /// Copies SEMSeniorIosDetail rows into the editor table in one statement. The select list
        /// is matched to the target column list by position, so both lists must keep the same order
        /// and length. The constant 0 fills EditorTag, and IdeaList.TemplateId fills StyleType.
        /// </summary>
        public static Command CreateInsertSelectFromIdeas(long[] ideaIds)
        {
            var editor = HuiChuan.SEMSeniorIosDetailEditor;
            var detail = HuiChuan.SEMSeniorIosDetail;
            Command select = HuiChuan.IdeaList.Select(new SqlColumn[]
            {
                HuiChuan.IdeaList.IdeaId,
                detail.Pause,
                detail.State,
                detail.UpdateTime,
                detail.ImageLibRelations,
                detail.AppLibRelations,
                detail.PhoneLibRelation,
                detail.NegativeReason,
                Column.ToValue((Value)0),
                detail.Title,
                detail.Pic1img,
                detail.Pic2img,
                detail.Pic3img,
                detail.Pic4img,
                detail.Pic5img,
                detail.Pic6img,
                detail.Appid,
                detail.Appdesc,
                detail.Apptag1,
                detail.Apptag2,
                detail.Applongdesc,
                detail.Appname,
                detail.Apppic,
                detail.Appdownloadurl,
                detail.MaterialLibRelations,
                detail.Showurl,
                detail.Targeturl,
                detail.ShowMode,
                HuiChuan.IdeaList.TemplateId
            });
            // Joins IdeaList to SEMSeniorIosDetail on IdeaId, so ideas without a detail row are
            // not copied.
            select.InnerJoin(HuiChuan.IdeaList, detail, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.IdeaList.IdeaId, detail.IdeaId)
            });
            // An empty ideaIds array adds no filter, so every joined idea is copied; a non-empty
            // one limits the copy to those ids.
            if (ideaIds.Length != 0)
            {
                // Each id is wrapped in a Value so the comparison takes a Value array.
                select.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaIds.Select(id => new Value(id)).ToArray();
            }
            return editor.InsertSelect(new SqlColumn[]
            {
                editor.IdeaId,
                editor.Pause,
                editor.State,
                editor.UpdateTime,
                editor.ImageLibRelations,
                editor.AppLibRelations,
                editor.PhoneLibRelation,
                editor.NegativeReason,
                editor.EditorTag,
                editor.Title,
                editor.Pic1img,
                editor.Pic2img,
                editor.Pic3img,
                editor.Pic4img,
                editor.Pic5img,
                editor.Pic6img,
                editor.Appid,
                editor.Appdesc,
                editor.Apptag1,
                editor.Apptag2,
                editor.Applongdesc,
                editor.Appname,
                editor.Apppic,
                editor.Appdownloadurl,
                editor.MaterialLibRelations,
                editor.Showurl,
                editor.Targeturl,
                editor.ShowMode,
                editor.StyleType
            }, select);
        }
    }
}
