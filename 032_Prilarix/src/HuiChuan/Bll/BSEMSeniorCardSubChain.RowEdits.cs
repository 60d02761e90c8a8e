/*
 * Applies batch edits to card sub-chain rows and turns them into database writes. Each Apply*Edit
 * method takes one row, its stored local-status JSON and an edit model. It pushes every changed
 * column into the caller's ParameterArray and re-validates each changed column into the status
 * list. When anything changed, it appends the re-serialized status as one more parameter. Shared
 * helpers read values back out of a ParameterArray, merge column lists, and insert a new idea row
 * with its tag and idea-list entry, either at once or as queued commands. AddPara and DeletePara
 * rewrite a parameter in target URLs for a list of IDs, chunk by chunk, flushing update commands
 * in batches and honouring cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using SemCardSync;
using static QuaveNor.Extensions;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorCardSubChain
    {
        #region 基础方法

        #region 批量修改

        #region 后台修改
        //批量添加前缀
        static bool ApplyCommonEdit(long aAccID, string aJson, DataReaderItem aRow, WordCommonEditModel aParam, ref ParameterArray aParameterArray)
        {
            // Any exception, including a failed cast of a cell to string or unreadable status
            // JSON, is logged and becomes false. Parameters already added to aParameterArray
            // before the throw stay there.
            try
            {
                //获取实体数据
                List<LocalStatusModel> statuss = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(aJson);
                //验证
                bool IsMod = false;
                // Columns are visited in aParam order. The status list is threaded through every
                // GetLocalStatusModel call, so each changed column's validation result is added on
                // top of the earlier ones.
                for (int i = 0; i < aParam.Columns.Count; i++)
                {
                    Data.V3.Column item = aParam.Columns[i].Column;
                    string itemName = item.Name;
                    // Names are lower-cased, so title1, title2 and description match whatever
                    // their case. Those three go through the Http variant of the helper; every
                    // other column goes through the plain one.
                    switch (itemName.ToLower())
                    {
                        case "title1":
                        case "title2":
                        case "description": //加链接的字段
                            // With IsSkipNull set, a null or empty cell is left alone. This
                            // continue moves on to the next column, not just out of the switch.
                            if (aParam.IsSkipNull && string.IsNullOrEmpty((string)aRow[itemName]))
                                continue;
                            // For these fields the value written is the helper's NewValue,
                            // computed from the current cell and CommonString.
                            WordEditResult prefixRes = WordEditHelper.WordEditCommonHttp((string)aRow[itemName], aParam.CommonString);
                            if (prefixRes.Result)
                            {
                                aParameterArray.Add(item, prefixRes.NewValue);
                                statuss = ValidCommon.GetLocalStatusModel(SEMSeniorCardSubChainValid.ValidColumn(item, prefixRes.NewValue, aAccID), statuss, itemName);
                                IsMod = true;
                            }
                            break;
                        default:
                            if (aParam.IsSkipNull && string.IsNullOrEmpty((string)aRow[itemName]))
                                continue;
                            // Here the helper's Result only decides whether to write. The value
                            // written is CommonString itself, so a cell "abc" with CommonString
                            // "x" is set to "x" when Result is true.
                            if (WordEditHelper.WordEditCommon((string)aRow[itemName], aParam.CommonString).Result)
                            {
                                aParameterArray.Add(item, aParam.CommonString);
                                statuss = ValidCommon.GetLocalStatusModel(SEMSeniorCardSubChainValid.ValidColumn(item, aParam.CommonString, aAccID), statuss, itemName);
                                IsMod = true;
                            }
                            break;
                    }
                }

                // When no column changed, no LocalStatus parameter is added, so a false return
                // means this call added nothing to aParameterArray.
                if (!IsMod)
                    return IsMod;

                // The status list, now holding a validation entry for each changed column, is
                // written back as JSON under LocalStatus next to the column values.
                string statusString = Prilarix.Common.MyJson.SerializeObject(statuss);
                aParameterArray.Add(SEMSeniorCardSubChainEditor.LocalStatus, statusString);

                return IsMod;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量加前缀", ex);
                return false;
            }
        }
        static bool ApplyDeleteEdit(string aJson, DataReaderItem aRow, WordDeleteEditModel aParam, ref ParameterArray aParameterArray)
        {
            // No account ID is taken here; validation of each cleared value is called with null in
            // its place.
            try
            {
                //获取实体数据
                List<LocalStatusModel> statuss = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(aJson);
                //验证
                bool IsMod = false;
                for (int i = 0; i < aParam.Columns.Count; i++)
                {
                    Data.V3.Column item = aParam.Columns[i].Column;
                    string itemName = item.Name;
                    // The switch has only a default branch, so every selected column is handled
                    // the same way.
                    switch (itemName.ToLower())
                    {
                        default:
                            // Empty cells are always skipped here, with no skip setting involved.
                            // Only cells with content are cleared to an empty string.
                            if (string.IsNullOrEmpty((string)aRow[itemName]))
                                continue;
                            aParameterArray.Add(item, "");
                            statuss = ValidCommon.GetLocalStatusModel(SEMSeniorCardSubChainValid.ValidColumn(item, "", null), statuss, itemName);
                            IsMod = true;
                            break;
                    }
                }

                if (!IsMod)
                    return IsMod;

                string statusString = Prilarix.Common.MyJson.SerializeObject(statuss);
                aParameterArray.Add(SEMSeniorCardSubChainEditor.LocalStatus, statusString);

                return IsMod;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量移除", ex);
                return false;
            }
        }
        static bool ApplyReplaceEdit(long aAccID, string aJson, DataReaderItem aRow, WordReplaceEditModel aParam, Regex aRgx, ref ParameterArray aParameterArray)
        {
            try
            {
                //获取实体数据
                List<LocalStatusModel> statuss = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(aJson);
                //验证
                bool IsMod = false;
                // Replacement runs the caller's aRgx on every selected column of the row. There is
                // no skip-empty check, so an empty cell still reaches the helper and only its
                // Result decides.
                for (int i = 0; i < aParam.Columns.Count; i++)
                {
                    Data.V3.Column item = aParam.Columns[i].Column;
                    string itemName = item.Name;
                    switch (itemName.ToLower())
                    {
                        case "title1":
                        case "title2":
                        case "description": //加链接的字段
                            // A false Result skips the column without touching the parameters or
                            // the status list.
                            WordEditResult strRes = WordEditHelper.WordEditReplaceHttp((string)aRow[itemName], aParam.ReplaceString, aRgx);
                            if (!strRes.Result)
                                continue;
                            aParameterArray.Add(item, strRes.NewValue);
                            statuss = ValidCommon.GetLocalStatusModel(SEMSeniorCardSubChainValid.ValidColumn(item, strRes.NewValue, aAccID), statuss, itemName);
                            IsMod = true;
                            break;
                        default:
                            WordEditResult strRes2 = WordEditHelper.WordEditReplace((string)aRow[itemName], aParam.ReplaceString, aRgx);
                            if (!strRes2.Result)
                                continue;
                            aParameterArray.Add(item, strRes2.NewValue);
                            statuss = ValidCommon.GetLocalStatusModel(SEMSeniorCardSubChainValid.ValidColumn(item, strRes2.NewValue, aAccID), statuss, itemName);
                            IsMod = true;
                            break;
                    }
                }

                if (!IsMod)
                    return IsMod;

                string statusString = Prilarix.Common.MyJson.SerializeObject(statuss);
                aParameterArray.Add(SEMSeniorCardSubChainEditor.LocalStatus, statusString);

                return IsMod;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量替换", ex);
                return false;
            }
        }
        static bool ApplyInsertEdit(long aAccID, string aJson, DataReaderItem aRow, WordInsertEditModel aParam, ref ParameterArray aParameterArray)
        {
            try
            {
                //获取实体数据
                List<LocalStatusModel> statuss = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(aJson);
                //验证
                bool IsMod = false;
                for (int i = 0; i < aParam.Columns.Count; i++)
                {
                    Data.V3.Column item = aParam.Columns[i].Column;
                    string itemName = item.Name;
                    switch (itemName.ToLower())
                    {
                        case "title1":
                        case "title2":
                        case "description": //加链接的字段
                            if (aParam.IsSkipNull && string.IsNullOrEmpty((string)aRow[itemName]))
                                continue;
                            // aParam.Post is passed to the helper along with InsertString. The
                            // helper returns the full new cell value, which is what gets written.
                            WordEditResult strRes = WordEditHelper.WordEditInsertHttp((string)aRow[itemName], aParam.InsertString, aParam.Post);
                            if (strRes.Result)
                            {
                                aParameterArray.Add(item, strRes.NewValue);
                                statuss = ValidCommon.GetLocalStatusModel(SEMSeniorCardSubChainValid.ValidColumn(item, strRes.NewValue, aAccID), statuss, itemName);
                                IsMod = true;
                            }
                            break;
                        default:
                            if (aParam.IsSkipNull && string.IsNullOrEmpty((string)aRow[itemName]))
                                continue;
                            WordEditResult strRes2 = WordEditHelper.WordEditInsert((string)aRow[itemName], aParam.InsertString, aParam.Post);
                            if (strRes2.Result)
                            {
                                aParameterArray.Add(item, strRes2.NewValue);
                                statuss = ValidCommon.GetLocalStatusModel(SEMSeniorCardSubChainValid.ValidColumn(item, strRes2.NewValue, aAccID), statuss, itemName);
                                IsMod = true;
                            }
                            break;
                    }
                }

                if (!IsMod)
                    return IsMod;

                string statusString = Prilarix.Common.MyJson.SerializeObject(statuss);
                aParameterArray.Add(SEMSeniorCardSubChainEditor.LocalStatus, statusString);

                return IsMod;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量加后缀", ex);
                return false;
            }
        }
        static bool ApplyUrlEdit(long aAccID, string aJson, DataReaderItem aRow, URLEditModel aParam, ref ParameterArray aParameterArray)
        {
            // Here targeturl is the one column sent through URLEdit; every other selected column
            // goes through URLEditHttp.
            try
            {
                bool modFlag = false;
                //获取实体数据
                List<LocalStatusModel> statuss = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(aJson);
                //验证
                string statusString;
                foreach (var item in aParam.Columns)
                {
                    Data.V3.Column column = item.Column;
                    string itemName = column.Name;
                    switch (itemName.ToLower())
                    {
                        case "targeturl":

                            if (aParam.IsSkipNull && string.IsNullOrEmpty((string)aRow[itemName]))
                                continue;
                            URLEditResult strRes = URLEditHelper.URLEdit((string)aRow[itemName], aParam);
                            // A column is written only when the helper succeeds and the new URL
                            // differs from the stored one. An edit that leaves the URL as it was
                            // adds nothing and does not count as a change.
                            if (!strRes.Result || strRes.NewValue.Equals((string)aRow[itemName]))
                                continue;
                            modFlag = true;
                            aParameterArray.Add(column, strRes.NewValue);
                            statuss = ValidCommon.GetLocalStatusModel(SEMSeniorCardSubChainValid.ValidColumn(column, strRes.NewValue, aAccID), statuss, itemName);
                            break;
                        default:
                            if (aParam.IsSkipNull && string.IsNullOrEmpty((string)aRow[itemName]))
                                continue;
                            URLEditResult strRes2 = URLEditHelper.URLEditHttp((string)aRow[itemName], aParam);
                            if (!strRes2.Result || strRes2.NewValue.Equals((string)aRow[itemName]))
                                continue;
                            modFlag = true;
                            aParameterArray.Add(column, strRes2.NewValue);
                            statuss = ValidCommon.GetLocalStatusModel(SEMSeniorCardSubChainValid.ValidColumn(column, strRes2.NewValue, aAccID), statuss, itemName);
                            break;
                    }
                }

                // The LocalStatus parameter is added only when at least one URL column really
                // changed.
                if (!modFlag)
                    return modFlag;

                statusString = Prilarix.Common.MyJson.SerializeObject(statuss);
                aParameterArray.Add(SEMSeniorCardSubChainEditor.LocalStatus, statusString);


                return modFlag;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量修改URL", ex);
                return false;
            }
        }
        #endregion

        #region 官方 后台 通用
        static string GetParameterValue(string aNewValue, ParameterArray aParameterArray)
        {
            // Starts from aNewValue and replaces it with the first value of a parameter named
            // Prefix when the array has one. Either of two lookup messages is then mapped to an
            // empty string. For example, "abc" with no Prefix parameter comes back as "abc" unless
            // it equals one of those messages.
            string newValue = aNewValue;
            var parameter = aParameterArray.ToArray().Find(x => x.Name == "Prefix");
            if (parameter != null)
                newValue = parameter.Values[0].ToString();
            if (newValue.Equals(StringResources.StringLookup.GetMessage(125974)) || newValue.Equals(StringResources.StringLookup.GetMessage(125986)))
                newValue = string.Empty;
            return newValue;
        }
        static List<SqlColumn> MergeDefaultColumns(List<SqlColumn> aColumns)
        {
            // Default columns come first. A given column is appended only when no column equal to
            // it is already present, and Distinct drops any duplicates left among the defaults.
            // For example, defaults [A, B] with input [B, C, C] give [A, B, C].
            List<SqlColumn> Result = new List<SqlColumn>();

            Result.AddRange(DefaultColumns);
            foreach (var item in aColumns)
            {
                var Column = Result.Find((i) => { return i.Equals(item); });
                if (Column == null)
                {
                    Result.Add(item);
                }
            }

            return Result.Distinct().ToList();
        }
        static string GetColumnValue(string aNewValue, ParameterArray aParameterArray, Column aColumn)
        {
            // Returns the first value of the parameter whose Name equals the column's name, or
            // aNewValue when there is no such parameter. Only Values[0] is read.
            string newValue = aNewValue;
            var parameter = aParameterArray.ToArray().Find(x => x.Name == aColumn.Name);
            if (parameter != null)
                newValue = parameter.Values[0].ToString();
            return newValue;
        }
        static void InsertIdeaWithTag(DBIndex aDBIndex, ParameterArray aParameterArray, long aAccID, string aAdGroupID, string aContent, string aLocalStatus, long aCampaignID, long aSEMAdgroupID)
        {
            // A fresh idea ID is drawn from the database index's ID before anything is written.
            // The row insert, the tag and the idea-list entry all use it.
            long IdeaID = AddMaterialID.GetAddID(aDBIndex.ID, ELocalMateriayType.Idea);

            var Parameters = CardSubChainQueries.BuildPageParametersById(aDBIndex, aAccID, IdeaID);

            // Caller parameters come first and take precedence. A page parameter is appended only
            // when no parameter equal to it is already in the list.
            List<Parameter> RealParameterArray = aParameterArray.ToArray().ToList();
            foreach (var item in Parameters)
            {
                if (null == RealParameterArray.Find(x => x.Equals(item)))
                {
                    RealParameterArray.Add(item);
                }
            }
            // Executes at once against aDBIndex. The row is inserted before its tag and idea-list
            // entry, each of which runs as its own call.
            SEMSeniorCardSubChainEditor.Insert(RealParameterArray.ToArray()).ExecuteNonQuery(aDBIndex);
            BTag.InsertTag(aDBIndex, IdeaID, aCampaignID, aSEMAdgroupID, ETagType.Add, ELocalMateriayType.SEMSeniorCardSubChain, aLocalStatus, StringResources.StringLookup.GetMessage(25322));
            //创意列表
            BSEMIdeaList.Insert(aDBIndex, IdeaID, aSEMAdgroupID, aCampaignID, aAdGroupID, aContent, 10148);
        }
        static void BuildInsertCommands(long aAccID, List<Command> aCommands, ParameterArray aParameterArray, DataReaderItem aRow, string aContent, string aReserved, string aLocalStatus)
        {
            //插入idea
            long IdeaID = AddMaterialID.GetAddID(aAccID, ELocalMateriayType.Idea);
            var Parameters = CardSubChainQueries.BuildPageParameters(aRow, IdeaID, null, null);

            List<Parameter> RealParameterArray = aParameterArray.ToArray().ToList();
            foreach (var item in Parameters)
            {
                if (null == RealParameterArray.Find(x => x.Equals(item)))
                {
                    RealParameterArray.Add(item);
                }
            }
            // Commands are appended in order: row insert, tag, idea-list entry. Whoever runs
            // aCommands gets them in that sequence.
            aCommands.Add(SEMSeniorCardSubChainEditor.Insert(RealParameterArray.ToArray()));
            aCommands.Add(CardSubChainQueries.InsertTag(IdeaID, aRow, ETagType.Add, aLocalStatus));
            //创意列表
            aCommands.Add(BSEMIdeaList.InsertCommand(IdeaID, aRow, aContent));
        }
        #endregion

        #region 官方 后台 改造新版
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Prilarix.Common.Progress aProgress)
        {
            try
            {
                // When this permission check fails nothing is read or written, and the full input
                // count is reported as handled.
                if (!Per.IsOpenDataLink(Prilarix.Common.EPlatform.Huichuan, aAccID))
                {
                    return aIDs.Count;
                }
                // The ID list is split using AppConfig.TaskCount. Each resulting list is read with
                // one BaseGetPara query and flushed before the next is read.
                List<List<long>> IDs = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int modCount = 0;
                var dbindex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var idList in IDs)
                {
                    // Cancellation is checked before each chunk and before each row. Returning
                    // reports the rows counted so far; commands queued in cs since the last flush
                    // are not run.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return modCount;
                    }
                    DataReader dr = BSEMSeniorCardSubChain.BaseGetPara(idList).ExecuteDataReader(dbindex);

                    List<Command> cs = new List<Command>();
                    foreach (DataReaderItem item in dr.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return modCount;
                        }
                        string newUrl = "";
                        // Only a non-empty target URL gets the parameter. For an empty one newUrl
                        // stays empty, so the update writes an empty URL and the row is still
                        // counted.
                        if (item[SEMSeniorCardSubChainEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter text comes from the DefaultXLPara template with the
                            // account ID formatted into it. urlParam.Position tells AddUrlParam
                            // where to place it.
                            string param = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            newUrl = BTag.AddUrlParam(urlParam.Position, (string)item[SEMSeniorCardSubChainEditor.Targeturl], param);
                        }

                        int tag = (int)item[SEMSeniorCardSubChainEditor.EditorTag];
                        // A stored tag of 0 is replaced by Add, so neither the update nor
                        // IdeaXLPara receives a zero tag.
                        if (tag == 0)
                        {
                            tag = (int)ETagType.Add;
                        }
                        // The update sets both the new target URL and the tag, limited by the
                        // WhereBuilder to the row with this idea ID.
                        Command c = SEMSeniorCardSubChainEditor.Update(SEMSeniorCardSubChainEditor.Targeturl == newUrl, SEMSeniorCardSubChainEditor.EditorTag == tag);
                        c.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == (string)item[SEMSeniorCardSubChainEditor.IdeaId];
                        // IdeaXLPara appends the update and its related commands to cs, using the
                        // row, tag, stored local status and CardSubChainQueries.InsertTag for the
                        // tag command.
                        long ideaid = (long)item[SEMSeniorCardSubChainEditor.IdeaId];
                        string localstatus = (string)item[SEMSeniorCardSubChainEditor.LocalStatus];
                        //推广计划,推广组,标签,创意
                        BCommandHelper.IdeaXLPara(cs, c, ideaid, item, (ETagType)tag, localstatus, CardSubChainQueries.InsertTag);
                        Interlocked.Increment(ref modCount);

                        // Once the queue passes AppConfig.LargeTaskCount it is run and cleared,
                        // keeping each batch bounded. The last argument passed is half the queued
                        // count.
                        if (cs.Count > AppConfig.LargeTaskCount)
                        {

                            BCommandHelper.ExCommand(dbindex, cs, aProgress, CommandName, cs.Count / 2);
                            cs.Clear();
                        }
                    }
                    // Runs whatever is still queued for this chunk before the next chunk is read.
                    BCommandHelper.ExCommand(dbindex, cs, aProgress, CommandName, cs.Count / 2);
                }
                return modCount;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as 0, even when earlier batches were
                // already executed.
                AppLogger.Logger.Error("强制生效或执行参数,失败", ex);

                return 0;
            }
        }
        public static int DeletePara(long aAccID, List<long> aIDs, Prilarix.Common.Progress aProgress)
        {
            try
            {
                // As in AddPara, a failed permission check reports every ID as handled without
                // touching any row.
                if (!Per.IsOpenDataLink(Prilarix.Common.EPlatform.Huichuan, aAccID))
                {
                    return aIDs.Count;
                }
                List<List<long>> IDs = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int modCount = 0;
                var dbindex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var idList in IDs)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return modCount;
                    }
                    DataReader dr = BSEMSeniorCardSubChain.BaseGetPara(idList).ExecuteDataReader(dbindex);

                    List<Command> cs = new List<Command>();
                    foreach (DataReaderItem item in dr.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return modCount;
                        }
                        // GetDelNewUrl yields the URL with the parameter taken out. An unchanged
                        // result means the row needs no command.
                        string newUrl = DefaultValueConfig.GetDelNewUrl((string)item[SEMSeniorCardSubChainEditor.Targeturl]);
                        if (newUrl.Equals((string)item[SEMSeniorCardSubChainEditor.Targeturl]))
                        {
                            // Rows with nothing to remove still count as handled.
                            Interlocked.Increment(ref modCount);
                            continue;
                        }
                        int tag = (int)item[SEMSeniorCardSubChainEditor.EditorTag];
                        if (tag == 0)
                        {
                            tag = (int)ETagType.Add;
                        }
                        // The update and tag handling mirror AddPara, with the stripped URL
                        // written instead of an extended one.
                        Command c = SEMSeniorCardSubChainEditor.Update(SEMSeniorCardSubChainEditor.Targeturl == newUrl, SEMSeniorCardSubChainEditor.EditorTag == tag);
                        c.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == (string)item[SEMSeniorCardSubChainEditor.IdeaId];
                        long ideaid = (long)item[SEMSeniorCardSubChainEditor.IdeaId];
                        string localstatus = (string)item[SEMSeniorCardSubChainEditor.LocalStatus];
                        //推广计划,推广组,标签,创意
                        BCommandHelper.IdeaXLPara(cs, c, ideaid, item, (ETagType)tag, localstatus, CardSubChainQueries.InsertTag);
                        Interlocked.Increment(ref modCount);

                        // The same LargeTaskCount flush as in AddPara keeps each executed batch
                        // bounded.
                        if (cs.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbindex, cs, aProgress, CommandName, cs.Count / 2);
                            cs.Clear();
                        }
                    }
                    // Flushes the rest of this chunk's queue before moving on.
                    BCommandHelper.ExCommand(dbindex, cs, aProgress, CommandName, cs.Count / 2);

                }
                return modCount;
            }
            catch (Exception ex)
            {
                // On failure the count falls back to 0 after logging, whatever was already
                // written.
                AppLogger.Logger.Error("删除归因参数,失败", ex);
                return 0;
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
