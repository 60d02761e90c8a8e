/*
 * Applies bulk edits from the plan editor to the locally stored plans of one account. Each public
 * method reads the selected plans with a where clause built by GetSelectKeyHelper.GetExWhere from
 * the account and the selection model, then runs a per-row callback that filters rows and queues
 * update commands. Nothing is written inside the callback; the queued commands go to
 * BCommandHelper.ExCommand in one call after the scan, with the row count as the progress total.
 * Touched plan ids come back through an out list, the shared Progress object is checked for
 * cancellation along the way, and exceptions are logged and turned into a zero or null result.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll;

public partial class BPlan
{
    /// <summary>
    ///  修改 计划的 结束时间等
    /// </summary>
    public static int UpdataScheduleEditor(long accId, GetExSelectedModel aId, Column aColumn, object aValue,
        DateTime aBeginTime, DateTime aEndTime, Progress aProgress, out List<long> aPlanIds)
    {
        // The out list is assigned before anything else, so callers get an empty list on the early
        // cancel return and when the catch block runs before the list is filled.
        aPlanIds = new List<long>();
        try
        {
            if (aProgress != null && aProgress.IsCancel)
                return 0;
            string starDate = aBeginTime.ToString("yyyy-MM-dd");
            ColumnMode _ValidStart = PlanValid.ValidColumn(PlanEditor.StartDate, aBeginTime, accId);
            ColumnMode _ValidEnd = PlanValid.ValidColumn(PlanEditor.EndDate, aEndTime, accId);
            // The database index is derived once from the account id and passed to every query and
            // to the final ExCommand call.
            long _Index = DBKeyHelper.GetDBIndex(accId);
            ConcurrentBag<long> _PlanIds = new ConcurrentBag<long>();
            int result = 0;
            // The edited column is read along with the ids, local status, delivery mode, editor
            // tag and optimization target that the row callback needs.
            List<SqlColumn> columns =
            [
                aColumn,
                PlanList.GroupId,
                PlanList.PlanId,
                PlanEditor.LocalStatus,
                GroupEditor.DeliveryMode,
                PlanEditor.EditorTag,
                PlanEditor.OptTarget//计划的优化目标
            ];
            var _UpdateCommands = new List<Command>();
            Int32 _progresscount = 0;
            Command command = PlanEditor.Select(columns.ToArray());
            // When GetExWhere yields null, the delivery-mode condition becomes the whole where
            // clause; otherwise it is ANDed onto the selection. Either way, delivery mode 1 rows
            // are filtered by the query and again in the callback.
            command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, PlanEditor.PlanId, aId);
            if (command.WhereBuilder == null)
                command.WhereBuilder = (GroupEditor.DeliveryMode != 1);
            else
                command.WhereBuilder.And(GroupEditor.DeliveryMode != 1);

            // planids receives every plan id read, including zeros and skipped rows, and is what
            // the caller gets back. _PlanIds holds only the plans that got an update command and
            // feeds UpdateTagRepeat.
            var planids = new ConcurrentBag<long>();
             
            // The callback returns false on cancellation and true to go on to the next row.
            command.ExecuteDataReader(_Index, a =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;
                planids.Add(a.GetValue(PlanList.PlanId, 0L));
                // The progress total counts every row read, including rows that are skipped below.
                _progresscount = _progresscount + 1;
                var planId = a.GetValue(PlanList.PlanId, 0L);
                 
                if (planId == 0)
                {
                    return true;
                } 
                int delivery = a.GetValue(GroupEditor.DeliveryMode, 0);
                if (delivery == 1)
                {
                    return true;
                }

                Command _UpdateCommand = PlanEditor.Update();
                int localStatus = MyConvert.ToInt32(a.GetValue(PlanEditor.LocalStatus), 0);
                // updateDate picks how EditorTag advances. Delivery mode 3 with LocalStatus 2
                // gives 2 (GetDate with {1}); every other case gives 1 (GetUpdate). Example: mode
                // 3 with status 2 gives 2, mode 3 with status 1 gives 1, mode 2 gives 1.
                int updateDate = delivery == 3 ? (localStatus == 2 ? 2 : 1) : 1;
                _UpdateCommand.Column(aColumn, aValue);
                // An end-date edit also zeroes DateRange, forces the GetUpdate path regardless of
                // the mode and status rule above, and mirrors the value into TransEndDate.
                if (aColumn == PlanEditor.EndDate)
                {
                    _UpdateCommand.Column(PlanEditor.DateRange, 0);
                    updateDate = 1;
                    // The match is on the string form of aValue. Exactly this text is stored in
                    // TransEndDate as a fixed timestamp; any other value is copied unchanged.
                    if (MyConvert.ToString(aValue) == "9999-12-31 00:00:00")
                    {
                        _UpdateCommand.Column(PlanEditor.TransEndDate, new DateTime(2037, 12, 31).ToUniversalTimeStamp());
                    }
                    else
                    {
                        _UpdateCommand.Column(PlanEditor.TransEndDate, aValue);
                    }
                }
                else if (aColumn == PlanEditor.StartDate)
                {
                    // For start dates, the all-zero date text is replaced in TransStartDate by a
                    // fixed UTC timestamp; any other value is copied unchanged.
                    if (MyConvert.ToString(aValue) == "0000-00-00 00:00:00")
                    {
                        _UpdateCommand.Column(PlanEditor.TransStartDate, new DateTime(2016, 12, 31, 16, 0, 0, DateTimeKind.Utc).ToUniversalTime().ToUniversalTimeStamp());
                    }
                    else
                    {
                        _UpdateCommand.Column(PlanEditor.TransStartDate, aValue);
                    }
                }
                if (updateDate == 1)
                {
                    _UpdateCommand.Column(PlanEditor.EditorTag, DBKeyHelper.GetUpdate(a.GetValue(PlanEditor.EditorTag, 0)));
                }
                else if (updateDate == 2)
                {
                    _UpdateCommand.Column(PlanEditor.EditorTag, DBKeyHelper.GetDate(a.GetValue(PlanEditor.EditorTag, 0), new[] { 1 }));
                }
                // Each command targets one plan. When the plan's LocalStatus is 2, plans whose
                // OptStatus is 2 are also excluded from the update.
                _UpdateCommand.WhereBuilder = PlanEditor.PlanId == planId;
                if (localStatus == 2)
                {
                    _UpdateCommand.WhereBuilder = _UpdateCommand.WhereBuilder & (PlanEditor.OptStatus != 2);
                }
                _UpdateCommands.Add(_UpdateCommand);
                _PlanIds.Add(planId);
                return true;
            }, 10000, true);

            // All queued updates are handed to ExCommand only after the reader has finished, so
            // the scan never writes to the table it is reading.
            BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, CommandTagPrimary, _progresscount);

            // The caller's list is filled before the cancellation check, so plan ids are returned
            // even when the batch was cancelled.
            aPlanIds.AddRange(planids);
            if (aProgress != null && aProgress.IsCancel)
                return 0;
            // Repeat tags are refreshed only for plans that actually got an update command, and
            // only when the run was not cancelled.
            BPlanEditor.UpdateTagRepeat(_Index, _PlanIds.ToList());
            return result;
        }
        catch (Exception ex)
        {
           
            // A failure before the caller's list is filled leaves it empty.
            AppLogger.Logger.Error("固定时段修改报错", ex);
            return 0;
        }
    }
    /// <summary>
    /// 单指标监测
    /// </summary>
    public static int TargetingUpdataEditorNew(long accId, GetExSelectedModel aId, Column aColumn, object aValue, Progress aProgress, out List<long> aPlanIds)
    {
        // The out list starts empty so that every return path leaves it assigned.
        aPlanIds = new List<long>();
        try
        {
            if (aProgress != null && aProgress.IsCancel)
                return 0;
            // A null value ends the call with 0 before any query runs.
            if (aValue == null)
                return 0;
            ColumnMode _Valid = PlanValid.ValidColumn(aColumn, aValue, accId);
            long _Index = DBKeyHelper.GetDBIndex(accId);
            ConcurrentBag<long> _PLanIds = new ConcurrentBag<long>();

            var _UpdateCommands = new List<Command>();
            int _progresscount = 0;
            Int32 _SuccessCount = 0;
            // The inner join means only plans that have an objective row are read. The two left
            // joins keep the plan row even when no ad-convert or convert-monitor row matches.
            Command command = PlanEditor.Select(mAllSource.ToArray());
            command.InnerJoin(PlanEditorObjective, new ColumnPair(PlanEditor.PlanId, PlanEditorObjective.PlanId));
            command.LeftJoin(MaterialAdConvert, new ColumnPair(PlanEditorObjective.AdConvertId, MaterialAdConvert.Id));
            command.LeftJoin(MaterialConvertMonitor, new ColumnPair(PlanEditorObjective.ConvertType, MaterialConvertMonitor.Id));

            command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, PlanEditor.PlanId, aId);
            command.ExecuteDataReader(_Index, a =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;
                // The targeting list always holds exactly this one Objective built from the
                // current row. As a result, count below is 1 and progress advances by one per row.
                List<Objective> _TargetingInfos = new List<Objective>();
                Objective _TargetingInfo = new Objective();
                _TargetingInfo.CopyFrom(a);
                _TargetingInfo.Clear();
                _TargetingInfo.CopyFrom(a);
                _TargetingInfos.Add(_TargetingInfo);
                int count = _TargetingInfos.Count > 0 ? _TargetingInfos.Count : 1;
                _progresscount = _progresscount + count;
                string _PlanId = a.GetValue(PlanEditorObjective.PlanId, "");
                string _GroupId = a.GetValue(PlanList.GroupId, "");
                long groupid = 0;
                // The row is skipped only when the group id text parses as a number and that
                // number is zero. Empty or non-numeric group id text is not skipped here.
                if (long.TryParse(_GroupId, out groupid) && groupid == 0)
                    return true;
                long _AdConvertId = a.GetValue(PlanEditorObjective.AdConvertId, 0L);
                if (_PlanId.Length == 0)
                    return true;
                int deliveryMode = MyConvert.ToInt32(a.GetValue(GroupEditor.DeliveryMode), 0);
                if (deliveryMode == 1)
                    return true;
                // The plan's current optimization target decides cpaPrice below.
                int optnatimization = MyConvert.ToInt32(a.GetValue(PlanEditor.OptTarget), 0);
                // deliveryType is read from the plan's targeting entry and decides which branch
                // below runs.
                int deliveryType = MyConvert.ToInt32(_TargetingInfo.DeliveryType);

                string _UpdateConvert = "";
                List<Objective> _NewTargetingInfos = new List<Objective>();
                {
                    string valueString = aValue.ToString();
                    // When the row has an ad convert id and the value contains the 'ю' marker, the
                    // value is split with GetArray. The first part not starting with the marker is
                    // used as valueString; otherwise the whole value text is used.
                    if (_AdConvertId > 0 && MyConvert.ToString(aValue).Contains('ю'))
                    {
                        var valueArray = valueString.GetArray(StringSplitOptions.RemoveEmptyEntries);
                        valueString = valueArray.FirstOrDefault(a => !a.StartsWith("ю"));
                    }
                    // cpaPrice is true only for the two CPA convert targets, and is passed through
                    // to DAMEProperty.
                    bool cpaPrice = optnatimization == (int)EOptTarget.CPAConvertMaximization
                        || optnatimization == (int)EOptTarget.CPAConvertPriority;
                    //广告位4.0
                    if (deliveryType == (int)EDeliveryType.MediaOuterSale0
                        || deliveryType == (int)EDeliveryType.MediaOuterSale1
                        || deliveryType == (int)EDeliveryType.MediaOuterSale2)
                    {
                        // For the three MediaOuterSale delivery types, targeting is expanded with
                        // GetDataWDAME and grouped by AdvertiserDAMETId. Only the first entry of
                        // each group survives. Every name in AdPlanTargetingNames is applied to it
                        // through DAMEProperty with the raw value text, except the edited column,
                        // whose location or gender value is normalized first.
                        _NewTargetingInfos = Objective.GetDataWDAME(_TargetingInfos)
                            .GroupBy(m => m.AdvertiserDAMETId, (k, g) =>
                            {
                                var p = g.FirstOrDefault();
                                foreach (var ra in AdConvertUtil.AdPlanTargetingNames)
                                {
                                    string raValue = MyConvert.ToString(aValue);

                                    if (ra.v == aColumn)
                                    {
                                        if (aColumn == Objective.AdvertisingLocation)
                                        {
                                            bool deliveryMobile = valueString.Contains('y');   // 应用内广告位
                                            bool deliveryNon = valueString.Contains('q');  // app广告位
                                            // Location is normalized from valueString: "y" alone
                                            // gives "y", "q" alone gives "q", and both or neither
                                            // give "q,y".
                                            raValue = ((deliveryMobile && deliveryNon) || (!deliveryMobile && !deliveryNon))
                                                ? "q,y" : (deliveryNon ? "q" : "y");
                                        }
                                        else if (aColumn == Objective.Gender)
                                        {
                                            // Gender is normalized as follows: both 'u' and 'v'
                                            // give "u,v", only 'u' gives "u", and anything else,
                                            // including neither letter, gives "v".
                                            raValue = valueString.Contains('u') && valueString.Contains('v')
                                                ? "u,v" : (valueString.Contains('u') ? "u" : "v");
                                        }
                                    }
                                    DAMEProperty(ra.v, raValue, p, cpaPrice,_AdConvertId);
                                }
                                // A merged group gets RuleItemDamet "1" when its first entry has
                                // none and the group has more than one entry. Otherwise the first
                                // entry's value is kept.
                                p.RuleItemDamet = string.IsNullOrEmpty(g.First().RuleItemDamet) && g.Count() > 1
                                                    ? "1" : g.FirstOrDefault().RuleItemDamet;
                                return p;
                            }).ToList();
                        // The targeting JSON is embedded in a single-quoted SQL literal, so its
                        // single quotes are doubled.
                        _UpdateConvert = ",Targetings='" + _NewTargetingInfos.ToJson().Replace("'", "''") + "'";
                    }
                    else
                    {
                        // Other delivery types edit the single Objective directly. Location here
                        // is derived from the full aValue text, not from valueString. Columns
                        // other than location and gender leave the entry unchanged, but it is
                        // still rewritten.
                        if (aColumn == Objective.AdvertisingLocation)
                        {
                            bool deliveryMobile = aValue.ToString().Contains('y');   // 应用内广告位
                            bool deliveryNon = aValue.ToString().Contains('q');  // app广告位
                            _TargetingInfo.Media.Location = ((deliveryMobile && deliveryNon) || (!deliveryMobile && !deliveryNon))
                                ? "q,y" : (deliveryNon ? "q" : "y");
                        }
                        else if (aColumn == Objective.Gender)
                        {
                            _TargetingInfo.People.Gender = valueString.Contains('u') && valueString.Contains('v')
                                ? "u,v" : (valueString.Contains('u') ? "u" : "v");
                        }
                        _NewTargetingInfos.Add(_TargetingInfo);
                        // _TargetingInfos and _NewTargetingInfos hold the same edited object, so
                        // serializing either gives the same JSON.
                        _UpdateConvert = ",Targetings='" + _TargetingInfos.ToJson().Replace("'", "''") + "'";
                    }
                }

                // One statement is built per targeting entry, and each targets the same plan id.
                // In the DAME branch there is one entry per DAME group.
                foreach (var item in _NewTargetingInfos)
                {
                    // The base statement sets LocalStatus to 2 for delivery mode 3 and to 1
                    // otherwise, replaces Targetings, advances EditorTag through GetUpdate, and
                    // leaves rows with LocalStatus 16 untouched.
                    string _Update = "UPDATE PlanEditor SET LocalStatus=" + (deliveryMode == 3 ? 2 : 1) + _UpdateConvert
                         + ",EditorTag=" + DBKeyHelper.GetUpdate(a.GetValue(PlanEditor.EditorTag, 0))
                         + " WHERE PlanId=" + _PlanId + " AND LocalStatus!=16";
                    // Gender, age and store edits replace the base statement with one that also
                    // writes the plan-level column. For example, an age range of 18 to 24 is
                    // stored as '18&24'.
                    if (aColumn == Objective.GenderInt)
                    {
                        _Update = "UPDATE PlanEditor SET LocalStatus=" + (deliveryMode == 3 ? 2 : 1) + _UpdateConvert
                            + ",GenderSync=false,Gender=" + MyConvert.ToInt32(aValue)
                            + ",EditorTag=" + DBKeyHelper.GetUpdate(a.GetValue(PlanEditor.EditorTag, 0))
                            + " WHERE PlanId=" + _PlanId + " AND LocalStatus!=16";
                    }
                    else if (aColumn == Objective.AgeMin || aColumn == Objective.AgeMax)
                    {
                        _Update = "UPDATE PlanEditor SET LocalStatus=" + (deliveryMode == 3 ? 2 : 1) + _UpdateConvert
                            + ",AgeSync=false,Age='" + item.AgeMin + "&" + item.AgeMax + "'"
                            + ",EditorTag=" + DBKeyHelper.GetUpdate(a.GetValue(PlanEditor.EditorTag, 0))
                            + " WHERE PlanId=" + _PlanId + " AND LocalStatus!=16";
                    }
                    else if (aColumn == Objective.Store)
                    {
                        _Update = "UPDATE PlanEditor SET LocalStatus=" + (deliveryMode == 3 ? 2 : 1) + _UpdateConvert
                            + ",StoreSelect=" + MyConvert.ToInt32(aValue)
                            + ",EditorTag=" + DBKeyHelper.GetUpdate(MyConvert.ToInt32(a.GetValue(PlanEditor.EditorTag, 0)))
                            + " WHERE PlanId=" + _PlanId + " AND LocalStatus!=16";
                    }
                    if (_UpdateConvert.Length == 0)
                    {
                        continue;
                    }
                    // Each statement queued also adds the plan id to the result, so a plan with
                    // several DAME groups appears several times.
                    _UpdateCommands.Add(BCommandHelper.CreateCommandUpdate(_Update));
                    _PLanIds.Add(_PlanId.ToLong());
                    // The success count counts statements, not distinct plans.
                    _SuccessCount += 1;
                }
                return true;
            }, 10000, true);
            // Progress was advanced per row in the callback and is passed as the total here.
            BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, CommandTagPrimary, _progresscount);
            aPlanIds.AddRange(_PLanIds);

            if (aProgress != null && aProgress.IsCancel)
                return 0;
            // A cancelled run reports 0 even though the plan ids were already copied to the
            // caller's list.
            return _SuccessCount;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("单指标监测报错", ex);
            return 0;
        }
    }
    /// <summary>
    /// 优化目标 转化目标
    /// </summary>
    public static int ObjectiveUpdataEditorNew(long accId, GetExSelectedModel aId, Column aColumn, object aValue,
        Progress aProgress, out List<long> aPlanIds)
    {
        // The out list starts empty so that early returns still leave it assigned.
        aPlanIds = new List<long>();
        try
        {
            if (aProgress != null && aProgress.IsCancel)
                return 0;
            long _Index = DBKeyHelper.GetDBIndex(accId);
            Int32 _SuccessCount = 0;
            // Same row shape as the targeting edit, but with the ad-convert join pair written in
            // the other order.
            Command command = PlanEditor.Select(mAllSource.ToArray());
            command.InnerJoin(PlanEditorObjective, new ColumnPair(PlanEditor.PlanId, PlanEditorObjective.PlanId));
            command.LeftJoin(MaterialAdConvert, new ColumnPair(MaterialAdConvert.Id, PlanEditorObjective.AdConvertId));
            command.LeftJoin(MaterialConvertMonitor, new ColumnPair(PlanEditorObjective.ConvertType, MaterialConvertMonitor.Id));

            command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, PlanEditor.PlanId, aId);
            var _UpdateCommands = new List<Command>();
            int _progresscount = 0;

            var planids = new ConcurrentBag<long>();
            command.ExecuteDataReader(_Index, a =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;
                // As in the targeting edit, the list holds exactly one Objective built from the
                // row, so progress advances by one per row.
                List<Objective> _TargetingInfos = new List<Objective>();
                Objective _TargetingInfo = new Objective();
                _TargetingInfo.CopyFrom(a);
                _TargetingInfo.Clear();
                _TargetingInfo.CopyFrom(a);
                _TargetingInfos.Add(_TargetingInfo);
                int count = _TargetingInfos.Count > 0 ? _TargetingInfos.Count : 1;
                _progresscount = _progresscount + count;

                string _PlanId = a.GetValue(PlanEditorObjective.PlanId, "");
                string _GroupId = a.GetValue(PlanList.GroupId, "");
                // Rows whose group id text converts to 0 are skipped, as are rows with an empty
                // plan id or delivery mode 1.
                if (_GroupId.ToLong() == 0)
                    return true;
                if (_PlanId.Length == 0)
                    return true;
                int deliveryMode = MyConvert.ToInt32(a.GetValue(GroupEditor.DeliveryMode), 0);
                if (deliveryMode == 1)
                    return true;
                // The current target, objective type, editor tag and EnableAnxt flag are read once
                // per row. The branches below may overwrite them before the update is built.
                int optnatimization = a.GetValue(PlanEditor.OptTarget, 0);
                string objectiveType = _TargetingInfo.Type.ToString();
                int editorTag = a.GetValue(PlanEditor.EditorTag, 0);
                int enableAnyxItem = a.GetValue(PlanEditor.EnableAnxt, 0);
                string _UpdateConvert = "";
                List<Objective> _NewTargetingInfos = new List<Objective>();
                // Objective type edit. A sub-query reads the plan's group, and CheckObjective runs
                // for it unless the current target is 60. Only when that yields no message is the
                // new type checked by CheckObjective2 against the current target. Any message
                // skips the plan without an update.
                if (aColumn == PlanEditorObjective.Type)
                {
                        Command query = PlanEditor.Select(PlanEditor.GroupId, PlanEditor.TeleType,
                            PlanEditor.CallLimit).Where(PlanEditor.PlanId == _PlanId);
                        string resultStr = "";
                        int _optTargetInt = optnatimization;
                        query.ExecuteDataReader(_Index, m => {
                            string _GroupIdStr = m.GetValue(PlanEditor.GroupId, "");
                            if (optnatimization != 60) {
                                resultStr = PlanValid.CheckObjective(_PlanId, _GroupIdStr, resultStr, accId);
                            }
                            return true;
                        }, 10000, true);
                        if (string.IsNullOrEmpty(resultStr)) {
                            objectiveType = aValue.ToString();
                            resultStr = PlanValid.CheckObjective2((EOptTarget)_optTargetInt, objectiveType, "");
                        }
                        if (!string.IsNullOrEmpty(resultStr)) {
                            return true;
                        }
                        // Extra columns depend on the current target. 60 resets the car settings
                        // and 63 sets CarType 2. Every other target falls through to the PostType
                        // rules below.
                        if (optnatimization == 60) {
                            _UpdateConvert += ",CarSync=true,CarType=0,CallLimit=0";
                        } else if (optnatimization == 63) {
                            _UpdateConvert += $",CarSync=false,CarType=2";
                            // For objective types 47 and 48, a fixed MediaTypeOpls list is written
                            // alongside CarType.
                            if (objectiveType == "47" || objectiveType == "48") {
                                List<MediaTypeOpl> mediaTypeOpls = new List<MediaTypeOpl>() { 
                                    new MediaTypeOpl()
                                    {
                                        material=new List<long>{-2,-699,-299,-499,-199},
                                        location=new List<long> {-20,-20}
                                    }
                                };
                                _UpdateConvert += ",MediaTypeOpls='" + mediaTypeOpls.ToJson() + "'";
                            }
                        } else {
                            // One set of targets gets PostType 1. The other set gets PostType 2
                            // and IsShowCommentOpt 1 and, unless the new type equals
                            // CPAConvertMaximization's number, also LifeRetention plus SendAd or
                            // SendAdDelay.
                            if (optnatimization == 56 || optnatimization == 40 || optnatimization == 36 || optnatimization == 34) {
                                _UpdateConvert += ",PostType=1";
                            } else if (optnatimization == 45 || optnatimization == 39 || optnatimization == 35 || optnatimization == 33) {
                                int localStatus = MyConvert.ToInt32(a.GetValue(PlanEditor.LocalStatus), 0);
                                _UpdateConvert += ",PostType=2,IsShowCommentOpt=1";
                                if (objectiveType != EOptTarget.CPAConvertMaximization.ToInt32().ToString()) {
                                    _UpdateConvert += ",LifeRetention='(1,2,3)'," +
                                        (localStatus == 2 ? "SendAdDelay=" : "SendAd=");
                                    if (objectiveType == EOptTarget.Ch.ToInt32().ToString()) {
                                        _UpdateConvert += "true";
                                    } else { 
                                        _UpdateConvert += "false";
                                    }
                                }
                            }
                        }
                        // EnableAnxt is recomputed from the new value, 1 only for TuanLocalDay1,
                        // and replaces the value read from the row in the final statement.
                        enableAnyxItem = MyConvert.ToInt32(aValue) == (int)EOptTarget.TuanLocalDay1 ? 1 : 0;
                        _TargetingInfo.Objective = objectiveType;
                        _NewTargetingInfos = [_TargetingInfo];
                        _UpdateConvert += ",Targetings='" + _TargetingInfos.ToJson().Replace("'", "''") + "'";
                }
                else if (aColumn == PlanEditor.OptTarget)
                {
                        // Optimization target edit. The new target is taken from aValue before
                        // validation. Here CheckObjective always runs, and CheckObjective2 checks
                        // the existing objective type against the new target.
                        Command query1 = PlanEditor.Select(PlanEditor.GroupId, PlanEditor.TeleType,
                            PlanEditor.CallLimit).Where(PlanEditor.PlanId == _PlanId);
                        string resultStr1 = "";
                        optnatimization = MyConvert.ToInt32(aValue);
                        int _optTargetInt1 = optnatimization;
                        query1.ExecuteDataReader(_Index, m => {
                            string _GroupIdStr = m.GetValue(PlanEditor.GroupId, "");
                            {
                                resultStr1 = PlanValid.CheckObjective(_PlanId, _GroupIdStr, resultStr1, accId);
                            }
                            return true;
                        }, 10000, true);
                        if (string.IsNullOrEmpty(resultStr1)) {
                            resultStr1 = PlanValid.CheckObjective2((EOptTarget)_optTargetInt1, objectiveType, "");
                        }
                        if (!string.IsNullOrEmpty(resultStr1)) {
                            return true;
                        }
                        // CARMaximization resets the car settings. LowPriceSingle gives CardActive
                        // objectives CarType 8 with CallLimit 1, and all other objectives CarType
                        // 1 with CallLimit 0.
                        if (optnatimization == (int)EOptTarget.CARMaximization) {
                            _UpdateConvert += ",CarSync=true,CarType=0,CallLimit=0";
                        } else if (optnatimization == (int)EOptTarget.LowPriceSingle) {
                            if (objectiveType == EDOMObjectiveType.CardActive.ToInt().ToString())
                                _UpdateConvert += $",CarSync=false,CarType=8,CallLimit=1";
                            else if (objectiveType == EDOMObjectiveType.CardActive.ToInt().ToString())
                                _UpdateConvert += $",CarSync=false,CarType=15,CallLimit=1";
                            else
                                _UpdateConvert += $",CarSync=false,CarType=1,CallLimit=0";
                        } else if (optnatimization == (int)EOptTarget.Smart) {
                            // Smart sets CarType 2, adds the fixed MediaTypeOpls for objective
                            // types 47 and 48, and appends EnableAnxt=0 and AutoAllBid=1.
                            _UpdateConvert += $",CarSync=false,CarType=2";
                            if (objectiveType == "47" || objectiveType == "48") {
                                List<MediaTypeOpl> mediaTypeOpls = new List<MediaTypeOpl>() { 
                                    new MediaTypeOpl()
                                    {
                                        material=new List<long>{-2,-699,-299,-499,-199},
                                        location=new List<long> {-20,-20}
                                    }
                                };
                                _UpdateConvert += ",MediaTypeOpls='" + mediaTypeOpls.ToJson() + "'";
                            }
                            _UpdateConvert += ",EnableAnxt=0,AutoAllBid=1";
                        }
                        enableAnyxItem = MyConvert.ToInt32(aValue) == (int)EOptTarget.TuanLocalDay1 ? 1 : 0;
                        // The new target is always written, whichever branch above ran.
                        _UpdateConvert += ",OptTarget=" + optnatimization;
                        _NewTargetingInfos = [_TargetingInfo];
                        _UpdateConvert += ",Targetings='" + _TargetingInfos.ToJson().Replace("'", "''") + "'";
                }
                else if (aColumn == MaterialAdConvert.Name)
                {
                        // Ad convert edit. For objective type 48 with value "2", the fixed
                        // MediaTypeOpls list is written.
                        if (objectiveType == "48" && MyConvert.ToString(aValue) == "2")
                        {
                            List<MediaTypeOpl> mediaTypeOpls = new List<MediaTypeOpl>() { 
                                new MediaTypeOpl()
                                {
                                    material=new List<long>{-2,-699,-299,-499,-199},
                                    location=new List<long> {-20,-20}
                                }
                            };
                            _UpdateConvert += ",MediaTypeOpls='" + mediaTypeOpls.ToJson() + "'";
                        }
                        string _ValueStr = aValue.ToString();
                        long _AdConvertId = a.GetValue(PlanEditorObjective.AdConvertId, 0L);
                        // The group optimization comes from the numeric Optnatimization only when
                        // the GroupOptnatimization text is empty and a number is present.
                        // Otherwise the text is converted.
                        GroupBiddingStrategyType groupOptnatimization = string.IsNullOrEmpty(_TargetingInfo.GroupOptnatimization)
                            && _TargetingInfo.Optnatimization.HasValue
                            ? ((int)_TargetingInfo.Optnatimization.Value).ToEnumD<GroupBiddingStrategyType>()
                            : _TargetingInfo.GroupOptnatimization.ToEnumD<GroupBiddingStrategyType>();
                        bool cpaPrice = groupOptnatimization.ConvertToEOptTarget() == EOptTarget.CPAConvertMaximization
                            || groupOptnatimization.ConvertToEOptTarget() == EOptTarget.CPAConvertPriority;
                        //广告位4.0
                        if (_TargetingInfo.DeliveryType == (int)EDeliveryType.MediaOuterSale0 ||
                            _TargetingInfo.DeliveryType == (int)EDeliveryType.MediaOuterSale1 ||
                            _TargetingInfo.DeliveryType == (int)EDeliveryType.MediaOuterSale2) {
                            // For MediaOuterSale delivery types, the new ad convert is applied
                            // through DAMEProperty to the first entry of each DAME group, using
                            // the same merge rule as the targeting edit.
                            _NewTargetingInfos = Objective.GetDataWDAME(_TargetingInfos).GroupBy(m => m.AdvertiserDAMETId, (k, g) => {

                                var p = g.FirstOrDefault();
                                DAMEProperty(MaterialAdConvert.Name.ToString(), _ValueStr, p, cpaPrice, _AdConvertId);
                                p.RuleItemDamet = string.IsNullOrEmpty(g.First().RuleItemDamet) && g.Count() > 1 ? "1"
                                    : g.FirstOrDefault().RuleItemDamet;
                                return p;
                            }).ToList();
                            _UpdateConvert += ",Targetings='" + _NewTargetingInfos.ToJson().Replace("'", "''") + "'";
                        } else {
                            // Other delivery types store the new ad convert id text on the single
                            // entry.
                            _TargetingInfo.AdConvertId = MyConvert.ToString(aValue);
                            _NewTargetingInfos = [_TargetingInfo];
                            _UpdateConvert += ",Targetings='" + _NewTargetingInfos.ToJson().Replace("'", "''") + "'";
                        }
                }
                else if (aColumn == MaterialConvertMonitor.Name)
                {
                        // Convert monitor edit. For objective type 47 with value "5", the fixed
                        // MediaTypeOpls list is written.
                        if (objectiveType == "47" && MyConvert.ToString(aValue) == "5")
                        {
                            List<MediaTypeOpl> mediaTypeOpls = new List<MediaTypeOpl>() { 
                                new MediaTypeOpl()
                                {
                                    material=new List<long>{-2,-699,-299,-499,-199},
                                    location=new List<long> {-20,-20}
                                }
                            };
                            _UpdateConvert += ",MediaTypeOpls='" + mediaTypeOpls.ToJson() + "'";
                        }
                        string _ValueStr2 = aValue.ToString();
                        long _AdConvertId = a.GetValue(PlanEditorObjective.AdConvertId, 0L);
                        // When the group target is one of the three listed targets, the objective
                        // type is 48 and the value is "5", a TCPA assignment with this default is
                        // prepared. Otherwise TCPA is left out.
                        string _TCpaDefault = "10000000";
                        List<EOptTarget> list = new List<EOptTarget> { EOptTarget.TikTokDouyinDirect,EOptTarget.CPAConvertPriority,
                        EOptTarget.CPAConvertMaximization};
                        var groupObjHeart = _TargetingInfo.GroupOptnatimization.ConvertToEOptTarget();
                        bool result = list.Contains(groupObjHeart);
                        bool isDyh = objectiveType == "48";
                        string _UpdateConvert2 = null;
                        if (result && isDyh &&
                            _ValueStr2 == "5")  // 抖音直达升级
                        {
                            _UpdateConvert2 = ",TCPA=" + _TCpaDefault;
                        }
                        // Only entries whose AdConvertId matches the row's ad convert id are
                        // changed. ConvertType takes the new value, TargetCpa takes the parsed
                        // default when TCPA was prepared, and TConversion is reset to "0" for any
                        // value other than "5".
                        for (int i = 0; i < _TargetingInfos.Count; i++)
                        {
                            Objective m = _TargetingInfos[i];
                            if (m.AdConvertId.ToInt() == _AdConvertId)
                            {
                                m.ConvertType = _ValueStr2;
                                m.TargetCpa = _UpdateConvert2 == null ? m.TargetCpa :
                                    _UpdateConvert2.Replace(",TCPA=", "").ToDouble();
                                if (_ValueStr2 != "5")
                                {
                                    m.TConversion = "0";
                                }
                            }
                        }
                        // Non-matching entries are dropped. If none match, the list is empty and
                        // this plan gets no statement.
                        _TargetingInfos = _TargetingInfos.Where(m => m.AdConvertId.ToInt() == _AdConvertId).ToList();
                        _NewTargetingInfos = [.. _TargetingInfos];
                        // A null _UpdateConvert2 concatenates as nothing, so TCPA appears in the
                        // statement only when it was prepared above.
                        _UpdateConvert += ",Targetings='" + _NewTargetingInfos.ToJson().Replace("'", "''") + "'" + _UpdateConvert2;
                }
                // When aColumn matches none of the four branches, the list is empty and the row
                // produces no update, though it was already counted for progress.
                foreach (Objective item in _NewTargetingInfos)
                {
                    // EnableAnxt comes first, followed by the branch-specific assignments and an
                    // EditorTag advanced from the value read at the start of the row.
                    string _Update = @"UPDATE PlanEditor SET LocalStatus=" + (deliveryMode == 3 ? 2 : 1) + ",EnableAnxt="
                        + enableAnyxItem + _UpdateConvert
                        + ",EditorTag=" + DBKeyHelper.GetUpdate(editorTag)
                        + " WHERE PlanId=" + _PlanId + " AND LocalStatus!=16";

                    _UpdateCommands.Add(BCommandHelper.CreateCommandUpdate(_Update));
                    planids.Add(_PlanId.ToLong());
                    _SuccessCount += 1;
                }
                return true;
            }, 10000, true);
            BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, CommandTagPrimary, _progresscount);

            aPlanIds.AddRange(planids);
            if (aProgress != null && aProgress.IsCancel)
                return 0;
            return _SuccessCount;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("优化目标编辑报错", ex);
            return 0;
        }
    }
    /// <summary>
    /// 上下层优化方式修改
    /// </summary>
    public static void UpdataConvertEditor(long accId, GetExSelectedModel aId, object aValue, Progress aProgress, out List<long> aPlanIds)
    {
        // No cancellation check happens before the scan. Each row checks instead.
        aPlanIds = new List<long>();
        try
        {
            long _Index = DBKeyHelper.GetDBIndex(accId);
            var planids = new ConcurrentBag<long>();
            // The incoming value is round-tripped through JSON, so any object whose members match
            // PlanConvertInfoType is accepted. It is converted once and merged into every plan.
            var ConvertInfoSource = MyJson.Deserialize<PlanConvertInfoType>(MyJson.SerializeObject(aValue, ""));
            Command command = PlanEditor.Select(PlanEditor.ConvertInfoType, PlanEditor.PlanId, PlanEditor.CpcBid,
                PlanEditor.EditorTag, PlanList.GroupId, PlanEditor.LocalStatus, PlanEditor.OptTarget);
            command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, PlanEditor.PlanId, aId);
            var _updataCommands = new List<Command>();
            int _progressCount = 0;
            command.ExecuteDataReader(_Index, a => {
                if (aProgress != null && aProgress.IsCancel)
                    return false;
                _progressCount = _progressCount + 1;
                var planId = a.GetValue(PlanEditor.PlanId, 0L);

                // The plan id is recorded before the zero check, so zero ids can appear in the
                // caller's list.
                planids.Add(planId);
                if (planId == 0)
                    return true;
                int localStatus = MyConvert.ToInt32(a.GetValue(PlanEditor.LocalStatus), 0);
                {
                    int optnatimization = MyConvert.ToInt32(a.GetValue(PlanEditor.OptTarget), 0);
                    // Plans whose stored convert info deserializes to null are skipped with no
                    // update.
                    PlanConvertInfoType ConvertInfo = MyJson.Deserialize<PlanConvertInfoType>(a.GetValue(PlanEditor.ConvertInfoType, ""));
                    if (ConvertInfo == null)
                        return true;
                    // The merged object is what gets serialized into the plan and also what the
                    // material columns below are derived from.
                    ConvertInfo = MergeConvertInfo(ConvertInfo, ConvertInfoSource);
                    // 修改编辑状态和上次编辑时间
                    string DeliveryType = GetJsonHelper.GetDeliveryTypeSever(ConvertInfo.ConvertChainTypes);
                    string CpaBid = GetJsonHelper.GetTCpaSever(ConvertInfo.ConvertChainTypes);
                    string ConvertChainIds = GetJsonHelper.GetConvertChainIdsSever(ConvertInfo.ConvertChainTypes);

                    // LocalStatus 2 stays 2 and any other status becomes 1. EditorTag grows by 1
                    // when it is currently 1 and by 2 otherwise, so 1 becomes 2, 0 becomes 2 and 3
                    // becomes 5.
                    string _Update = "UPDATE PlanEditor SET LocalStatus=" + (localStatus == 2 ? 2 : 1) +
                        "," + PlanEditor.ConvertInfoType.As("ConvertInfoType") + "=" + ConvertInfo.ToJson().As() +
                        ",EditorTag=EditorTag+" + (MyConvert.ToInt32(a.GetValue(PlanEditor.EditorTag, 0)) == 1 ? 1 : 2) +
                        " WHERE PlanId=" + planId + " AND LocalStatus!=16";

                    _updataCommands.Add(BCommandHelper.CreateCommandUpdate(_Update));
                    // The child PlanEditorMaterial rows of the plan, except those with OptStatus
                    // 16, receive the values derived from the merged convert chain. Each text
                    // value is quote-escaped before it goes into its literal.
                    _Update = "UPDATE PlanEditorMaterial SET " +
                        "DisplayPositionType='" + EscapeSqlText(GetJsonHelper.GetDisplayPositionTypeSever(ConvertInfo.ConvertChainTypes)) + "'" +
                        ",DeliveryType='" + EscapeSqlText(DeliveryType) + "'" +
                        ",TCpaBid='" + EscapeSqlText(CpaBid) + "'" +
                        ",Cvr='" + EscapeSqlText(GetJsonHelper.GetTCvrSever(ConvertInfo.ConvertChainTypes)) + "'" +
                        ",RoiTargetRatio='" + EscapeSqlText(GetJsonHelper.GetRoiTargetSever(ConvertInfo.ConvertChainTypes)) + "'" +
                        ",CvrRatio='" + EscapeSqlText(GetJsonHelper.GetCVRRatioSever(ConvertInfo.ConvertChainTypes)) + "'" +
                        ",ConvertChainIds='" + EscapeSqlText(ConvertChainIds) + "'" +
                        ",ConvertType=" + (optnatimization == (int)EOptTarget.CPAConvertMaximization ?
                        MyConvert.ToInt32(GetJsonHelper.GetLowestConvertTypeToSever(ConvertInfo.ConvertChainTypes)) :
                        MyConvert.ToInt32(GetJsonHelper.GetFastestConvertTypeToSever(ConvertInfo.ConvertChainTypes))) +
                        " WHERE ParentId=" + planId + " AND OptStatus NOT IN (16)";
                    // Each plan queues two commands, the plan update followed by its materials
                    // update, while progress counts one per row.
                    _updataCommands.Add(BCommandHelper.CreateCommandUpdate(_Update));
                }
                return true;
            }, 10000, true);
            BCommandHelper.ExCommand(_Index, _updataCommands, aProgress, CommandTagPrimary, _progressCount);
            aPlanIds.AddRange(planids);
            return;
        }
        catch (Exception ex)
        {
           
            AppLogger.Logger.Error("上下层优化方式修改报错", ex);
            return;
        }
    }

    private static string EscapeSqlText(string aText)
    {
        // Null becomes an empty string and each single quote is doubled for use inside a
        // single-quoted SQL literal, so a'b becomes a''b.
        return (aText ?? "").Replace("'", "''");
    }

    /// <summary>
    ///  更新匹配因子
    /// </summary>
    public static int UpdataMatchFactorEditor(long accId, GetExSelectedModel aId, Column aColumn, object aValue,
        Progress aProgress, out List<long> aPlanIds)
    {
        // The out list starts empty so that early returns still leave it assigned.
        aPlanIds = new List<long>();
        try
        {
            if (aProgress != null && aProgress.IsCancel)
                return 0;
            ColumnMode _Valid = PlanValid.ValidColumn(aColumn, aValue, accId);
            long _Index = DBKeyHelper.GetDBIndex(accId);
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            var commands = new List<Command>();

            // EnableAnxt is read under the alias EnableAnyxItem, and the callback reads it by that
            // alias.
            Command command = PlanEditor.Select(aColumn, PlanList.GroupId, PlanList.PlanId, PlanEditor.LocalStatus,
                GroupEditor.DeliveryMode, PlanEditor.EditorTag, PlanEditor.OptTarget, PlanEditor.CpcBid, PlanEditor.EnableAnxt.As("EnableAnyxItem"));
            command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, PlanEditor.PlanId, aId);
            int progressCount = 0;
            command.ExecuteDataReader(_Index, a =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;
                progressCount = progressCount + 1;
                string _PlanId = a.GetValue(PlanList.PlanId, "");
                long _GroupId = a.GetValue(PlanList.GroupId, 0L);
                if (_PlanId.Length == 0)
                    return true;
                if (_GroupId == 0)
                    return true;
                int _DeliveryMode = MyConvert.ToInt32(a.GetValue(GroupEditor.DeliveryMode), 0);
                if (_DeliveryMode == 1)
                    return true;

                // EditorTag is set outright to the Repeat tag value rather than incremented.
                string EditorTag = ((int)EditorTagType.Repeat).ToString();
                string CpaBid = a.GetValue(PlanEditor.CpcBid, "");
                OptimizedTargetType optnatimization = MyConvert.ToInt32(a.GetValue(PlanEditor.OptTarget), 0).ToEnumD<OptimizedTargetType>();
                int enableAnyxItem = MyConvert.ToInt32(a.GetValue("EnableAnyxItem"), 0);
                string DeliveryType;
                string ConvertType = null;
                // The value must be a Tags<long>. Any other type, or null, skips every row without
                // an update.
                var aValue_ = aValue as Tags<long>;
                if (aValue_ == null)
                    return true;
                {

                    // Plans whose stored convert info deserializes to null are skipped.
                    PlanConvertInfoType ConvertInfo = MyJson.Deserialize<PlanConvertInfoType>(a.GetValue(PlanEditor.ConvertInfoType, ""));
                    if (ConvertInfo == null)
                        return true;
                    // The selected ids replace the advertiser location ids. If recommended
                    // locations exist, only the first is kept, and it gets the same ids as text;
                    // for example, tags {5, 7} become "5" and "7".
                    ConvertInfo.AdvertiserLocationId = aValue_.Select(a => new AdvertiserLocationIdType(a)).ToArray();
                    if (ConvertInfo.RecommendLocationId != null && ConvertInfo.RecommendLocationId.Length > 0)
                    {
                        var recommendLocationId = ConvertInfo.RecommendLocationId.FirstOrDefault();
                        recommendLocationId.AdvertiserLocationId = aValue_.Select(a => a.ToString()).ToArray();
                        ConvertInfo.RecommendLocationId = [recommendLocationId];
                    }
                    DeliveryType = GetJsonHelper.GetDeliveryTypeSever(ConvertInfo.ConvertChainTypes);
                    // posiCpa is computed from the fastest convert type of the chain.
                    ConvertType = GetJsonHelper.GetFastestConvertTypeToSever(ConvertInfo.ConvertChainTypes);
                    // posiCpa is true when the fastest convert type converts to 4 or the target is
                    // CpaConvert.
                    bool posiCpa = ConvertType.ToInt32() == 4 || optnatimization == OptimizedTargetType.CpaConvert;
                    // The CPA bid comes from the convert info for the plan's target. It falls back
                    // to the stored CpcBid when that bid is empty, when the target is
                    // CPAConvertMaximization, or when posiCpa is true.
                    if (ConvertInfo != null) CpaBid = ConvertInfo.GetTCpaSever(optnatimization);
                    if (string.IsNullOrEmpty(CpaBid) || optnatimization == OptimizedTargetType.CPAConvertMaximization || posiCpa)
                        CpaBid = MyConvert.ToString(a.GetValue(PlanEditor.CpcBid));

                    string Cvr = GetJsonHelper.GetTCvrSever(ConvertInfo.ConvertChainTypes);
                    string RoiTarget = GetJsonHelper.GetRoiTargetSever(ConvertInfo.ConvertChainTypes);
                    string CvrRatio = GetJsonHelper.GetCVRRatioSever(ConvertInfo.ConvertChainTypes);
                    ConvertType = GetJsonHelper.GetFastestConvertTypeToSever(ConvertInfo.ConvertChainTypes);
                    var ConvertChainIds = GetJsonHelper.GetConvertChainIdsSever(ConvertInfo.ConvertChainTypes);
                    // The plan update writes the new convert info, the bid column chosen by the
                    // target, the Repeat tag, and LocalStatus 2 for delivery mode 3 or 1
                    // otherwise.
                    Command _UpdateCommand = PlanEditor.Update(
                        PlanEditor.ConvertInfoType.As("ConvertInfoType") + "=" + MyJson.Serialize(ConvertInfo).As(),
                        optnatimization.ToSqlColumn(PlanEditor.CpcBid), EditorTag.As(PlanEditor.EditorTag),
                        (_DeliveryMode == 3 ? 2 : 1).As(PlanEditor.LocalStatus)).Where(PlanEditor.PlanId == _PlanId);

                    commands.Add(_UpdateCommand);
                    // Only child materials with OptStatus 1 are updated here, and every text value
                    // is quote-escaped.
                    string _Update = "UPDATE PlanEditorMaterial SET " +
                        "DeliveryType='" + EscapeSqlText(DeliveryType) + "'" +
                        ",TCpaBid='" + EscapeSqlText(CpaBid) + "'" +
                        ",Cvr='" + EscapeSqlText(Cvr) + "'" +
                        ",RoiTargetRatio='" + EscapeSqlText(RoiTarget) + "'" +
                        ",CvrRatio='" + EscapeSqlText(CvrRatio) + "'" +
                        ",ConvertChainIds='" + EscapeSqlText(ConvertChainIds) + "'" +
                        ",ConvertType=" + MyConvert.ToInt32(ConvertType) +
                        " WHERE ParentId=" + _PlanId + " AND OptStatus IN (1)";
                    commands.Add(BCommandHelper.CreateCommandUpdate(_Update));
                }
                // Only plans that reached this point, with both commands queued, are returned to
                // the caller.
                _ParentIds.Add(_PlanId.ToLong());
                return true;
            }, 10000, true);
            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTagPrimary, progressCount);
            const Int32 _SuccessCount = 0;
            aPlanIds.AddRange(_ParentIds);
            if (aProgress != null && aProgress.IsCancel)
                return 0;
            return _SuccessCount;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("更新目标成本报错", ex);
            return 0;
        }
    }
    /// <summary>
    /// 监测类型的 ConvertType删除，修改。 Targetings删除
    /// </summary>
    public static int TargetingChange(long accId, GetExSelectedModel aId, Column aColumn, object aValue, Progress aProgress, out List<long> aPlanIds)
    {
        // The out list starts empty so that early returns still leave it assigned.
        aPlanIds = new List<long>();
        try
        {
            if (aProgress != null && aProgress.IsCancel)
                return 0;
            long _Index = DBKeyHelper.GetDBIndex(accId);
            Int32 _SuccessCount = 0;
            Command command = PlanEditor.Select(PlanList.PlanId, PlanList.GroupId, GroupEditor.DeliveryMode, PlanEditor.LocalStatus,
                PlanEditor.Targetings, PlanEditor.EditorTag, PlanEditor.RepeatTag);
            command.WhereBuilder = GetSelectKeyHelper.GetExWhere(accId, PlanEditor.PlanId, aId);
            var _UpdateCommand = new List<Command>();
            int _progresscount = 0;
            ConcurrentBag<long> _planIds = new ConcurrentBag<long>();
            command.ExecuteDataReader(_Index, a =>
            {
                if (aProgress != null && aProgress.IsCancel)
                    return false;
                // The stored Targetings JSON is parsed. Progress advances by the number of
                // entries, or by 1 when there are none.
                List<Objective> _TargetingInfos = Objective.GetData(a.GetValue(PlanEditor.Targetings, ""));

                int count = _TargetingInfos.Count > 0 ? _TargetingInfos.Count : 1;
                _progresscount = _progresscount + count;
                string _PlanId = a.GetValue(PlanEditor.PlanId, "");
                string _GroupId = a.GetValue(PlanList.GroupId, "");
                long groupid = 0;
                // && binds tighter than ||, so the row is skipped when the plan id is empty, or
                // when the group id parses and is zero.
                if (_PlanId.Length == 0 || long.TryParse(_GroupId, out groupid) && groupid == 0)
                    return true;
                int deliveryMode = MyConvert.ToInt32(a.GetValue(GroupEditor.DeliveryMode), 0);
                if (deliveryMode == 1)
                    return true;

                List<Objective> _NewTargetingInfos = new List<Objective>();
                string _UpdateConvert = "";
                // Entries are copied unchanged, so Targetings is rewritten with the re-serialized
                // existing data while LocalStatus and EditorTag are updated.
                foreach (Objective item in _TargetingInfos)
                {
                    _NewTargetingInfos.Add(item);
                }
                _UpdateConvert = ",Targetings='" + _NewTargetingInfos.ToJson().Replace("'", "''") + "'";
                // One identical statement is queued per entry, so three entries add three
                // statements, three success counts and three copies of the plan id. A plan with no
                // entries gets none.
                foreach (Objective item in _NewTargetingInfos)
                {
                    string _Update = @"UPDATE PlanEditor SET LocalStatus=" + (deliveryMode == 3 ? 2 : 1) + _UpdateConvert +
                             ",EditorTag=" + DBKeyHelper.GetUpdate(a.GetValue(PlanEditor.EditorTag, 0)) +
                             " WHERE PlanId=" + _PlanId +
                             " AND LocalStatus!=16";
                    _UpdateCommand.Add(BCommandHelper.CreateCommandUpdate(_Update));
                    _planIds.Add(_PlanId.ToLong());
                    _SuccessCount += 1;
                }
                return true;
            }, 10000, true);
            // The commands go out after the scan, with the entry-based count as the progress
            // total.
            BCommandHelper.ExCommand(_Index, _UpdateCommand, aProgress, CommandTagPrimary, _progresscount);
            aPlanIds.AddRange(_planIds);
            if (aProgress != null && aProgress.IsCancel)
                return 0;
            return _SuccessCount;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("蓝力推监测类型批量编辑报错", ex);
            return 0;
        }
    }
    /// <summary>
    /// 关键词批量替换
    /// </summary>
    public static List<KeyValueItem> SeniorReplaceName(Progress aProgress, long aAccId, GetExSelectedModel aIds, WordReplaceSeniorModel aEditModel)
    {
        try
        {
            // The database index for the account is used for the scan, the batch and SetRepeat.
            long _Index = DBKeyHelper.GetDBIndex(aAccId);
            List<KeyValueItem> _Result = new List<KeyValueItem>();

            List<long> _ParentIDs = new List<long>();
            // The edit model's columns are read along with the group id, plan id, editor tag and
            // local status used by the callback.
            List<SqlColumn> columns = [.. aEditModel.Columns.ToArray()];
            columns.Add(PlanList.GroupId);
            columns.Add(PlanEditor.PlanId);
            columns.Add(PlanEditor.EditorTag);
            columns.Add(PlanEditor.LocalStatus);

            Command command = PlanEditor.Select(columns.ToArray());
            command.WhereBuilder = GetSelectKeyHelper.GetExWhere(aAccId, PlanEditor.PlanId, aIds);
            var _UpdateCommands = new List<Command>();
            int porgressCount = 0;
            command.ExecuteDataReader(_Index, a =>
            {
                #region
                // The values of the edited columns are read first, and their count is passed to
                // the progress calls below.
                var row = a.GetValues(true, aEditModel.Columns.ToArray());
                // Progress is driven inline. Each row restarts the timer and checks for
                // cancellation, and every 333 rows the position is reported and the key text
                // cleared.
                if (aProgress != null)
                {
                    aProgress.BeginTime();
                    if (aProgress.IsCancel)
                        return false;
                    aProgress.SetProgress(0, 0, row.Length);
                    ++porgressCount;
                    if (porgressCount % 333 == 0)
                    {
                        aProgress.SetProgress(porgressCount, 0, row.Length);
                        aProgress.SetKeyValue("");
                    }
                }
                // Rows whose group id converts to 0 are skipped.
                int groupId = MyConvert.ToInt32(a.GetValue(PlanList.GroupId), 0);
                if (groupId == 0)
                    return true;
                string localStatus = a.GetValue(PlanEditor.LocalStatus);
                string PlanId = a.GetValue(PlanEditor.PlanId);
                string oldName = a.GetValue(aEditModel.Column, "");
                int EditorTag = MyConvert.ToInt32(a.GetValue(PlanEditor.EditorTag), 0);
                // Word mode 2 uses GetReplace2, and any other mode uses GetReplace. A null result
                // means nothing to replace: NotExistType.Stop ends the whole scan, and any other
                // setting skips just this row.
                Tuple<String, String> r2 = aEditModel.Word == 2 ? aEditModel.GetReplace2(oldName) : aEditModel.GetReplace(oldName);
                if (r2 == null)
                {
                    if (aEditModel.NotExistType == ENotExistType.Stop)
                    {
                        return false;
                    }
                    return true;
                }
                string newName = r2.Item1;
                // Unchanged or empty new names are skipped and not recorded in the result.
                if (oldName == newName || newName.Length == 0)
                    return true;
                // The result pairs the plan id with the second item of the replacement.
                _Result.Add(new KeyValueItem(PlanId, r2.Item2));

                // The tag grows by 1 when it is currently 1 and by 2 otherwise, applied as an
                // "EditorTag+n" expression.
                if (EditorTag == 1)
                    EditorTag = 1;
                else
                    EditorTag = 2;
                var parentId = a.GetValue(PlanEditor.ParentId, 0L);
                // Ad name edits collect positive parent ids, which are deduplicated and marked
                // with SetRepeat after the batch.
                if (aEditModel.Column == PlanEditor.AdName && parentId > 0)
                    _ParentIDs.Add(parentId);
                Command _UpdateCommand = PlanEditor.Update(aEditModel.Column.As(newName),
                    PlanEditor.LocalStatus.As(MyConvert.ToInt32(localStatus) == 2 ? 2 : 1),
                    PlanEditor.EditorTag.As("EditorTag+" + EditorTag));
                _UpdateCommand.WhereBuilder = PlanEditor.PlanId == PlanId;
                // As in the schedule edit, plans with LocalStatus 2 are updated only where
                // OptStatus is not 2.
                if (localStatus.ToInt32() == 2)
                    _UpdateCommand.WhereBuilder = _UpdateCommand.WhereBuilder & (PlanEditor.OptStatus != 2);
                _UpdateCommands.Add(_UpdateCommand);
                #endregion
                return true;
            }, 10000, true);
            // Name replacement is queued under the secondary command tag, while every other method
            // in this class uses the primary tag.
            BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, CommandTagSecondary, porgressCount);
            // SetRepeat runs whenever parents were collected; no cancellation check stands before
            // it.
            if (_ParentIDs.Count > 0)
            {
                _ParentIDs = _ParentIDs.Distinct().ToList();
                BPlanEditor.SetRepeat(_Index, _ParentIDs);
            }
            return _Result;
        }
        catch (Exception ex)
        {
            AppLogger.Logger.Error("高级替换报错", ex);
            // Failures return null rather than an empty list.
            return null;
        }
    }
}
