/*
 * Copies hologram goods ad rows from one plan into another plan and group, possibly in another
 * account's database, and provides helpers that build editor queries, status JSON and update
 * parameters. SyncHologramAds reads the joined IdeaList and editor rows of the source plan and
 * validates each row against the target account. It gives each row a new idea ID and collects
 * batched inserts for the editor, IdeaList and Tag tables, which it runs in the target database.
 * It then changes the source rows according to each row's EditorTag. The query helpers return
 * unexecuted Commands, so their callers run them.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using GoodsHologramAds;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorGoodsHologram
    {
        /// <summary>
        /// 所选择的栏位
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            // Backed by a static buffer, so every caller in the process reads and replaces the
            // same column set.
            get { return ColumnBuffer; }
            set { ColumnBuffer = value; }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="fromAccountId"></param>
        /// <param name="fromPlanId"></param>
        /// <param name="fromGroupId"></param>
        /// <param name="toAccountId"></param>
        /// <param name="toPlanId"></param>
        /// <param name="toGroupId"></param>
        internal static void SyncHologramAds(long fromAccountId, long fromPlanId, long fromGroupId, long toAccountId, long toPlanId, long toGroupId)
        {
            try
            {
                // The source and target rows may live in different databases, so each account's
                // index is resolved separately and used for its own reads and writes.
                DBIndex formDBIndex = DBKeyHelper.GetDBIndex(fromAccountId);
                DBIndex toDBIndex = DBKeyHelper.GetDBIndex(toAccountId);

                // The reader below reads editor columns such as Title, Picimg, EditorTag,
                // LocalStatus and RepeatTag, so BaseColumns and StatusColumns together must select
                // them.
                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                sqlColumns.AddRange(BaseColumns);
                sqlColumns.AddRange(StatusColumns);
                Command command = HuiChuan.IdeaList.Select(sqlColumns.ToArray());
                command.InnerJoin(HuiChuan.SEMSeniorGoodsHologramEditor, new ColumnPair[] {
                    new ColumnPair( HuiChuan.IdeaList.IdeaId,HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId)
                });

                // Rows are filtered by source plan only; fromGroupId is not part of the filter and
                // is used only for the source delete tags.
                command.WhereBuilder = HuiChuan.IdeaList.PlanId == fromPlanId;
               
                DataReader dataReader = command.ExecuteDataReader(formDBIndex);

                // The first three lists get one entry per source row, so they stay index-aligned.
                // addIdeaLiteExtTag gets entries only for rows whose EditorTag is not 1.
                List<Parameters> insertParameters = new List<Parameters>();
                List<Parameters> insertToIdeaLite = new List<Parameters>();
                List<Parameters> insertIdeaLiteTag = new List<Parameters>();
                List<Parameters> addIdeaLiteExtTag = new List<Parameters>();

                List<long> updateIdeaId = new List<long>();
                List<long> refreshIdeaId = new List<long>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    string title = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Title];
                    string ideaLiteExtValue = "";
                    string picimg= (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Picimg];
                    // Image paths are rewritten only for a cross-account copy. Within one account
                    // the stored path is reused unchanged.
                    if (toAccountId != fromAccountId)
                    {
                        picimg = BTag.ConvertImagePath(toAccountId, fromAccountId, picimg);
                    }
                    // The validated values are the ones the target row will hold, which is why
                    // Picimg uses the converted path rather than the source value.
                    Dictionary<SqlColumn, object> validData = new Dictionary<SqlColumn, object>();
                    validData.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Title, item[HuiChuan.SEMSeniorGoodsHologramEditor.Title]);
                    validData.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Showurl, item[HuiChuan.SEMSeniorGoodsHologramEditor.Showurl]);
                    validData.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl, item[HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl]);
                    validData.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1, item[HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1]);
                    validData.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1, item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1]);
                    validData.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext, item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext]);
                    validData.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1, item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1]);
                    validData.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext, item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext]);
                    validData.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1, item[HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1]);
                    validData.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Picimg, picimg);
                    // The returned status string is stored on the new editor row and its Add tag.
                    // Rows that fail validation are still copied and carry their errors in this
                    // status.
                    string localStatus = SEMSeniorGoodsHologramValid.ValidColumns(validData, toAccountId);
                                                           


                    // A fresh ID is taken from the target account for every row, whatever the
                    // validation result, so the copy never reuses the source idea ID.
                    long ideaid = AddMaterialID.GetAddID(toAccountId, ELocalMateriayType.Idea);
                    // EditorTag 1 rows are moved: their source copies are deleted after the
                    // inserts. All other rows stay in the source, which gets an editor tag update
                    // and a Delete tag built from its own LocalStatus and RepeatTag.
                    if ((int)item[HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag] == 1)
                    {
                        updateIdeaId.Add((long)item[HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId]);
                    }
                    else
                    {
                        refreshIdeaId.Add((long)item[HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId]);
                        addIdeaLiteExtTag.Add(BTag.GetParameter((long)item[HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId], fromGroupId, fromPlanId, ETagType.Delete, ELocalMateriayType.SEMSeniorGoodsHologram, (string)(item[HuiChuan.SEMSeniorGoodsHologramEditor.LocalStatus]), (string)(item[HuiChuan.SEMSeniorGoodsHologramEditor.RepeatTag])));

                    }
                    insertParameters.Add(HologramAdRepository.BuildHologramParameters(item, ideaid, localStatus, validData));
                    insertToIdeaLite.Add(BSEMIdeaList.GetParameter(ideaid, toGroupId, toPlanId, title, ideaLiteExtValue, 10135));
                    insertIdeaLiteTag.Add(BTag.GetParameter(ideaid, toGroupId, toPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorGoodsHologram, localStatus,
                        (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.RepeatTag]));
                   
                }
                // The target inserts run before any change to the source. An exception here jumps
                // to the catch block, so the source rows are left as they were.
                HuiChuan.SEMSeniorGoodsHologramEditor.Insert(insertParameters.ToArray()).ExecuteNonQuery(toDBIndex);
                HuiChuan.IdeaList.Insert(insertToIdeaLite.ToArray()).ExecuteNonQuery(toDBIndex);
                HuiChuan.Tag.Insert(insertIdeaLiteTag.ToArray()).ExecuteNonQuery(toDBIndex);
                 
                // Only the kept rows need the source-side tag update and Delete tags, and both go
                // to the source database.
                if (refreshIdeaId.Count > 0)
                {
                    HologramAdRepository.UpdateEditorTagByIds(formDBIndex, refreshIdeaId);
                    HuiChuan.Tag.Insert(addIdeaLiteExtTag.ToArray()).ExecuteNonQuery(formDBIndex);
                }

                // Moved rows are removed from the source editor table, tag table and idea list,
                // each keyed by the source idea IDs.
                if (updateIdeaId.Count > 0)
                {
                    HologramAdRepository.DeleteHologramsByIds(formDBIndex, updateIdeaId);
                    BTag.DeleteTag(formDBIndex, updateIdeaId, ELocalMateriayType.SEMSeniorGoodsHologram, true, null);
                    BIdeaList.Delete(formDBIndex, updateIdeaId);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so callers cannot tell a failed sync
                // from a successful one.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), e);
            }
        }

        /// <summary>
        /// Builds, without running, a query of editor rows joined to IdeaList for status, repeat
        /// tag, target URL, title, group and plan. A null or empty ID list adds no filter, so the
        /// query covers every joined row.
        /// </summary>
        static Command SelectEditorRowsForIdeas(List<long> ideaids)
        {
            List<SqlColumn> selectSqlColumn = new List<SqlColumn>();
            selectSqlColumn.Add(HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId);
            selectSqlColumn.Add(HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag);
            selectSqlColumn.Add(HuiChuan.SEMSeniorGoodsHologramEditor.LocalStatus);
            selectSqlColumn.Add(HuiChuan.SEMSeniorGoodsHologramEditor.RepeatTag);
            selectSqlColumn.Add(HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl);
            selectSqlColumn.Add(HuiChuan.IdeaList.Title);
            selectSqlColumn.Add(HuiChuan.IdeaList.GroupId);
            selectSqlColumn.Add(HuiChuan.IdeaList.PlanId);
            Command command = HuiChuan.SEMSeniorGoodsHologramEditor.Select(selectSqlColumn.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair[] {
               new ColumnPair( HuiChuan.IdeaList.IdeaId,HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId)
            });

            if (ideaids != null && ideaids.Count > 0)
            {
                // Comparing the column with an array builds a match against any of the given IDs.
                command.WhereBuilder = HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId == ideaids.ToArray();
            }

            return command;

        }

        /// <summary>
        /// 按创意ID查询指定栏位
        /// </summary>
        /// <param name="column"></param>
        /// <param name="ideaids"></param>
        /// <returns></returns>
        static Command SelectIdeaColumnsByIds(Column column, List<long> ideaids)
        {
            Command command = HuiChuan.IdeaList.Select(new SqlColumn[] {
                column,
                HuiChuan.IdeaList.GroupId,
                HuiChuan.IdeaList.IdeaId,
                HuiChuan.IdeaList.PlanId,
                HuiChuan.SEMSeniorGoodsHologramEditor.LocalStatus,
                HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag
            });
            command.InnerJoin(HuiChuan.SEMSeniorGoodsHologramEditor, new ColumnPair[] {
               new ColumnPair( HuiChuan.IdeaList.IdeaId,HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId)
            });

            if (ideaids != null && ideaids.Count > 0)
            {
                command.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaids.ToArray();
            }

            return command;
        }

        /// <summary>
        /// 是否为未编辑的数据
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        static bool IsUntagged(DBIndex dbIndex, DataReaderItem item)
        {
            // The result depends only on the row's EditorTag: true for exactly 0, false for 1, 2
            // or any other value.
            if ((int)item[HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag] == 0)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// 获取校验状态
        /// </summary>
        /// <param name="validResult"></param>
        /// <param name="localStatusModels"></param>
        /// <param name="validColumn"></param>
        /// <returns></returns>
        static string BuildStatusJson(ValidResult validResult, List<LocalStatusModel> localStatusModels, string validColumn)
        {
            if (validResult != null)
            {
                if (localStatusModels == null)
                {
                    localStatusModels = new List<LocalStatusModel>();
                }
                else
                {
                    localStatusModels.RemoveAll(e => { return e.ColumnName == validColumn; });
                }
                localStatusModels.Add(new LocalStatusModel()
                {
                    ColumnName = validColumn,
                    ErrorCode = validResult.ErrorCode
                });
            }
            else if (localStatusModels != null)
            {
                localStatusModels.RemoveAll(e => { return e.ColumnName == validColumn; });
            }
            // An empty result serializes to an empty string, not to an empty JSON array.
            if (localStatusModels == null || localStatusModels.Count == 0)
                return "";

            return MyJson.SerializeObject(localStatusModels);
        }


        /// <summary>
        /// 获取更新参数
        /// </summary>
        /// <param name="what"></param>
        /// <param name="ideaId"></param>
        /// <returns></returns>
        static Parameters BuildUpdateParameters(Column what, object ideaId, int editorTag, string localStatus = null, string imageLibRelations = null)
        {
            // BTag.GetParameter fills the array from the edited column and idea ID before the
            // editor-specific fields are added.
            ParameterArray parameterArray = new ParameterArray();
            BTag.GetParameter(what, ideaId, ref parameterArray);
            // A row still tagged 0 is marked 2 on its first update. Rows already tagged 1 or 2
            // keep their tag.
            if (editorTag == 0)
            {
                parameterArray.Add(HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag, 2);
            }

            if (imageLibRelations != null)
            {
                // Image library relations are written only when supplied, so a null argument
                // leaves the stored value out of the update.
                parameterArray.Add(HuiChuan.SEMSeniorGoodsHologramEditor.ImageLibRelations, imageLibRelations);
            }



            // LocalStatus is always added, even when it is the default null, so every update sets
            // it.
            parameterArray.Add(HuiChuan.SEMSeniorGoodsHologramEditor.LocalStatus, localStatus);
            return parameterArray;

        }

    }
}
