/*
 * Helpers for SEMSeniorCard rows. They read a column value from a parameter set, merge a column
 * list with CachedColumns, and insert a new card along with its tag and idea-list records.
 * ResotreSEMSeniorCard restores cards through the Huichuan SDK: it splits the IDs into batches and
 * handles each batch in parallel. For each batch it reads the editor cards to collect their auth
 * idea IDs and calls the async restore. Then it records the returned task IDs and resets each
 * card's local status and tags in one command list.
 */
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
        /// Gives the first value of the parameter whose column name matches ExpandSGLandpageUrl
        /// case-insensitively, or aValue when none matches.
        /// </summary>
        private static string GetColumnValue(string aValue, ParameterArray para)
        {
            string result = aValue;
            var aParam = para.ToArray().Find(r => r.Column.Name.ToLower() == ExpandSGLandpageUrl.Name.ToLower());
            if (aParam != null)
            {
                // Only Values[0] is read, so a matching parameter is expected to carry at least
                // one value.
                result = aParam.Values[0].ToString();
            }
            // The spreadsheet error markers "#REF!" and "#NAME?" are replaced by the string form
            // of DBNull.Value, so they are never stored as text.
            if (result.Equals("#REF!") || result.Equals("#NAME?"))
            {
                result = DBNull.Value.ToString();
            }
            return result;
        }

        /// <summary>
        /// The result keeps CachedColumns first, then each new column from aColumns in input order.
        /// Distinct also removes any duplicates already inside CachedColumns.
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
        /// The card row is inserted first, then its tag, then its idea-list entry, all under the
        /// new material ID from AddMaterialID.
        /// </summary>
        private static void InsertCard(DBIndex dbIndex, ParameterArray para, long aAccID, string mID, string edictorResult, string offcialResuit, long adgroupId, long planId)
        {
            var aNewMID = AddMaterialID.GetAddID(dbIndex.ID, ELocalMateriayType.Idea); ;
            var aTagPara = SemCardQueries.BuildCardParametersById(dbIndex, aAccID, aNewMID);
            var aInserPara = para.ToArray().ToList();
            foreach (var aPara in aTagPara)
            {
                // A generated parameter is added only when the caller gave none for that column,
                // so the caller's values take precedence.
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


        /// <summary>
        /// Returns the number of IDs in batches whose restore call reached onSuccess. Cancellation
        /// is checked only once, before any work starts, and any exception is logged and the
        /// partial count returned.
        /// </summary>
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

                var _List = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(_List, ps =>
                {
                    var _DataReader = SelectEditorCards(ps).ExecuteDataReader(_Index);
                    // The auth idea IDs for this batch are sent to the SDK together with the
                    // batch's own IDs.
                    List<string> _AuthIDList = _DataReader.Read().Select(x => x.GetItemValue(SEMSeniorCardEditor.AuthIdeaId)).ToList();
                    HuichuanSdkWrapper.AdSelfIdeaRestore(acc, _AuthIDList.Select(x => x.ToString()).ToList(), ps.Select(x => x.ToString()).ToList(), paramJObject: new
                    {
                        isAsync = true
                    }).HandleExUnitResponse(onSuccess: (unit, res, status) =>
                    {
                        var _TaskIDs = new List<string>();
                        // A 200 response carries its IDs in TaskId and a 202 in Data.TaskIds. Any
                        // other status leaves the list empty, but a task record is still inserted.
                        if (status == System.Net.HttpStatusCode.OK)
                        {
                            _TaskIDs = res.TaskId;
                        }
                        else if (status == System.Net.HttpStatusCode.Accepted)
                        {
                            _TaskIDs = res.Data.TaskIds;
                        }
                        // The task record holds the operation name, the account and the batch IDs
                        // joined by commas.
                        BTask.BatchInsert(BTask.CreateList("restoreSEMSeniorCard", acc, string.Join(",", ps.ToArray()), _TaskIDs, false), _Index);
                        var _Index2 = DBKeyHelper.GetDBIndex(acc);
                        // The batch is read again so that each card can get its own update
                        // command.
                        var _DataReader2 = SelectEditorCards(ps).ExecuteDataReader(_Index);
                        List<Command> _CommandList = new List<Command>();
                        foreach (var _Item in _DataReader2.Read())
                        {
                            var _ID = (long)_Item[SEMSeniorCardEditor.IdeaId];
                            List<IParameter> _ParameterArray = new List<IParameter>();
                            // Marks the restored card as auditing, waiting for agile review, not
                            // deleted, with an empty local status and flagged as an edit.
                            _ParameterArray.Add(SEMSeniorCardEditor.AuthStatus == (int)JzoneAuditStatus.Auditing);
                            _ParameterArray.Add(SEMSeniorCardEditor.JzoneAgileStatus == (int)EJzoneAgileStatus.Wait);
                            _ParameterArray.Add(SEMSeniorCardEditor.IsDeleted == EIsDeletedValue.NotDeleted);
                            _ParameterArray.Add(SEMSeniorCardEditor.LocalStatus == "");
                            _ParameterArray.Add(SEMSeniorCardEditor.Isofficial == (int)SEMIdeaTag.Edit);
                            var _Cmd = SEMSeniorCardEditor.Update(_ParameterArray.ToArray());
                            _Cmd.WhereBuilder = SEMSeniorCardEditor.IdeaId == _ID;
                            _CommandList.Add(_Cmd);
                            // The official tag for the same idea is updated in the same command
                            // list as the card.
                            _CommandList.AddRange(BTag.UpdateOfficialTagStatus(acc, new List<long> { _ID }, (int)SEMIdeaTag.Edit, ETagType.Add, ELocalMateriayType.SEMSeniorCard, SEMSeniorCardEditor.Title.DataType));

                        }
                        // All updates for the batch run in one call, after the task record was
                        // inserted.
                        BCommandHelper.ExCommand(_Index2, _CommandList, null);
                        // Progress counts the whole batch. For example, a batch of 50 IDs moves
                        // the count from 100 to 150 out of list.Count.
                        _SuccessCount += ps.Count;
                        aProgress?.GetUpdateProgress(_SuccessCount, list.Count);
                    }, onOtherStatus: (unit) => { });
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("SEMSeniorCard恢复失败", ex);
                return _SuccessCount;
            }
        }
    }
}
