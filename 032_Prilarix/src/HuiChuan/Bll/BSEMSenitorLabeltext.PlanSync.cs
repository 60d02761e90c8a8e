/*
 * Copies the senior label-text ideas of one plan into another plan, which may sit in another
 * database, and then updates the source side. SyncSemLabelTexts reads each source idea joined with
 * its editor row. For each row it allocates a fresh target idea id and builds editor, idea-list
 * and add-tag parameters, which it inserts into the target database in one batch after the loop.
 * It then treats the source rows by their EditorTag: those with tag 1 are deleted, and all others
 * are marked edited and given a delete tag. The private helpers build select commands and
 * parameter sets over the same editor and idea-list tables, and merge one column's validation
 * result into a serialized status list.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSenitorLabeltext
    {
        /// <summary>
        /// Wraps the static CachedColumnArray, so a value assigned here replaces the array for
        /// every caller of the class.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CachedColumnArray; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { CachedColumnArray = value; }
        }

        /// <summary>
        /// Any exception is logged under message 120540 and not rethrown, so callers get no failure
        /// signal, and inserts already executed before the failure are not undone here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SyncSemLabelTexts(long sourceSubhuiChuanId, long sourceAdhuiChuanId, long sourceAccHuiChuanId, long targetSubhuiChuanId, long targetAdhuiChuanId, long targetAccHuiChuanId)
        {
            try
            {
                // Each database index comes from its own Sub id, so source and target can live in
                // different databases while the rest of the method stays the same.
                DBIndex sourceDBIndex = DBKeyHelper.GetDBIndex(sourceSubhuiChuanId);
                DBIndex targetDBIndex = DBKeyHelper.GetDBIndex(targetSubhuiChuanId);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);
                // Reads the base and editor columns of every idea in the source plan; the inner
                // join drops ideas that have no editor row, so those are never copied.
                Command selectCommand = IdeaList.Select(columns.ToArray());
                selectCommand.InnerJoin(SEMSenitorLabeltextEditor, new ColumnPair(IdeaList.IdeaId, SEMSenitorLabeltextEditor.IdeaId));
                selectCommand.WhereBuilder = IdeaList.PlanId == sourceAdhuiChuanId;

                DataReader dataReader = selectCommand.ExecuteDataReader(sourceDBIndex);

                List<Parameters> pList = new List<Parameters>();
                List<Parameters> tagAddParameterList = new List<Parameters>();
                List<Parameters> tagDeleteParameterList = new List<Parameters>();
                List<Parameters> ideaListParameter = new List<Parameters>();
                List<long> tagEditorView = new List<long>();
                List<long> normalList = new List<long>();
                foreach (DataReaderItem drItem in dataReader.Read())
                {
                    string tag = (string)drItem[SEMSenitorLabeltextEditor.Title];
                    string desc = (string)drItem[SEMSenitorLabeltextEditor.Desctext];
                    string pic = (string)drItem[SEMSenitorLabeltextEditor.Picimg];
                    // Image paths are rewritten only when the data crosses to a different Sub id;
                    // within the same one the stored path is reused unchanged.
                    if (targetSubhuiChuanId != sourceSubhuiChuanId)
                    {
                        pic = BTag.ConvertImagePath(targetSubhuiChuanId, sourceSubhuiChuanId, pic);
                    }
                    // Holds the columns copied to the target row and passed to validation; Picimg
                    // takes the possibly converted path instead of the raw source value.
                    Dictionary<SqlColumn, object> columnDic = new Dictionary<SqlColumn, object>() {
                        {SEMSenitorLabeltextEditor.Title,drItem[SEMSenitorLabeltextEditor.Title]},

                        {SEMSenitorLabeltextEditor.Desctext,drItem[SEMSenitorLabeltextEditor.Desctext]},

                        {SEMSenitorLabeltextEditor.Showurl,drItem[SEMSenitorLabeltextEditor.Showurl ] },
                        {SEMSenitorLabeltextEditor.Targeturl,drItem[SEMSenitorLabeltextEditor.Targeturl ] },

                        {SEMSenitorLabeltextEditor.Tag1h1,drItem[SEMSenitorLabeltextEditor.Tag1h1 ] },
                        {SEMSenitorLabeltextEditor.Subpathtext_1,drItem[SEMSenitorLabeltextEditor.Subpathtext_1 ] },
                        {SEMSenitorLabeltextEditor.Subpathurl_1,drItem[SEMSenitorLabeltextEditor.Subpathurl_1 ] },

                        {SEMSenitorLabeltextEditor.Tag2h1,drItem[SEMSenitorLabeltextEditor.Tag2h1 ] },
                        {SEMSenitorLabeltextEditor.Subpathtext_2,drItem[SEMSenitorLabeltextEditor.Subpathtext_2 ] },
                        {SEMSenitorLabeltextEditor.Subpathurl_2,drItem[SEMSenitorLabeltextEditor.Subpathurl_2 ] },

                        {SEMSenitorLabeltextEditor.Tag3h1,drItem[SEMSenitorLabeltextEditor.Tag3h1 ] },
                        {SEMSenitorLabeltextEditor.Subpathtext_3,drItem[SEMSenitorLabeltextEditor.Subpathtext_3 ] },
                        {SEMSenitorLabeltextEditor.Subpathurl_3,drItem[SEMSenitorLabeltextEditor.Subpathurl_3 ] },

                        {SEMSenitorLabeltextEditor.Picimg,pic }
                    };

                    // The returned JSON is stored with the new row and also passed into the add
                    // tag, so the target row and its tag carry the same validation status.
                    string json = Valid.SEMSenitorLabeltextValid.ValidColumns(columnDic, targetSubhuiChuanId);
                    // A new id is allocated for every source row, whichever branch below it takes,
                    // so each copied idea gets its own id in the target.
                    long ideaListId = AddMaterialID.GetAddID(targetSubhuiChuanId, ELocalMateriayType.Idea);
                    // Source ideas are split by EditorTag: rows with value 1 are later deleted
                    // from the source, and every other value keeps the source row and marks it
                    // edited.
                    if ((int)drItem[SEMSenitorLabeltextEditor.EditorTag] == 1)
                    {
                        tagEditorView.Add((long)drItem[SEMSenitorLabeltextEditor.IdeaId]);
                    }
                    else
                    {
                        normalList.Add((long)drItem[SEMSenitorLabeltextEditor.IdeaId]);
                        // The delete tag is built with source ids and the source row's own
                        // LocalStatus and RepeatTag, and is written to the source database later.
                        tagDeleteParameterList.Add(BTag.GetParameter((long)drItem[SEMSenitorLabeltextEditor.IdeaId], sourceAccHuiChuanId, sourceAdhuiChuanId, ETagType.Delete, ELocalMateriayType.SEMSeniorLabeltext, (string)drItem[SEMSenitorLabeltextEditor.LocalStatus], (string)drItem[SEMSenitorLabeltextEditor.RepeatTag]));
                    }

                    pList.Add(SemIdeaSync.IdeaQueryBuilder.BuildIdeaParameters(drItem, ideaListId, json, columnDic));

                    ideaListParameter.Add(BSEMIdeaList.GetParameter(ideaListId, targetAccHuiChuanId, targetAdhuiChuanId, tag, desc, 34));
                    tagAddParameterList.Add(BTag.GetParameter(ideaListId, targetAccHuiChuanId, targetAdhuiChuanId, ETagType.Add, ELocalMateriayType.SEMSeniorLabeltext, json, (string)drItem[SEMSenitorLabeltextEditor.RepeatTag]));

                }
                // The three target inserts run only after every row is read, in the order editor
                // rows, idea list, then add tags.
                SEMSenitorLabeltextEditor.Insert(pList.ToArray()).ExecuteNonQuery(targetDBIndex);
                IdeaList.Insert(ideaListParameter.ToArray()).ExecuteNonQuery(targetDBIndex);
                Tag.Insert(tagAddParameterList.ToArray()).ExecuteNonQuery(targetDBIndex);



                // Kept source ideas are marked edited before their delete tags are inserted into
                // the source database.
                if (normalList.Count > 0)
                {
                    SemIdeaSync.IdeaQueryBuilder.MarkIdeasAsEdited(sourceDBIndex, normalList);

                    Tag.Insert(tagDeleteParameterList.ToArray()).ExecuteNonQuery(sourceDBIndex);

                }
                // Ideas with EditorTag 1 lose their editor rows, their tags of this material type
                // and their idea-list rows in the source database.
                if (tagEditorView.Count > 0)
                {
                    SemIdeaSync.IdeaQueryBuilder.DeleteIdeas(sourceDBIndex, tagEditorView);

                    BTag.DeleteTag(sourceDBIndex, tagEditorView, ELocalMateriayType.SEMSeniorLabeltext, true, null);
                    BIdeaList.Delete(sourceDBIndex, tagEditorView);
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// The result depends only on EditorTag: true for 0, false for every other value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsUntagged(DBIndex DBindex, DataReaderItem item)
        {
            if ((int)item[SEMSenitorLabeltextEditor.EditorTag] == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Mutates the given list and returns it as JSON, or an empty string when nothing is left.
        /// Example: the list holds Title with error A and Desctext with error B, and validColumn is
        /// Title. A null result removes Title and returns JSON for Desctext alone. A result with
        /// error C replaces Title's entry with C and keeps the one for Desctext.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildValidStatusJson(ValidResult result, List<LocalStatusModel> localStatusList, string validColumn)
        {
            if (result != null)
            {
                if (localStatusList == null)
                {
                    // A null list with a result starts a new list, so the output then holds
                    // exactly this one column's error.
                    localStatusList = new List<LocalStatusModel>();
                }
                else
                {
                    localStatusList.RemoveAll(f => f.ColumnName == validColumn);
                }
                localStatusList.Add(new LocalStatusModel()
                {
                    ColumnName = validColumn,
                    ErrorCode = result.ErrorCode
                });
            }
            else
            {
                if (localStatusList != null)
                {
                    localStatusList.RemoveAll(f => f.ColumnName == validColumn);
                }
            }
            if (localStatusList == null || localStatusList.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(localStatusList, "");
        }

        /// <summary>
        /// Selects the given column together with group, idea and plan ids, LocalStatus and
        /// EditorTag for ideas that have an editor row. A null or empty id list adds no filter, so
        /// the command then covers every joined row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildIdeaStatusQuery(Column column, List<long> list)
        {
            Command source = IdeaList.Select(column, IdeaList.GroupId, IdeaList.IdeaId, IdeaList.PlanId, SEMSenitorLabeltextEditor.LocalStatus, SEMSenitorLabeltextEditor.EditorTag);
            source.InnerJoin(SEMSenitorLabeltextEditor, new ColumnPair(IdeaList.IdeaId, SEMSenitorLabeltextEditor.IdeaId));

            if (list != null && list.Count > 0)
            {
                source.WhereBuilder = (IdeaList.IdeaId == list.ToArray());
            }
            return source;
        }

        /// <summary>
        /// 获取更新参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters BuildEditorParameters(Column column, object value, int editorTag, string localStatus = null, string image = null)
        {
            // The value for the given column is added first; the rows after it append the editor
            // fields.
            ParameterArray pa = new ParameterArray();
            BTag.GetParameter(column, value, ref pa, false);

            // Only an incoming EditorTag of 0 is rewritten, to 2; any other tag leaves the column
            // out of the update.
            if (editorTag == 0)
            {
                pa.Add(SEMSenitorLabeltextEditor.EditorTag, (int?)2, false);
            }
            if (image != null)
            {
                pa.Add(SEMSenitorLabeltextEditor.ImageLibRelations, image, false);
            }
            // LocalStatus is always included, so calling without a status writes null into that
            // column.
            pa.Add(SEMSenitorLabeltextEditor.LocalStatus, localStatus, false);
            return pa;
        }

        /// <summary>
        /// Reads the editor fields and idea-list title, group and plan for the given ids; as with
        /// BuildIdeaStatusQuery, a null or empty list leaves the command unfiltered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildEditorQuery(List<long> ideaList)
        {
            List<SqlColumn> column = new List<SqlColumn>();
            column.Add(SEMSenitorLabeltextEditor.IdeaId);
            column.Add(SEMSenitorLabeltextEditor.EditorTag);
            column.Add(SEMSenitorLabeltextEditor.LocalStatus);
            column.Add(SEMSenitorLabeltextEditor.RepeatTag);
            column.Add(SEMSenitorLabeltextEditor.Targeturl);
            column.Add(IdeaList.Title);
            column.Add(IdeaList.GroupId);
            column.Add(IdeaList.PlanId);
            Command select = SEMSenitorLabeltextEditor.Select(column.ToArray());
            select.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMSenitorLabeltextEditor.IdeaId));
            if (ideaList != null && ideaList.Count > 0)
            {
                select.WhereBuilder = (SEMSenitorLabeltextEditor.IdeaId == ideaList.ToArray());
            }
            return select;
        }

    }
}
