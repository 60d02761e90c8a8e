/*
 * Builds and runs database commands that keep an editing copy of senior product detail rows, the
 * SEMSeniorProductDetailsEditor table, in step with the SEMSeniorProductDetails source and with
 * Tag records. Data comes in as DataReaderItem rows or id lists. BuildEditorInsertParameters turns
 * a row into the column list shared by every insert helper, the update helpers copy source columns
 * over an editor row and clear its marks, and CopyIdeasToEditor bulk-copies joined source rows
 * with one INSERT ... SELECT. Methods that return a Command only assemble it, while those taking a
 * DBIndex run a statement against that database. The class has no fields and every method is
 * static, so no state is shared between calls.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace SemEditorData
{
    /// <summary>
    /// Static command factory: callers choose when, and on which DBIndex, any returned Command
    /// runs.
    /// </summary>
    internal class EditorQueries
    {
        /// <summary>
        /// Builds the values for one Tag record from a row that carries both editor and IdeaList
        /// columns, such as the rows SelectEditorWithIdeas returns. Id, local status, repeat, group
        /// and plan are all cast to string, so each of those cells must hold a string or null, or
        /// the cast throws InvalidCastException. The data type is fixed to senior product details,
        /// and b picks the tag kind.
        /// </summary>
        public static Parameter[] BuildTagMatchParameters(DataReaderItem a, ETagType b)
        {
            return new Parameter[]
            {
                Tag.Id == (string) a[SEMSeniorProductDetailsEditor.IdeaId],
                Tag.DataTypes == (int) Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorProductDetails,
                Tag.Tags == (int) b,
                Tag.LocalStatus == (string) a[SEMSeniorProductDetailsEditor.LocalStatus],
                Tag.RepeatStatus == (string) a[SEMSeniorProductDetailsEditor.Repeat],
                Tag.GroupID == (string) a[IdeaList.GroupId],
                Tag.PlanID == (string) a[IdeaList.PlanId]
            };
        }
        
        /// <summary>
        /// Selects the requested columns from the editor table inner-joined to IdeaList on IdeaId,
        /// giving rows that BuildTagMatchParameters can read. Editor rows with no IdeaList match
        /// drop out of the result, and the command is returned unexecuted.
        /// </summary>
        public static Command SelectEditorWithIdeas(List<SqlColumn> a)
        {
            var vCommand = SEMSeniorProductDetailsEditor.Select(a.ToArray());
            vCommand.InnerJoin(IdeaList, new ColumnPair(SEMSeniorProductDetailsEditor.IdeaId, IdeaList.IdeaId));
            return vCommand;
        }
        
        /// <summary>
        /// Marks every editing row whose idea id is in the list with the Delete tag (3) and returns the
        /// number of rows changed.
        /// </summary>
        public static int UpdateEditorTagByIdeaIds(DBIndex a, List<long> b)
        {
            // Only EditorTag changes here; the rows stay in the table, unlike in DeleteByIdeaIds,
            // which removes them.
            var vCommand = SEMSeniorProductDetailsEditor.Update(
                SEMSeniorProductDetailsEditor.EditorTag == (short) Prilarix.HuiChuan.ETagType.Delete);
            // ToArray copies the list, so changes made to b after this line do not alter the
            // filter.
            vCommand.WhereBuilder = SEMSeniorProductDetailsEditor.IdeaId == b.ToArray();
            return vCommand.ExecuteNonQuery(a);
        }
        
        /// <summary>
        /// Removes the editor rows for the listed idea ids and returns the count reported by
        /// ExecuteNonQuery; no Tag rows are touched.
        /// </summary>
        public static int DeleteByIdeaIds(DBIndex a, List<long> b)
        {
            return SEMSeniorProductDetailsEditor.Delete(SEMSeniorProductDetailsEditor.IdeaId == b.ToArray())
                .ExecuteNonQuery(a);
        }
        
        /// <summary>
        /// Runs the insert built by BuildEditorInsertParameters at once: ordernum becomes the new
        /// row's IdeaId, c replaces LocalStatus when it is non-null, and d may override the three
        /// URL and image columns.
        /// </summary>
        public static int InsertEditorFromOverrides(DBIndex a, DataReaderItem b, long ordernum, string c,
            Dictionary<SqlColumn, object> d = null)
        {
            return SEMSeniorProductDetailsEditor.Insert(BuildEditorInsertParameters(b, ordernum, c, d))
                .ExecuteNonQuery(a);
        }
        
        /// <summary>
        /// Builds the same insert as InsertEditorFromOverrides but returns it unexecuted, so the
        /// caller picks the database and the moment it runs.
        /// </summary>
        public static Command BuildEditorInsertCommand(DataReaderItem a, long c, string aType,
            Dictionary<SqlColumn, object> d = null)
        {
            return SEMSeniorProductDetailsEditor.Insert(BuildEditorInsertParameters(a, c, aType, d));
        }

        /// <summary>
        /// Maps a row holding editor-table columns to the parameter list for a new editor row. The
        /// row's own IdeaId is ignored and c is used instead, so a row can be cloned under another
        /// id. Every copied cell is cast to string, so a non-string value throws
        /// InvalidCastException. EditorTag is always Add, State comes from BTag.GetEffectStatus for
        /// ideas, and LocalStatus is the row's value unless lStatts is non-null.
        /// </summary>
        public static Parameter[] BuildEditorInsertParameters(DataReaderItem a, long c, string lStatts = null,
            Dictionary<SqlColumn, object> d = null)
        {
            // vDic stays null when d is null, and each lookup below checks for null first, so
            // without overrides every value comes from a.
            Dictionary<Column, object> vDic = null;
            if (d != null)
            {
                // Keys are turned from SqlColumn into their Column so the column constants below
                // can find them. If two SqlColumns share one Column, ToDictionary throws
                // ArgumentException. Only Targeturl, Subpathurl_1 and Picimg_1 are looked up; any
                // other key in d has no effect.
                vDic = d.ToDictionary(b => b.Key.Column, b => b.Value);
            }

            var vLocalStatus = (string) a[SEMSeniorProductDetailsEditor.LocalStatus];
            // An empty string still counts as an override here and only null keeps the row's
            // status: lStatts "" stores "", while null stores whatever the row held.
            if (lStatts != null)
            {
                vLocalStatus = lStatts;
            }

            // vObject is the shared out target of the three TryGetValue lookups below. A
            // successful lookup overwrites it just before MyConvert.ToString reads it, and a
            // failed one selects the row value instead, so the initial "" is never read.
            object vObject = "";
            return new Parameter[]
            {
                SEMSeniorProductDetailsEditor.IdeaId == c,
                HuiChuan.SEMSeniorProductDetailsEditor.Title == (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Title],
                HuiChuan.SEMSeniorProductDetailsEditor.Desctext ==
                (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Desctext],
                HuiChuan.SEMSeniorProductDetailsEditor.Showurl ==
                (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Showurl],
                HuiChuan.SEMSeniorProductDetailsEditor.Targeturl == (vDic != null && vDic.TryGetValue(
                                                                         HuiChuan.SEMSeniorProductDetailsEditor
                                                                             .Targeturl, out vObject)
                                                                         ? MyConvert.ToString(vObject)
                                                                         : (string) a[
                                                                             HuiChuan.SEMSeniorProductDetailsEditor
                                                                                 .Targeturl]),
                HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1 ==
                (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1],
                HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2 ==
                (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2],
                HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1 ==
                (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1],
                HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2 ==
                (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2],
                HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1 ==
                (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1],
                HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2 ==
                (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2],
                HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1 ==
                (vDic != null && vDic.TryGetValue(HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1, out vObject)
                    ? MyConvert.ToString(vObject)
                    : (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1]),
                HuiChuan.SEMSeniorProductDetailsEditor.Picimg_1 ==
                (vDic != null && vDic.TryGetValue(HuiChuan.SEMSeniorProductDetailsEditor.Picimg_1, out vObject)
                    ? MyConvert.ToString(vObject)
                    : (string) a[HuiChuan.SEMSeniorProductDetailsEditor.Picimg_1]),
                SEMSeniorProductDetailsEditor.ImageLibRelations ==
                (string) a[SEMSeniorProductDetailsEditor.ImageLibRelations],
                SEMSeniorProductDetailsEditor.AppLibRelations ==
                (string) a[SEMSeniorProductDetailsEditor.AppLibRelations],
                SEMSeniorProductDetailsEditor.PhoneLibRelation ==
                (string) a[SEMSeniorProductDetailsEditor.PhoneLibRelation],
                SEMSeniorProductDetailsEditor.NegativeReason ==
                (string) a[SEMSeniorProductDetailsEditor.NegativeReason],
                SEMSeniorProductDetailsEditor.Pause == (string) a[SEMSeniorProductDetailsEditor.Pause],
                SEMSeniorProductDetailsEditor.ShowMode == (string) a[SEMSeniorProductDetailsEditor.ShowMode],
                SEMSeniorProductDetailsEditor.RepeatTag == (string) a[SEMSeniorProductDetailsEditor.RepeatTag],
                SEMSeniorProductDetailsEditor.Repeat == (string) a[SEMSeniorProductDetailsEditor.Repeat],
                SEMSeniorProductDetailsEditor.EditorTag == (short) Prilarix.HuiChuan.ETagType.Add,
                SEMSeniorProductDetailsEditor.State ==
                BTag.GetEffectStatus(ELocalMateriayType.Idea),
                SEMSeniorProductDetailsEditor.LocalStatus == vLocalStatus
            };
        }
        
        /// <summary>
        /// Builds, without running, an update that copies a SEMSeniorProductDetails row onto the
        /// editor row keyed by versionId. Text columns use ToString(), so a null cell throws
        /// NullReferenceException. Pause and State go through MyConvert.ToShort with 0 as the
        /// fallback argument, and UpdateTime through MyConvert.ToDateTime. EditorTag returns to
        /// Default and LocalStatus to empty, replacing any Add or Delete mark. ShowMode, RepeatTag
        /// and Repeat are not in the list, so they keep their editor values.
        /// </summary>
        public static Command BuildEditorUpdateCommand(DataReaderItem a, long versionId)
        {
            var vCommand = SEMSeniorProductDetailsEditor.Update(
                SEMSeniorProductDetailsEditor.Title == a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Title].ToString(),
                SEMSeniorProductDetailsEditor.Desctext ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Desctext].ToString(),
                SEMSeniorProductDetailsEditor.Showurl ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Showurl].ToString(),
                SEMSeniorProductDetailsEditor.Targeturl ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Targeturl].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_1_1 ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_1].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_1_2 ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_2].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_2_1 ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_1].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_2_2 ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_2].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_3_1 ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_1].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_3_2 ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_2].ToString(),
                SEMSeniorProductDetailsEditor.Subpathurl_1 ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathurl_1].ToString(),
                SEMSeniorProductDetailsEditor.Picimg_1 ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Picimg_1].ToString(),
                SEMSeniorProductDetailsEditor.ImageLibRelations ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.ImageLibRelations].ToString(),
                SEMSeniorProductDetailsEditor.AppLibRelations ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.AppLibRelations].ToString(),
                SEMSeniorProductDetailsEditor.PhoneLibRelation ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.PhoneLibRelation].ToString(),
                SEMSeniorProductDetailsEditor.NegativeReason ==
                a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.NegativeReason].ToString(),
                SEMSeniorProductDetailsEditor.Pause ==
                MyConvert.ToShort((string) a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Pause], 0),
                SEMSeniorProductDetailsEditor.UpdateTime ==
                MyConvert.ToDateTime((string) a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.UpdateTime]),
                SEMSeniorProductDetailsEditor.EditorTag == (short) Prilarix.HuiChuan.ETagType.Default,
                SEMSeniorProductDetailsEditor.LocalStatus == "",
                SEMSeniorProductDetailsEditor.State ==
                MyConvert.ToShort((string) a[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.State], 0)
            );
            // The value is compared with the editor's IdeaId column, so versionId must be an
            // editor idea id.
            vCommand.WhereBuilder = SEMSeniorProductDetailsEditor.IdeaId == versionId;
            return vCommand;
        }
        
        /// <summary>
        /// Runs the same column copy as BuildEditorUpdateCommand immediately, keyed by c, and
        /// returns the affected count. The two SET lists are separate copies, so a column added to
        /// one has to be added to the other by hand for the two paths to stay alike.
        /// </summary>
        public static int UpdateEditorFromReader(DBIndex a, DataReaderItem b, long c)
        {
            var vCommand = SEMSeniorProductDetailsEditor.Update(
                SEMSeniorProductDetailsEditor.Title == b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Title].ToString(),
                SEMSeniorProductDetailsEditor.Desctext ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Desctext].ToString(),
                SEMSeniorProductDetailsEditor.Showurl ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Showurl].ToString(),
                SEMSeniorProductDetailsEditor.Targeturl ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Targeturl].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_1_1 ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_1].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_1_2 ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_2].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_2_1 ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_1].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_2_2 ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_2].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_3_1 ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_1].ToString(),
                SEMSeniorProductDetailsEditor.Subpathh1_1_3_2 ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_2].ToString(),
                SEMSeniorProductDetailsEditor.Subpathurl_1 ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Subpathurl_1].ToString(),
                SEMSeniorProductDetailsEditor.Picimg_1 ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Picimg_1].ToString(),
                SEMSeniorProductDetailsEditor.ImageLibRelations ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.ImageLibRelations].ToString(),
                SEMSeniorProductDetailsEditor.AppLibRelations ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.AppLibRelations].ToString(),
                SEMSeniorProductDetailsEditor.PhoneLibRelation ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.PhoneLibRelation].ToString(),
                SEMSeniorProductDetailsEditor.NegativeReason ==
                b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.NegativeReason].ToString(),
                SEMSeniorProductDetailsEditor.Pause ==
                MyConvert.ToShort((string) b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.Pause], 0),
                SEMSeniorProductDetailsEditor.UpdateTime ==
                MyConvert.ToDateTime((string) b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.UpdateTime]),
                SEMSeniorProductDetailsEditor.EditorTag == (short) Prilarix.HuiChuan.ETagType.Default,
                SEMSeniorProductDetailsEditor.LocalStatus == "",
                SEMSeniorProductDetailsEditor.State ==
                MyConvert.ToShort((string) b[Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetails.State], 0)
            );
            vCommand.WhereBuilder = SEMSeniorProductDetailsEditor.IdeaId == c;
            return vCommand.ExecuteNonQuery(a);
        }
        
        /// <summary>
        /// General editor update: aParameters gives the SET list and b the filter. A call with no
        /// trailing arguments passes an empty array, not null, so the assignment below still runs;
        /// null arrives only when passed explicitly. The method returns nothing, so the affected
        /// count is dropped.
        /// </summary>
        public static void UpdateEditorWhere(DBIndex a, WhereBuilder b,
            params Parameters[] aParameters)
        {
            var vCommand = SEMSeniorProductDetailsEditor.Update();
            if (aParameters != null)
            {
                vCommand.Parameters = aParameters;
            }

            // A null b leaves the where clause as Update() created it; no filter is added here.
            if (b != null)
            {
                vCommand.WhereBuilder = b;
            }

            vCommand.ExecuteNonQuery(a);
        }
        
        /// <summary>
        /// Selects the given columns from the editor table, filtered by c when it is supplied, and
        /// hands back the DataReader for the caller to consume.
        /// </summary>
        public static DataReader SelectEditorReader(DBIndex a, SqlColumn[] b, WhereBuilder c = null)
        {
            var vCommand = SEMSeniorProductDetailsEditor.Select(b);
            if (c != null) vCommand.WhereBuilder = c;
            return vCommand.ExecuteDataReader(a);
        }
        
        /// <summary>
        /// Reads the editor row for ideaid and turns it into insert parameters aimed at
        /// originVersionId, with no LocalStatus or URL overrides. The columns argument is null,
        /// passed unchanged to Select. All matching rows are read into an array before First()
        /// takes one, and if none match First() throws InvalidOperationException.
        /// </summary>
        public static Parameter[] BuildParametersFromIdea(DBIndex a, long ideaid, long originVersionId)
        {
            var data = SelectEditorReader(a, null, SEMSeniorProductDetailsEditor.IdeaId == ideaid).Read().ToArray().First();
            return BuildEditorInsertParameters(data, originVersionId);
        }
        
        /// <summary>
        /// Parameter list for a Tag record of a senior product detail; LocalS defaults to "" and
        /// repeat to 0. Callers passing five arguments fill LocalS with the fifth, so RepeatStatus
        /// stays 0: BuildTagInsertCommand(7, 3, 2, tag, "x") stores plan 2, group 3, LocalStatus
        /// "x" and RepeatStatus 0.
        /// </summary>
        public static Parameter[] BuildTagParameters(long id, long planId, long groupId, ETagType c, string LocalS = "",
            long repeat = 0)
        {
            return new Parameter[]
            {
                Tag.Id == id,
                Tag.PlanID == planId,
                Tag.GroupID == groupId,
                Tag.DataTypes == (int) Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorProductDetails,
                Tag.Tags == (int) c,
                Tag.LocalStatus == LocalS,
                Tag.RepeatStatus == repeat
            };
        }
        
        /// <summary>
        /// Wraps BuildEditorInsertParameters without URL overrides: destIdeaId becomes the new
        /// row's IdeaId, and localStatus replaces the row's status when it is non-null.
        /// </summary>
        public static Command BuildEditorInsertFromReader(long destIdeaId, DataReaderItem a, string localStatus = null)
        {
            return SEMSeniorProductDetailsEditor.Insert(
                BuildEditorInsertParameters(a, destIdeaId, localStatus));
        }
        
        /// <summary>
        /// Builds a Tag insert that takes plan and group from z. Those cells are unboxed to long,
        /// so they must hold a boxed long exactly; an int or a string throws InvalidCastException.
        /// RepeatS fills the LocalS parameter, and passing null explicitly stores null rather than
        /// the "" default.
        /// </summary>
        public static Command BuildTagInsertFromReader(long ideaId, DataReaderItem z, ETagType c, string RepeatS = null)
        {
            //Tag
            return Tag.Insert(
                BuildTagParameters(ideaId,
                    (long) z[IdeaList.PlanId],
                    (long) z[IdeaList.GroupId], c, RepeatS));
        }
        
        /// <summary>
        /// Sets only the columns in b on the editor row whose IdeaId is ideaid; the command is
        /// returned unexecuted.
        /// </summary>
        public static Command BuildEditorUpdateByIdea(long ideaid, ParameterArray b)
        {
           var vCommand = SEMSeniorProductDetailsEditor.Update(b.ToArray());
           vCommand.WhereBuilder = SEMSeniorProductDetailsEditor.IdeaId == ideaid;
           return vCommand;
        }
        
        /// <summary>
        /// Same Tag insert as BuildTagInsertFromReader, but with ids given directly. This signature
        /// takes group before plan while BuildTagParameters takes plan before group, and the call
        /// below puts them back in that order.
        /// </summary>
        public static Command BuildTagInsertCommand(long ideaid, long groupId, long planId, ETagType aTag, string RepeatS = null)
        {
            //Tag
            return Tag.Insert(
                BuildTagParameters(ideaid,
                    planId,
                    groupId, aTag, RepeatS));
        }
        
        /// <summary>
        /// Copies source rows into the editor table with one INSERT ... SELECT. The select joins
        /// IdeaList to SEMSeniorProductDetails on IdeaId, so ideas without a detail row are not
        /// copied. The select and insert lists pair up by position, 23 entries each:
        /// Column.ToValue(0) in ninth place fills EditorTag with 0, and IdeaList.TemplateId in last
        /// place fills StyleType. Reordering either list shifts values into the wrong columns.
        /// </summary>
        public static Command CopyIdeasToEditor(long[] ideaId)
        {
            var vCommand = IdeaList.Select(
                IdeaList.IdeaId,
                HuiChuan.SEMSeniorProductDetails.Pause,
                HuiChuan.SEMSeniorProductDetails.State,
                HuiChuan.SEMSeniorProductDetails.UpdateTime,
                HuiChuan.SEMSeniorProductDetails.ImageLibRelations,
                HuiChuan.SEMSeniorProductDetails.AppLibRelations,
                HuiChuan.SEMSeniorProductDetails.PhoneLibRelation,
                HuiChuan.SEMSeniorProductDetails.NegativeReason,

                Column.ToValue(0),
                //'网站标题',             #0
                HuiChuan.SEMSeniorProductDetails.Title,
                //'描述',        #1
                HuiChuan.SEMSeniorProductDetails.Desctext, 
                //'访问路径后缀1',       #2
                HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_1, 
                //'访问路径后缀1',       #3
                HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_2,
                //'访问路径后缀2',       #4
                HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_1, 
                //'访问路径后缀2',       #5
                HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_2, 
                //'访问路径后缀3',       #6
                HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_1, 
                //'访问路径后缀3',       #7
                HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_2,
                HuiChuan.SEMSeniorProductDetails.Subpathurl_1, 
                //'图片地址',          #9
                HuiChuan.SEMSeniorProductDetails.Picimg_1,
                //'显示网址',          #10
                HuiChuan.SEMSeniorProductDetails.Showurl, 
                //'访问网址',
                HuiChuan.SEMSeniorProductDetails.Targeturl, 
                //'显示样式'
                HuiChuan.SEMSeniorProductDetails.ShowMode,
                IdeaList.TemplateId
            );
            vCommand.InnerJoin(IdeaList, SEMSeniorProductDetails, new ColumnPair(IdeaList.IdeaId,
                SEMSeniorProductDetails.IdeaId));
            // An empty array assigns no id filter, so the select is not narrowed to any ids; a
            // null array throws NullReferenceException on Length.
            if (ideaId.Length > 0)
            {
                vCommand.WhereBuilder =
                    IdeaList.IdeaId == ideaId.Select(AN => new Value(AN)).ToArray();
            }

            // The select above becomes the source of the insert, and the combined statement is
            // returned unexecuted for the caller to run.
            return SEMSeniorProductDetailsEditor.InsertSelect(new SqlColumn[]
            {
                SEMSeniorProductDetailsEditor.IdeaId,
                SEMSeniorProductDetailsEditor.Pause,
                SEMSeniorProductDetailsEditor.State,
                SEMSeniorProductDetailsEditor.UpdateTime,
                SEMSeniorProductDetailsEditor.ImageLibRelations,
                SEMSeniorProductDetailsEditor.AppLibRelations,
                SEMSeniorProductDetailsEditor.PhoneLibRelation,
                SEMSeniorProductDetailsEditor.NegativeReason,
                //编辑表示
                SEMSeniorProductDetailsEditor.EditorTag,
                //'网站标题',             #0
                SEMSeniorProductDetailsEditor.Title,
                //'描述',         #1
                SEMSeniorProductDetailsEditor.Desctext,
                //'访问路径后缀1',        #2
                SEMSeniorProductDetailsEditor.Subpathh1_1_1_1,
                //'访问路径后缀1',        #3
                SEMSeniorProductDetailsEditor.Subpathh1_1_1_2,
                //'访问路径后缀2',        #4
                SEMSeniorProductDetailsEditor.Subpathh1_1_2_1,
                //'访问路径后缀2',        #5
                SEMSeniorProductDetailsEditor.Subpathh1_1_2_2,
                //'访问路径后缀3',        #6
                SEMSeniorProductDetailsEditor.Subpathh1_1_3_1,
                //'访问路径后缀3',        #7
                SEMSeniorProductDetailsEditor.Subpathh1_1_3_2,
                SEMSeniorProductDetailsEditor.Subpathurl_1,
                //'图片地址',           #9
                SEMSeniorProductDetailsEditor.Picimg_1,
                //'显示网址',           #10
                SEMSeniorProductDetailsEditor.Showurl,
                //'访问网址',
                SEMSeniorProductDetailsEditor.Targeturl,
                //'显示样式'
                SEMSeniorProductDetailsEditor.ShowMode,
                SEMSeniorProductDetailsEditor.StyleType
            }, vCommand);
        }
    }
}
