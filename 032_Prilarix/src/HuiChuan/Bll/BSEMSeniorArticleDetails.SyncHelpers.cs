/*
 * Helpers for syncing senior article detail editor rows with the idea list. They read a row's edit
 * tag, maintain a per-column error list serialized to JSON, build two join queries between the
 * idea list and the editor table, and assemble update parameters. The edit-tag check and the tag
 * parameters both treat the Default tag as the unedited state. Column selection lives in one
 * static array that is shared by every caller.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemArticleSync;
using System;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorArticleDetails
    {
        /// <summary>
        /// Wraps the static ColumnArray, so setting it changes the selected columns for every later
        /// use in the process.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get
            {
                return ColumnArray;
            }
            set
            {
                ColumnArray = value;
            }
        }


        private static bool IsNotEdited(DBIndex sourceDBIndex, DataReaderItem item)
        {
            // The cast unboxes the reader value, so the EditorTag value must be a boxed int; a
            // boxed long or null makes the cast throw.
            if((int)item[SEMSeniorArticleDetailsEditor.EditorTag] == (int)Prilarix.HuiChuan.ETagType.Default)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps at most one status entry per column. A non-null validResult replaces that column's
        /// entry, and a null one removes it. For example, [{A,1},{B,2}] with error 5 for A becomes
        /// [{B,2},{A,5}]. A passed-in list is changed in place.
        /// </summary>
        private static string GetJson(ValidResult validResult, List<LocalStatusModel> items, string columnName)
        {
            if (validResult != null)
            {
                if (items == null)
                {
                    // A list created here is not handed back to the caller; only the JSON result
                    // reflects it.
                    items = new List<LocalStatusModel>();
                }
                else
                {
                    items.RemoveAll(a => a.ColumnName == columnName);
                }
                items.Add(new LocalStatusModel { ColumnName = columnName, ErrorCode = validResult.ErrorCode });
            }
            else
            {
                if (items != null)
                {
                    items.RemoveAll(a => a.ColumnName == columnName);
                }
            }

            // An empty or null list gives an empty string, not an empty JSON array.
            if (items == null || items.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(items);
        }


        /// <summary>
        /// Selects idea rows inner-joined to their editor rows on IdeaId, so ideas with no editor
        /// row are excluded.
        /// </summary>
        private static Command BuildIdeaStatusQuery(Column editorTable, List<long> ideaId)
        {

            Command cmd = HuiChuan.IdeaList.Select(
                   editorTable,
                HuiChuan.IdeaList.GroupId,
                HuiChuan.IdeaList.IdeaId,
                HuiChuan.IdeaList.PlanId,
                SEMSeniorArticleDetailsEditor.LocalStatus,
                SEMSeniorArticleDetailsEditor.EditorTag);
            cmd.InnerJoin
                   (
                       HuiChuan.SEMSeniorArticleDetailsEditor,
                       new ColumnPair
                      (
                       HuiChuan.IdeaList.IdeaId,
                       SEMSeniorArticleDetailsEditor.IdeaId
                       )
                    );
            // A null or empty id list leaves no WHERE clause, so the query covers every joined
            // row.
            if (ideaId != null && ideaId.Count > 0)
            {
                cmd.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaId.ToArray();

            }

            return cmd;

        }
        private static Parameters BuildTagParameters(Column fieldName, object value, int editorTag,  string localStatus = null, string relation = null)
        {
            ParameterArray parameters = new ParameterArray();
            BTag.GetParameter(fieldName, value, ref parameters, false);
     

            // An entry still at the Default tag is switched to the Delete tag; entries with any
            // other tag keep it.
            if (editorTag == (int)Prilarix.HuiChuan.ETagType.Default)
            {
                parameters.Add(SEMSeniorArticleDetailsEditor.EditorTag, (int)Prilarix.HuiChuan.ETagType.Delete, false);
            }

            if (relation != null)
            {
                parameters.Add(SEMSeniorArticleDetailsEditor.ImageLibRelations, relation, false);
            }
            // Local status is always written, so a null localStatus is passed as a null value.
            parameters.Add(SEMSeniorArticleDetailsEditor.LocalStatus, localStatus, false);

            return parameters;
        }

        /// <summary>
        /// Same join as BuildIdeaStatusQuery, but driven from the editor table, and with a null or
        /// empty id list also applying no filter.
        /// </summary>
        private static Command GetDeleteTableCommand(List<long> ideaId)
        {
            List<SqlColumn> selectedColumns = new List<SqlColumn>();
            selectedColumns.Add(SEMSeniorArticleDetailsEditor.IdeaId);

            selectedColumns.Add(SEMSeniorArticleDetailsEditor.EditorTag);
            selectedColumns.Add(SEMSeniorArticleDetailsEditor.LocalStatus);
            selectedColumns.Add(SEMSeniorArticleDetailsEditor.RepeatTag);
            selectedColumns.Add(SEMSeniorArticleDetailsEditor.Targeturl);
            selectedColumns.Add(HuiChuan.IdeaList.Title);

            selectedColumns.Add(HuiChuan.IdeaList.GroupId);
            selectedColumns.Add(HuiChuan.IdeaList.PlanId);



            Command cmd = HuiChuan.SEMSeniorArticleDetailsEditor.Select(selectedColumns.ToArray());
            cmd.InnerJoin
                (
                    HuiChuan.IdeaList,
                    new ColumnPair
                    (
                     HuiChuan.IdeaList.IdeaId,
                     SEMSeniorArticleDetailsEditor.IdeaId
                    )
                 );

            if (ideaId != null && ideaId.Count > 0)
            {
                cmd.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == ideaId.ToArray();
            }
            return cmd;
        }

    }
}
