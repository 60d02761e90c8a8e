/*
 * Static helpers build queries and save parameters for banner editor rows joined one-to-one with
 * idea rows by IdeaId. Two select builders read the idea and editor columns. matchKeyword tests
 * whether a loaded row is still unedited, and CreateJson folds one column's validation result into
 * that row's status list. SaveMaterial then packs a new column value, the editor tag change and a
 * status string into one parameter set.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemBannerData;
using System;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;
using EIdeaEditorTag = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
	/// 巨幕学习业务
	/// </summary>
	public partial class BSEMSeniorNebulaBanner
    {
        /// <summary>
        /// Backed by a static field, so a value set here is seen by every caller of the class.
        /// </summary>
        public static Data.V3.SqlColumn[] SelectedColumn
        {
            get { return BSEMSeniorNebulaBanner.vLAuWI8vwj; }
            set { BSEMSeniorNebulaBanner.vLAuWI8vwj = value; }
        }

        /// <summary>
        /// dbIndex is not read. The cast assumes EditorTag holds a boxed int.
        /// </summary>
        static bool matchKeyword(DBIndex dbIndex, DataReaderItem row)
        {
            if ((int)row[SEMSeniorNebulaBannerEditor.EditorTag] == (int)EIdeaEditorTag.UnEdit)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the caller's list in place. A non-null validResult replaces every entry for
        /// validColumn with one entry holding its ErrorCode. A null result just removes them.
        /// Example: entries Title and Url, validResult null, validColumn Title: only Url is
        /// serialized. An empty or null final list yields "" instead of "[]".
        /// </summary>
        static string CreateJson(ValidResult validResult, List<LocalStatusModel> listLocalStatus, string validColumn)
        {
            if (validResult != null)
            {
                if (listLocalStatus == null)
                {
                    listLocalStatus = new List<LocalStatusModel>();
                }
                else
                {
                    listLocalStatus.RemoveAll(
                        (m) =>
                        {
                            return m.ColumnName == validColumn;
                        });
                }
                listLocalStatus.Add(new LocalStatusModel()
                {
                    ColumnName = validColumn,
                    ErrorCode = validResult.ErrorCode
                });
            }
            else
            {
                if (listLocalStatus != null)
                    listLocalStatus.RemoveAll(
                    (m) =>
                    {
                        return m.ColumnName == validColumn;
                    });
            }
            if (listLocalStatus == null || listLocalStatus.Count == 0)
            {
                return "";
            }
            else
            {
                return MyJson.SerializeObject(listLocalStatus);
            }
        }

        /// <summary>
        /// The inner join drops ideas that have no editor row. A null or empty ideaIds adds no
        /// filter, so every joined row is selected.
        /// </summary>
        static Command CreatCommand(Column column, List<long> ideaIds)
        {
            Command command = IdeaList.Select(
                    (SqlColumn)column,
                    IdeaList.GroupId,
                    IdeaList.IdeaId,
                    IdeaList.PlanId,
                    SEMSeniorNebulaBannerEditor.LocalStatus,
                    SEMSeniorNebulaBannerEditor.EditorTag);
            command.InnerJoin(
                    SEMSeniorNebulaBannerEditor,
                    new ColumnPair(IdeaList.IdeaId, SEMSeniorNebulaBannerEditor.IdeaId));
            if (ideaIds != null && ideaIds.Count > 0)
            {
                command.WhereBuilder = IdeaList.IdeaId == ideaIds.ToArray();
            }

            return command;
        }

        static Parameters SaveMaterial(Column column,
                                       object value,
                                       int editorTag,
                                       string validColumns = null,
                                       string imageRelationMaterialIds = null)
        {
            ParameterArray arr = new ParameterArray();

            BTag.GetParameter(column, value, ref arr, false);

            // Only an UnEdit tag becomes MatchkeyEdit, so matchKeyword no longer matches the row
            // once this is saved. Other tags are left as stored.
            if (editorTag == (int)EIdeaEditorTag.UnEdit)
            {
                arr.Add(SEMSeniorNebulaBannerEditor.EditorTag, (int)EIdeaEditorTag.MatchkeyEdit, false);
            }


            // Null leaves the stored image relations unchanged.
            if (imageRelationMaterialIds != null)
            {
                arr.Add(SEMSeniorNebulaBannerEditor.ImageLibRelations, imageRelationMaterialIds, false);
            }
            // Always written, even when null, so the stored status is replaced on every save.
            arr.Add(SEMSeniorNebulaBannerEditor.LocalStatus, validColumns, false);
            return arr;
        }

        /// <summary>
        /// Same join as CreatCommand, but it starts from the editor table and filters on its
        /// IdeaId. A null or empty ids list selects all joined rows.
        /// </summary>
        static Command SelectCommand(List<long> ids)
        {
            List<SqlColumn> listColumns = new List<SqlColumn>();
            listColumns.Add(SEMSeniorNebulaBannerEditor.IdeaId);
            listColumns.Add(SEMSeniorNebulaBannerEditor.EditorTag);

            listColumns.Add(SEMSeniorNebulaBannerEditor.LocalStatus);
            listColumns.Add(SEMSeniorNebulaBannerEditor.RepeatTag);
            listColumns.Add(SEMSeniorNebulaBannerEditor.Targeturl);

            listColumns.Add(IdeaList.Title);
            listColumns.Add(IdeaList.GroupId);
            listColumns.Add(IdeaList.PlanId);

            Command command = SEMSeniorNebulaBannerEditor.Select(listColumns.ToArray());

            command.InnerJoin(
                    IdeaList,
                    new ColumnPair(IdeaList.IdeaId, SEMSeniorNebulaBannerEditor.IdeaId));
            if (ids != null && ids.Count > 0)
            {
                command.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == ids.ToArray();
            }

            return command;
        }

    }
}
