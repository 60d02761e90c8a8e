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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using SemSeniorCards;
using Diagnostics;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The word/URL edit rules and the tracking parameter jobs, moved word for word from
    // BSEMSeniorCard.cs, which stays out on its restore (HuichuanSdkWrapper) and InsertCard.
    public partial class BSEMSeniorCard
    {
        /// <summary>
        /// Inserts text into each selected column and re-validates every changed column against the
        /// account. Group name, plan name and intention columns go through the Http variant of the
        /// insert helper, and all other columns through the plain one.
        /// </summary>
        private static bool ApplyInsertEdit(long aID, string localStatus,
            DataReaderItem item, WordInsertEditModel input, ref ParameterArray updatePara)
        {
            try
            {
                string newLocalStatus = null;
                var statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool change = false;

                string changeValue;
                for (int i = 0; i < input.Columns.Count; i++)
                {
                    var column = input.Columns[i].Column;
                    string name = column.Name;
                    string lowerName = name.ToLower();
                    if (lowerName == "adgroupname" || lowerName == "planname" || lowerName == "matterialintention")
                    {
                        // With IsSkipNull set, an empty cell is left empty instead of receiving
                        // the inserted text on its own.
                        if (input.IsSkipNull &&
                            string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        WordEditResult wordEditResult = WordEditHelper.WordEditInsertHttp(
                            (string)item[name], input.InsertString, input.Post);
                        changeValue = wordEditResult.NewValue;
                        if (wordEditResult.Result)
                        {
                            updatePara.Add(column, changeValue);
                            statusList = ValidCommon.GetLocalStatusModel(
                                       SEMSeniorCardValid.ValidColumn(column, changeValue, aID),
                                       statusList, name);
                            change = true;
                        }
                    }
                    else
                    {
                        if (input.IsSkipNull &&
                            string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        WordEditResult wordEditResult = WordEditHelper.WordEditInsert(
                              (string)item[name], input.InsertString, input.Post);

                        if (wordEditResult.Result)
                        {
                            updatePara.Add(column, wordEditResult.NewValue);
                            statusList = ValidCommon.GetLocalStatusModel(
                            SEMSeniorCardValid.ValidColumn(column, wordEditResult.NewValue, aID),
                            statusList, name);
                            change = true;
                        }
                    }
                }
                if (!change)
                {
                    return change;
                }
                newLocalStatus = MyJson.SerializeObject(statusList);
                updatePara.Add(SEMSeniorCardEditor.LocalStatus, newLocalStatus);
                return change;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error($"WordInsertModel更新本地数据失败", ex);
                return false;
            }
        }

        /// <summary>
        /// Only the target URL column uses the plain URL edit. Every other selected column goes
        /// through the Http variant. A column counts as changed only when the edit succeeds and its
        /// new value differs from the stored one, which keeps unchanged cards out of the update.
        /// </summary>
        private static bool ApplyUrlEdit(long aID, string localStatus,
           DataReaderItem item, URLEditModel input, ref ParameterArray updatePara)
        {
            bool result = true;
            try
            {
                bool change = false;
                var statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                string newLocalStatus = null;
                foreach (var column1 in input.Columns)
                {
                    var column = column1.Column;
                    string name = column.Name;
                    if (name.ToLower() == "materialtargeturl")
                    {
                        if (input.IsSkipNull &&
                            string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        var wordEditResult = URLEditHelper.URLEdit((string)item[name], input);
                        if (!wordEditResult.Result ||
                                wordEditResult.NewValue.Equals((string)item[name]))
                        {
                            continue;
                        }
                        change |= result;
                        updatePara.Add(column, wordEditResult.NewValue);
                        statusList = ValidCommon.GetLocalStatusModel(
                            SEMSeniorCardValid.ValidColumn(column, wordEditResult.NewValue, aID),
                            statusList, name);
                    }
                    else
                    {
                        if (input.IsSkipNull &&
                           string.IsNullOrEmpty((string)item[name]))
                        {
                            continue;
                        }
                        var wordEditResult = URLEditHelper.URLEditHttp((string)item[name], input);
                        if (!wordEditResult.Result ||
                                wordEditResult.NewValue.Equals((string)item[name]))
                        {
                            continue;
                        }
                        change |= result;
                        updatePara.Add(column, wordEditResult.NewValue);
                        statusList = ValidCommon.GetLocalStatusModel(
                            SEMSeniorCardValid.ValidColumn(column, wordEditResult.NewValue, aID),
                            statusList, name);
                    }
                }
                if (!change)
                {
                    return change;
                }
                newLocalStatus = MyJson.SerializeObject(statusList);
                updatePara.Add(SEMSeniorCardEditor.LocalStatus, newLocalStatus);
                return change;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error($"URLModel更新本地数据失败", ex);
                return false;
            }
        }



        public static int AddPara(long aAccID, List<Int64> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                // When the data link is not open for this account, no URL is changed and every id
                // is reported back as handled.
                if (!Per.IsOpenDataLink(ExPlatform, aAccID))
                {
                    return aIDs.Count;
                }
                var aSplit = ListSplitHelper<Int64>.SplitByCount(aIDs, AppConfig.TaskCount);
                int result = 0;
                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var aIds in aSplit)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Cancelling stops at the current card. Commands already collected for
                        // this chunk but not yet flushed are dropped.
                        return result;
                    }
                    var aDataReader = SelectEditorCards(aIds)
                    .ExecuteDataReader(dbIndex);
                    List<Command> aCmds = new List<Command>();
                    foreach (var item in aDataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return result;
                        }
                        string newUrl = "";
                        // Only non-empty target URLs get the tracking parameter. An empty URL is
                        // written back as an empty string.
                        if (item[SEMSeniorCardEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter template is filled with the account id, so each
                            // account gets its own tracking value.
                            var XLPara = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            newUrl = BTag.AddUrlParam(urlParam.Position,
                                (string)item[SEMSeniorCardEditor.Targeturl], XLPara);
                        }
                        var editorTag = (int)item[SEMSeniorCardEditor.EditorTag];
                        // A card with no editor tag yet is marked as updated, so the change is
                        // uploaded later. An existing tag, such as Add, is kept so a new card is
                        // not downgraded to an update.
                        if (editorTag == 0)
                        {
                            editorTag = (int)ETagType.Update;
                        }
                        var aCmd = SEMSeniorCardEditor.Update(
                             SEMSeniorCardEditor.Targeturl == newUrl,
                             SEMSeniorCardEditor.EditorTag == editorTag);
                        aCmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == (String)item[SEMSeniorCardEditor.IdeaId];
                        var aIdOrMid = (long)item[SEMSeniorCardEditor.IdeaId];
                        var isOfficialTag = (string)item[SEMSeniorCardEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(aCmds, aCmd, aIdOrMid, item, (ETagType)editorTag, isOfficialTag, SemCardQueries.InsertTag);
                        // Commands are flushed once the list grows past LargeTaskCount, which
                        // keeps each database batch bounded. The call after the loop sends the
                        // remainder, which may be an empty list.
                        if (aCmds.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, aCmds, aProgress, DefaultDescription, aCmds.Count / 2);
                            aCmds.Clear();
                        }
                    }
                    BCommandHelper.ExCommand(dbIndex, aCmds, aProgress, DefaultDescription, aCmds.Count / 2);
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("推广组SEM设置协议追踪失败", ex);
                return 0;
            }
        }

        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                if (!Per.IsOpenDataLink(ExPlatform, aAccID))
                {
                    return aIDs.Count;
                }
                var aSplit = ListSplitHelper<Int64>.SplitByCount(aIDs, AppConfig.TaskCount);
                int result = 0;
                var dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var aIds in aSplit)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return result;
                    }
                    var aDataReader = SelectEditorCards(aIds).ExecuteDataReader(dbIndex);
                    List<Command> aCmds = new List<Command>();
                    foreach (var item in aDataReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return result;
                        }
                        // The tracking parameter is stripped from the URL. If that leaves the URL
                        // unchanged, there was nothing to remove: the card is counted and no
                        // command is issued.
                        var newUrl = DefaultValueConfig.GetDelNewUrl((string)item[SEMSeniorCardEditor.Targeturl]);
                        if (newUrl.Equals((string)item[SEMSeniorCardEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref result);
                            continue;
                        }
                        var editorTag = (int)item[SEMSeniorCardEditor.EditorTag];
                        if (editorTag == 0)
                        {
                            editorTag = (int)ETagType.Update;
                        }
                        var aCmd = SEMSeniorCardEditor.Update(
                             SEMSeniorCardEditor.Targeturl == newUrl,
                             SEMSeniorCardEditor.EditorTag == editorTag);
                        aCmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == (String)item[SEMSeniorCardEditor.IdeaId];
                        var aIdOrMid = (long)item[SEMSeniorCardEditor.IdeaId];
                        var isOfficialTag = (string)item[SEMSeniorCardEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(aCmds, aCmd, aIdOrMid, item, (ETagType)editorTag, isOfficialTag, SemCardQueries.InsertTag);
                        if (aCmds.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, aCmds, aProgress, DefaultDescription, aCmds.Count / 2);
                            aCmds.Clear();
                        }
                    }
                    BCommandHelper.ExCommand(dbIndex, aCmds, aProgress, DefaultDescription, aCmds.Count / 2);
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("推广组SEM设置协议追踪失败", ex);
                return 0;
            }
        }
    }
}
