using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM.Model;
using EPlatform = Prilarix.Common.EPlatform;
using Sem = Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// 028 PlanEdit's two batch edits in the form it calls (BPlan.PriceRegion's versions are written on another
    /// PlanEdit and LocalStatusModel, with NegWordAdd/NegWordReplace, RegionTarget_AddAct and
    /// plan-edit rows no part holds): the chosen plans are read as the other batch edits read them
    /// (GetExCommand) and written on the built plan editor table, the negative words through
    /// UpdateReportNegaWords, the region target as UpdataEditor writes a column (checked with
    /// PlanValid, its local status kept, tagged as updated). GetNegativeExWords is moved word for word
    /// from BPlan.PriceRegion.cs.
    /// </summary>
    public partial class BPlan
    {
        /// <summary>
        /// 编辑否定关键词，返回1成功 0失败
        /// </summary>
        public static int EditNegativeWords(long accId, GetExSelectedModel _IsExselect, object aValue, Prilarix.Common.Progress aProgress, out List<long> planids)
        {
            planids = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel || ((!_IsExselect.GetDic.Keys.Contains(accId) && !_IsExselect.IsExceptSelected)))
                {
                    return 0;
                }
                var aModel = aValue as MNegativeWords;
                if (aModel == null)
                {
                    return 0;
                }
                var Index = DBKeyHelper.GetTableIndex(0, accId);
                var command = GetExCommand(_IsExselect, new List<SqlColumn> { Sem.PlanEditor.NegativeWords, Sem.PlanEditor.ExactNegativeWords }, accId);
                List<PlanEdit> planEdits = new List<PlanEdit>();
                var i = 0;
                command.ExecuteDataReader(Index, (r) =>
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                        Interlocked.Increment(ref i);
                        aProgress.SetValue(i);
                    }
                    var edit = GetNegativeExWords(accId, (long)r[Sem.PlanEditor.PlanId], aModel);
                    if (edit != null)
                    {
                        // the row's tag, so that an added plan keeps it (UpdateReportNegaWords)
                        edit.Tag = MyConvert.ToInt(r[Sem.PlanEditor.Tag].Value);
                        planEdits.Add(edit);
                    }
                    return true;
                }, 10000, true);

                UpdateReportNegaWords(Index, planEdits);
                BTag.Report(aProgress, dAhWPGXLxK, ref i);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                planids.AddRange(planEdits.Select(m => m.PlanId ?? 0L).Distinct());
                return 1;
            }
            catch (Exception e)
            {
                LogHelper.Info.Error(DateTime.Now + "\r\n", e);
                return 0;
            }
        }

        /// <summary>
        /// 编辑计划地域，返回1成功 0失败
        /// </summary>
        public static int EditRegionTarget(long accId, GetExSelectedModel _Model, Prilarix.Data.V3.Column aColumn, object aRegion, Prilarix.Common.Progress aProgress, out List<long> planid)
        {
            planid = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel || ((!_Model.GetDic.Keys.Contains(accId) && !_Model.IsExceptSelected)))
                {
                    return 0;
                }
                RegionEditModel _EditModel = aRegion as RegionEditModel;
                if (_EditModel == null)
                {
                    return 0;
                }
                var _Index = DBKeyHelper.GetTableIndex(0, accId);
                Command command = GetExCommand(_Model, new List<SqlColumn> { Sem.PlanEditor.RegionTarget, Sem.PlanEditor.RegionType }, accId);
                // stored as the JSON list of codes ApiHelper.GetRegions reads
                string _RegionTargetValue = MyJson.SerializeObject(_EditModel.regions);
                var _Valid = PlanValid.ValidColumn(aColumn, _RegionTargetValue) ?? new ValidResult { IsError = false, Data = _RegionTargetValue };
                List<Command> commands = new List<Command>();
                List<long> ids = new List<long>();
                var i = 0;
                command.ExecuteDataReader(_Index, (r) =>
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                        Interlocked.Increment(ref i);
                        aProgress.SetValue(i);
                    }
                    var planId = (long)r[Sem.PlanEditor.PlanId];
                    var t_status = MyJson.Deserialize<List<LocalStatusModel>>((string)r[Sem.PlanEditor.LocalStatus]);
                    var status = ValidCommon.GetLocalStatus(_Valid.Result ? null : _Valid, t_status, aColumn.Name);
                    var _para = new ParameterArray();
                    if (_Valid.Result)
                    {
                        _para.Add(Sem.PlanEditor.RegionTarget, _RegionTargetValue);
                        _para.Add(Sem.PlanEditor.RegionType, _EditModel.rtype);
                    }
                    _para.Add(Sem.PlanEditor.LocalStatus, status);
                    _para.Add(Sem.PlanEditor.Tag, MyConvert.ToShort(ETagType.Upd));
                    Command update = Prilarix.Data.V3.Db.Sem.PlanEditor.Update(_para);
                    update.WhereBuilder = Sem.PlanEditor.PlanId == planId;
                    commands.Add(update);
                    commands.Add(BTag.InsertTagCommand(accId, 0, planId, ETagType.Upd, ELocalMateriayType.Plan));
                    ids.Add(planId);
                    return true;
                }, 10000, true);

                BTag.ExequteCommand(commands, _Index);
                BTag.Report(aProgress, dAhWPGXLxK, ref i);
                planid.AddRange(ids);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return 1;
            }
            catch (Exception e)
            {
                LogHelper.Info.Error(DateTime.Now + "\r\n", e);
                return 0;
            }
        }

        /// <summary>
        /// 根据否定关键词设置，计算计划新的否定关键词和精确否定关键词
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planid"></param>
        /// <param name="aModel"></param>
        private static PlanEdit GetNegativeExWords(long accId, long planid, MNegativeWords aModel)
        {
            try
            {
                PlanEdit result = new PlanEdit { AccountId = accId, PlanId = planid };

                // A missing or unreadable stored list deserializes to an empty list, so a plan
                // with no negative words is merged as if it had none.
                List<string> tValue = MyJson.Deserialize(GetPlanEdit(0, accId, planid, Prilarix.Data.V3.Sem.PlanEditor.NegativeWords), new List<string>());
                result.NegativeWords = BTag.GetNegative(tValue, aModel.IsNegativeWordReplace, aModel.NegativeIntersection, aModel.NegativeWords, 0, aModel);

                tValue = MyJson.Deserialize(GetPlanEdit(0, accId, planid, Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords), new List<string>());
                // The trailing 0 or 1 tells GetNegative whether the ordinary or the exact negative
                // list is being built.
                result.ExactNegativeWords = BTag.GetNegative(tValue, aModel.IsExactNegativeWordReplace, aModel.ExNegativeIntersection, aModel.ExactNegativeWords, 1, aModel);
                return result;
            }
            catch (Exception e)
            {
                LogHelper.Info.Error(DateTime.Now + "\r\n", e);
                // Returns null on failure. The caller adds that null to its edit list as it is.
                return null;
            }
        }
    }
}
