using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// BIdea.EditorUpdates's PasteIdeaRow (which BIdea.DeleteCopy's copy to another account calls) and its BuildPubEditErrors, moved here word
	/// for word (the rest of BIdea.EditorUpdates is written against tables and classes no part holds).
	/// </summary>
	public partial class BIdea
	{
        /// <summary>
        /// 创意移动，复制方法
        /// </summary>
        /// <param name="aTargetAcc"></param>
        /// <param name="aItem"></param>
        /// <param name="targetPlans"></param>
        /// <param name="ics">批量执行语句</param>
        /// <param name="aProgress"></param>
        /// <param name="aCut">True on a cut: an error is rethrown so the sources are kept. On a copy it is only logged.</param>
        private static void PasteIdeaRow(long aTargetAcc, DataReaderItem aItem, Dictionary<long, List<long>> targetPlans, List<Command> ics, Progress aProgress, bool aCut)
        {
            MIdeaPubEditor ideaPubEdit = new MIdeaPubEditor();
            ideaPubEdit.ClickMonitorUrl = (string)aItem[IdeaPubEdit.ClickMonitorUrl];
            ideaPubEdit.LogoId = (long)aItem[IdeaPubEdit.LogoId];
            ideaPubEdit.CommonSource = (string)aItem[IdeaPubEdit.CommonSource];
            ideaPubEdit.ShowMode = (Prilarix.HuiChuan.Common.EShowMode)(int)aItem[IdeaPubEdit.ShowMode];
            ideaPubEdit.Industry = MyJson.Deserialize<List<int>>((string)aItem[IdeaPubEdit.Industry], new List<int>()).ToArray();
            ideaPubEdit.Label = MyJson.Deserialize<List<string>>((string)aItem[IdeaPubEdit.Label], new List<string>()).ToArray();
            // The target account's validation result is computed once per source row and shared by
            // every copy made from it.
            string localStutas = BuildPubEditErrors(aTargetAcc, ideaPubEdit);
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (long targetPlanId in targetPlans.Keys)
                {

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (targetPlans[targetPlanId] == null || targetPlans[targetPlanId].Count == 0)
                    {
                        continue;
                    }

                    foreach (long aTargetUnitID in targetPlans[targetPlanId])
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        long AddID1 = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        ics.Add(BIdeaBigPicEditor.PasteCommand(aItem, AddID1, localStutas));
                        ics.Add(BIdeaBigPicEditor.PastePubCommand(aItem, aTargetUnitID));
                        ics.Add(BIdeaList.InsertCommand(AddID1, targetPlanId, aTargetUnitID, (string)aItem[IdeaBigPicEditor.Title], 0));
                        // PlanId is set to the unit id here, and the same object is reused and
                        // inserted once per target unit.
                        ideaPubEdit.PlanId = aTargetUnitID;
                        BIdeaPubEdit.Insert(_TargetIndex, ideaPubEdit);
                        ics.Add(BTag.InsertTagCommand(AddID1, aTargetUnitID, targetPlanId, ETagType.Add, ELocalMateriayType.Idea, localStutas, (string)aItem[IdeaBigPicEditor.RepeatTag]));

                        if (aProgress != null)
                        {
                            lock (PasteLock)
                            {
                                int i1 = MyConvert.ToInt(aProgress.Value);
                                Interlocked.Increment(ref i1);
                                aProgress.SetValue(i1);
                            }
                        }

                        // Commands are flushed to the target once the batch exceeds
                        // LargeTaskCount, to bound the batch size; the caller runs what remains.
                        if (ics.Count > AppConfig.LargeTaskCount)
                        {
                            Operation.ExecuteNonQuery(_TargetIndex, ics.ToArray());
                            ics.Clear();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
                if (aCut) throw;
            }
        }

        /// <summary>
        /// 验证数据有效性，存储
        /// </summary>
        /// <param name="aAcccount"></param>
        /// <param name="aIdeaPubEdit"></param>
        /// <returns></returns>
        private static string BuildPubEditErrors(long aAcccount, MIdeaPubEditor aIdeaPubEdit)
        {
            try
            {
                // An empty click URL is replaced by the first allowed mobile domain of the account
                // before validation, which fails if that list is empty.
                if (string.IsNullOrEmpty(aIdeaPubEdit.ClickMonitorUrl))
                {
                    aIdeaPubEdit.ClickMonitorUrl = AllowDomainFactory.GetMobileAllowDomain(aAcccount)[0];
                }

                List<LocalStatusModel> keyValues = new List<LocalStatusModel>();


                var validResult = IdeaValid.ValidColumn(IdeaBigPicEditor.ClickMonitorUrl, aIdeaPubEdit.ClickMonitorUrl, aAcccount);
                if (validResult != null)
                {
                    keyValues = MergeValidResult(validResult, keyValues, IdeaBigPicEditor.ClickMonitorUrl.Name);
                }
                // No errors gives null here, while BuildIdeaErrors gives an empty string; an
                // exception returns an empty string in both.
                return keyValues.Count > 0 ? MyJson.SerializeObject(keyValues) : null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
                return "";
            }
        }
	}
}
