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

        /// <summary>
        /// The landing page value from the pending parameters, when one is present, takes
        /// precedence over the stored value.
        /// </summary>
        private static string GetColumnValue(string aValue, ParameterArray para)
        {
            string result = aValue;
            var aParam = para.ToArray().Find(r => r.Column.Name.ToLower() == ExpandSGLandpageUrl.Name.ToLower());
            if (aParam != null)
            {
                result = aParam.Values[0].ToString();
            }
            // The spreadsheet error markers #REF! and #NAME? are not kept as text. They are
            // replaced by the database null's string form.
            if (result.Equals("#REF!") || result.Equals("#NAME?"))
            {
                result = DBNull.Value.ToString();
            }
            return result;
        }

        /// <summary>
        /// The cached columns come first, and a requested column is appended only if it is not
        /// already present. The final Distinct also removes duplicates from within aColumns itself.
        /// </summary>
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> result = new List<SqlColumn>();
            result.AddRange(CachedColumns);
            foreach (var item in aColumns)
            {
                var aSqlT = result.Find(r => r == item);
                if (aSqlT == null)
                {
                    result.Add(item);
                }
            }
            return result.Distinct().ToList();
        }


        /// <summary>
        /// Copies a card under a freshly allocated id. Tag parameters fill only the columns the
        /// caller did not supply, so caller values win. The card row is written first, then its
        /// tag, then the idea list entry.
        /// </summary>
        private static void InsertCard(DBIndex dbIndex, ParameterArray para, long aAccID, string mID, string edictorResult, string offcialResuit, long adgroupId, long planId)
        {
            var aNewMID = AddMaterialID.GetAddID(dbIndex.ID, ELocalMateriayType.Idea); ;
            var aTagPara = SemCardQueries.BuildCardParametersById(dbIndex, aAccID, aNewMID);
            var aInserPara = para.ToArray().ToList();
            foreach (var aPara in aTagPara)
            {
                var aTag = aInserPara.Find(r => r.Column == aPara.Column);
                if (aTag == null)
                {
                    aInserPara.Add(aPara);
                }
            }
            SEMSeniorCardEditor.Insert(aInserPara.ToArray()).ExecuteNonQuery(dbIndex);
            BTag.InsertTag(dbIndex, aNewMID, adgroupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorCard, offcialResuit, TagDefine.IsNotOfficialTag);
            BSEMIdeaList.Insert(dbIndex, aNewMID, planId, adgroupId, mID, edictorResult);
        }


        public static int ResotreSEMSeniorCard(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);

                // Ids are split into chunks of AppConfig.TaskCount, and each chunk becomes one
                // restore request run in parallel with the others. For example, 250 ids with a
                // TaskCount of 100 give three requests of 100, 100 and 50.
                var _List = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(_List, ps =>
                {
                    var _DataReader = SelectEditorCards(ps).ExecuteDataReader(_Index);
                    // The platform restore call takes both the auth idea ids read from the local
                    // rows and the local idea ids of the same chunk, so the rows are read before
                    // the request is sent.
                    List<string> _AuthIDList = _DataReader.Read().Select(x => x.GetItemValue(SEMSeniorCardEditor.AuthIdeaId)).ToList();
                    // isAsync asks the platform to queue the restore. The task ids come back under
                    // a different field depending on whether it answers 200 or 202.
                    HuichuanSdkWrapper.AdSelfIdeaRestore(acc, _AuthIDList.Select(x => x.ToString()).ToList(), ps.Select(x => x.ToString()).ToList(), paramJObject: new
                    {
                        isAsync = true
                    }).HandleExUnitResponse(onSuccess: (unit, res, status) =>
                    {
                        var _TaskIDs = new List<string>();
                        if (status == System.Net.HttpStatusCode.OK)
                        {
                            _TaskIDs = res.TaskId;
                        }
                        else if (status == System.Net.HttpStatusCode.Accepted)
                        {
                            _TaskIDs = res.Data.TaskIds;
                        }
                        // The task ids are recorded together with the comma-joined local ids, so a
                        // later task check can link the queued restore back to these cards.
                        BTask.BatchInsert(BTask.CreateList("restoreSEMSeniorCard", acc, string.Join(",", ps.ToArray()), _TaskIDs, false), _Index);
                        var _Index2 = DBKeyHelper.GetDBIndex(acc);
                        // The cards are read again inside the success handler, so the local update
                        // applies only to chunks the platform accepted. Chunks answered with any
                        // other status are left unchanged.
                        var _DataReader2 = SelectEditorCards(ps).ExecuteDataReader(_Index);
                        List<Command> _CommandList = new List<Command>();
                        foreach (var _Item in _DataReader2.Read())
                        {
                            var _ID = (long)_Item[SEMSeniorCardEditor.IdeaId];
                            List<IParameter> _ParameterArray = new List<IParameter>();
                            // A restored card is put back into auditing, marked as waiting and not
                            // deleted, and its local validation status is cleared. It then carries
                            // the edit tag, matching the tag update added just below.
                            _ParameterArray.Add(SEMSeniorCardEditor.AuthStatus == (int)JzoneAuditStatus.Auditing);
                            _ParameterArray.Add(SEMSeniorCardEditor.JzoneAgileStatus == (int)EJzoneAgileStatus.Wait);
                            _ParameterArray.Add(SEMSeniorCardEditor.IsDeleted == EIsDeletedValue.NotDeleted);
                            _ParameterArray.Add(SEMSeniorCardEditor.LocalStatus == "");
                            _ParameterArray.Add(SEMSeniorCardEditor.Isofficial == (int)SEMIdeaTag.Edit);
                            var _Cmd = SEMSeniorCardEditor.Update(_ParameterArray.ToArray());
                            _Cmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == _ID;
                            _CommandList.Add(_Cmd);
                            _CommandList.AddRange(BTag.UpdateOfficialTagStatus(acc, new List<long> { _ID }, (int)SEMIdeaTag.Edit, ETagType.Add, ELocalMateriayType.SEMSeniorCard, SEMSeniorCardEditor.Title.DataType));

                        }
                        BCommandHelper.ExCommand(_Index2, _CommandList, null);
                        // The count grows by the chunk size, not by the number of rows read. It is
                        // updated from the parallel callbacks and reported as progress against the
                        // full id list.
                        _SuccessCount += ps.Count;
                        aProgress?.GetUpdateProgress(_SuccessCount, list.Count);
                    }, onOtherStatus: (unit) => { });
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // On failure the method returns whatever count the chunks that finished before the
                // exception had reached.
                AppLogger.Logger.Error("SEMSeniorCard恢复失败", ex);
                return _SuccessCount;
            }
        }
    }
}
