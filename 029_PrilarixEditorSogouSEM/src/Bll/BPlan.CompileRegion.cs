using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using QuaveNor.SEM.Model;
using Plan = Prilarix.Data.V3.Sem.PlanEditor;
using PlanEdit = QuaveNor.SEM.Model.PlanEdit;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 计划
    /// </summary>
    public partial class BPlan
    {
        #region 地域定向
        /// <summary>
        /// 批量修改地域
        /// </summary>
        private static void CompileWordToRegion(List<long> accountIds, RegionEditModel _EditModel, Progress aProgress)
        {
            BTag.Start(aProgress);
            var _Index = DBHelper.Start(accountIds);
            List<Command> commands = new List<Command>();
            //二级地域的code
            List<int> _SecondRegionCode = MySDK.GetSecondRegion();

            int i = 0;
            List<long> planIds = new List<long>();
            var _RegionTargetValue = "";
            if (!string.IsNullOrEmpty(_EditModel.RegionTarget))
            {
                if (_EditModel.RegionTarget is IEnumerable<int> && !(_EditModel.RegionTarget as IEnumerable<int>).Any())
                {
                    _RegionTargetValue = "无";
                }
                else
                {
                    List<int> vaal = MyJson.Deserialize<List<int>>(MyJson.SerializeObject(_EditModel.RegionTarget, ""));
                    if (_EditModel.isM)
                    {

                        if (_EditModel.same_regions == null)
                        {
                            vaal.Clear();
                        }
                        else
                        {
                            vaal.RemoveAll(a => _EditModel.same_regions.Contains(a));
                            vaal.AddRange(_EditModel.regions);
                        }
                    }
                    _RegionTargetValue = MyJson.SerializeObject(vaal.Distinct(), "");
                }
            }
            Prilarix.Data.V3.Column aColumn = Plan.RegionTarget;
            var AccountRegionsJson = "";
            if (_EditModel.rtype == 0)
            {
                var ac = QuaveNor.AccountManager.GetAccount(EPlatform.Sem, accountIds[0]);
                if (ac != null && ac.Editor != null && ac.Editor.Region != null)
                {
                    var ls = ac.Editor.Region.Select(a => a.Code).Distinct().ToList();

                    if (ls != null)
                    {
                        AccountRegionsJson = MyJson.SerializeObject(ls, "");
                        FileLogger.WriteLine(AccountRegionsJson);
                    }
                }


            }

            Dictionary<Prilarix.Data.V3.Column, object> _Dic = new Dictionary<Prilarix.Data.V3.Column, object>();
            BTag.ReadDatas(Plan.Table.Select(Plan.PlanId, Plan.RegionTarget, Plan.LocalStatus, Plan.Tag, Plan.RepeatTag, Plan.RegionType, Plan.RegionPriceFactor), accountIds, item =>
            {
                if (!BTag.Report(aProgress, ReportTotal, ref i)) return false;
                var _Command = Plan.Table.Update();

                string RegionTarget
                = (string)item[Plan.RegionTarget];
                int rt = (int)item[Plan.RegionType];
                if (rt == _EditModel.rtype && rt != 2) return true;
                if (rt == 1) RegionTarget = "全国";
                if (_RegionTargetValue.Equals(RegionTarget)) return true;

                //将修改地域的结果进行以下操作，变为list<int>
                //1.去除重复项
                //2.根据id查询是否是大地域
                //3.去除所有二级地域（保留省市）
                //4.提取全部地址code并返回
                var regionTarget = _RegionTargetValue;
               
                //追加地域
                if (!string.IsNullOrEmpty(RegionTarget) && !_EditModel.replace)
                {
                    List<int> ll = new List<int>();
                    if (RegionTarget != "无")
                        ll = MyJson.Deserialize<List<int>>(RegionTarget);
                    var bl = _EditModel.regions.ToList();//原有
                    ll.AddRange(bl);
                    if (_EditModel.isM && _EditModel.same_regions != null)
                    {
                        ll.RemoveAll(a => _EditModel.same_regions.Contains(a));
                        ll.AddRange(bl);
                    }
                    ll = ll.Distinct().ToList();
                    Dictionary<int, List<int>> dtl = new Dictionary<int, List<int>>();
                    foreach (var item1 in ll)//list
                    {
                        var it = QuaveNor.RegionManager.GetMediaRegion(EPlatform.Sem, item1);
                        if (it != null)
                        {
                            if (it.Level == 0)
                            {
                                dtl[it.Code] = null;
                            }
                            if (it.Level == 1)
                            {
                                if (it.Parent != null)
                                {

                                    if (!dtl.ContainsKey(it.Parent.Code))
                                        dtl[it.Parent.Code] = new List<int>();
                                    if (dtl[it.Parent.Code] != null)
                                        dtl[it.Parent.Code].Add(it.Code);
                                }
                            }
                        }
                    }
                    var ll2 = new List<int>();
                    foreach (var item1 in dtl.Keys)//key 0级地域
                    {
                        if (dtl[item1] == null)
                        {
                            ll2.Add(item1);
                        }
                        else
                        {
                            ll2.AddRange(dtl[item1]);
                        }
                    }
                    regionTarget = MyJson.SerializeObject(ll2, "");


                }
                if (_EditModel.rtype == 0)
                {
                    regionTarget = AccountRegionsJson;
                }
                //写入修改后的值
                _Dic[Plan.RegionTarget] = regionTarget;
                var _ValidResult = PlanValid.ValidColumn(Plan.RegionTarget, regionTarget);
                var planStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Plan.LocalStatus]);
                var _Status = ValidCommon.GetLocalStatus(_ValidResult, planStatus, aColumn.Name);
                _Command.Parameters = new Parameters[] { BuildParameters(_Dic, (int)item[Plan.Tag], _Status) };
                _Command.WhereBuilder = Plan.PlanId == (string)item["planid"];
                commands.Add(_Command);

                if (IsNew(_Index, item))
                {
                    commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BTag.GetParameter((long)item["planid"], 0, 0, ETagType.Update, ELocalMateriayType.Plan, _Status, (string)item["accountrepeattag"])));
                    planIds.Add((long)item["planid"]);
                }
                else
                {
                    commands.Add(BTag.UpdateTagCommand((long)item["planid"], ELocalMateriayType.Plan, (int)item["tag"], _Status, (long)item["accountrepeattag"]));
                }

                if (BTag.ExequteCommand(commands, _Index))
                {
                    planIds = planIds.Distinct().ToList();
                }
                return true;
            });

        }

        public static bool CompileWordToRegionEach(List<long> planIds, RegionEditModel _EditModel, Progress aProgress)
        {
            List<int> _SecondRegionCode = MySDK.GetSecondRegion();
            BTag.Start(aProgress);
            var _Index = DBHelper.Start(planIds);
            Progress progress = new Progress();
            int i = 0;
            progress.Run(() =>
            {
                List<Command> commands = new List<Command>();
                var _RegionTargetValue = "";
                if (!string.IsNullOrEmpty(_EditModel.RegionTarget))
                {
                    if (_EditModel.RegionTarget is IEnumerable<int> && !(_EditModel.RegionTarget as IEnumerable<int>).Any())
                    {
                        _RegionTargetValue = "无";
                    }
                    else
                    {
                        List<int> vaal = MyJson.Deserialize<List<int>>(MyJson.SerializeObject(_EditModel.RegionTarget, ""));
                        if (_EditModel.isM)
                        {

                            if (_EditModel.same_regions == null)
                            {
                                 vaal.Clear();
                            }
                            else
                            {
                                vaal.RemoveAll(a => _EditModel.same_regions.Contains(a));
                                vaal.AddRange(_EditModel.regions);
                            }
                        }
                        _RegionTargetValue = MyJson.SerializeObject(vaal.Distinct(), "");
                    }
                }
                Prilarix.Data.V3.Column aColumn = Plan.RegionTarget;
                var AccountRegionsJson = "";
                if (_EditModel.rtype == 0)
                {
                    var ls = _EditModel.Regions.Data.Select(a => (a.KeyValue as RegionItemV3).代码).Distinct().ToList();
                    if (ls != null)
                        AccountRegionsJson = MyJson.SerializeObject(ls, "");
                }

                Dictionary<Prilarix.Data.V3.Column, object> _Dic = new Dictionary<Prilarix.Data.V3.Column, object>();
                BTag.ReadDataIDs(Plan.Table.Select(Plan.PlanId, Plan.RegionTarget, Plan.LocalStatus, Plan.Tag, Plan.RepeatTag, Plan.RegionType, Plan.RegionPriceFactor), planIds.ToStringEach(), item =>
                {
                    if (!BTag.Report(aProgress, ReportTotal, ref i)) return false;
                    var _Command = Plan.Table.Update();

                    string RegionTarget
                    = (string)item[Plan.RegionTarget];
                    int rt = (int)item[Plan.RegionType];
                    if (rt == _EditModel.rtype && rt != 2) return true;
                    if (rt == 1) RegionTarget = "全国";

                    //将修改地域的结果进行以下操作，变为list<int>
                    //1.去除重复项
                    //2.根据id查询是否是大地域
                    //3.去除所有二级地域（保留省市）
                    //4.提取全部地址code并返回
                    var regionTarget = _RegionTargetValue;

                    //追加地域
                    if (!string.IsNullOrEmpty(RegionTarget) && !_EditModel.replace)
                    {
                        List<int> ll = new List<int>();
                        if (RegionTarget != "无")
                            ll = MyJson.Deserialize<List<int>>(RegionTarget);
                        var bl = _EditModel.regions.ToList();//原有
                        ll.AddRange(bl);
                        if (_EditModel.isM)
                        {
                            ll.RemoveAll(a => _EditModel.same_regions.Contains(a));
                            ll.AddRange(bl);
                        }
                        ll = ll.Distinct().ToList();
                        Dictionary<int, List<int>> dtl = new Dictionary<int, List<int>>();
                        foreach (var item1 in ll)//list
                        {
                            var it = QuaveNor.RegionManager.GetMediaRegion(EPlatform.Sem, item1);
                            if (it != null)
                            {
                                if (it.Level == 0)
                                {
                                    dtl[it.Code] = null;
                                }
                                if(it.Level == 1)
                                {
                                    if (it.Parent != null)
                                    {

                                        if (!dtl.ContainsKey(it.Parent.Code))
                                            dtl[it.Parent.Code] = new List<int>();
                                        if (dtl[it.Parent.Code] != null)
                                            dtl[it.Parent.Code].Add(it.Code);
                                    }
                                }
                            }
                        }
                        var ll2 = new List<int>();
                        foreach (var item1 in dtl.Keys)//key 0级地域
                        {
                            if (dtl[item1] == null)
                            {
                                ll2.Add(item1);
                            }
                            else
                            {
                                ll2.AddRange(dtl[item1]);
                            }
                        }
                        regionTarget = MyJson.SerializeObject(ll2, "");


                    }
                    if (_EditModel.rtype == 0)
                    {
                        regionTarget = AccountRegionsJson;
                    }
                    //写入修改后的值
                    _Dic[Plan.RegionTarget] = regionTarget;
                    var _ValidResult = PlanValid.ValidColumn(Plan.RegionTarget, regionTarget);
                    var planStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Plan.LocalStatus]);
                    var _Status = ValidCommon.GetLocalStatus(_ValidResult, planStatus, aColumn.Name);
                    _Command.Parameters = new Parameters[] { BuildParameters(_Dic, (int)item[Plan.Tag], _Status) };
                    _Command.WhereBuilder = Plan.PlanId == (string)item["planid"];
                    commands.Add(_Command);

                    if (IsNew(_Index, item))
                    {
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BTag.GetParameter((long)item["planid"], 0, 0, ETagType.Update, ELocalMateriayType.Plan, _Status, (string)item["accountrepeattag"])));
                    }
                    else
                    {
                        commands.Add(BTag.UpdateTagCommand((long)item["planid"], ELocalMateriayType.Plan, (int)item["tag"], _Status, (long)item["accountrepeattag"]));
                    }

                    BTag.ExequteCommand(commands, _Index);
                    return true;
                });
            });
            return true;
        }
        #endregion

        #region 排除关键词

        public static bool CompileNegativeWordsPlan(long accountId, MNegativeWords _Model, Progress aProgress)
        {


            BTag.Start(aProgress);
            var _Index = DBHelper.Start(accountId);
            List<PlanEdit> planEdit = new List<PlanEdit>();
            Progress progress = new Progress();
            int i = 0;
            List<long> newplanid = new List<long>();
            progress.Run(() =>
            {
                List<Command> commands = new List<Command>();

                BTag.ReadDatas(Plan.Table.Select(Plan.PlanId, Plan.LocalStatus, Plan.ExactNegativeWords, Plan.NegativeWords, Plan.NegativeWordsCount, Plan.ExactNegativeWordsCount, Plan.Tag, Plan.RepeatTag), accountId, item =>
                {
                    if (!BTag.Report(aProgress, ReportTotal, ref i)) return false;
                    var e = GetNegativeWordsEdit(accountId, (long)item[Plan.PlanId], _Model);
                    if (e == null) return true;
                    planEdit.Add(e);
                    var f1 = MyJson.SerializeObject(e.NegativeWords, "");
                    var f2 = MyJson.SerializeObject(e.ExactNegativeWords, "");
                    var _ValidResult = PlanValid.ValidColumn(Prilarix.Data.V3.Sem.PlanEditor.NegativeWords, f1, f2, accountId);
                    var status = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Plan.LocalStatus]);
                    status = ValidCommon.GetLocalStatusModel(_ValidResult, status, Prilarix.Data.V3.Sem.PlanEditor.NegativeWords.Name);
                    var _Status = ValidCommon.GetLocalStatus(_ValidResult, status, Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords.Name);
                    var dic = new Dictionary<Prilarix.Data.V3.Column, object>()
                    {
                        {Prilarix.Data.V3.Sem.PlanEditor.NegativeWords, f1 },
                        { Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords,f2},
                        { Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount,e.NegativeWords.Length },
                        { Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount,e.ExactNegativeWords.Length }
                    };
                    var se = PlanEditor.Table.Update(BuildParameters(dic, (int)item[Plan.Tag], _Status)?.Items);
                    se.WhereBuilder = Plan.PlanId == (string)item[Plan.PlanId];
                    commands.Add(se);

                    var isnew = IsNew(_Index, item);
                    var tag = (int)item["tag"];
                    if (isnew)
                    {
                        tag = 2;
                        newplanid.Add((long)item["planid"]);
                    }
                    commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BTag.GetParameter((long)item["planid"], 0, 0, (ETagType)tag, ELocalMateriayType.Plan, _Status, (string)item["accountrepeattag"])));
                    if (BTag.ExequteCommand(commands, _Index))
                    {
                        newplanid = newplanid.Distinct().ToList();
                    }
                    return true;
                });
            });
            return true;
        }
        #endregion

        #region 设置点击替换按钮
        public static bool CompleAcknowledgement(List<long> accountIds, MAcknowledgement _Model, Database db, Progress aProgress)
        {
            List<int> siteIds = accountIds.ToListInt();
            BTag.Start(aProgress);
            var _Index = DBHelper.Start(accountIds);
            Progress progress = new Progress();
            int i = 0;
            List<long> csiteids = new List<long>();
            progress.Run(() =>
            {
                List<Command> commands = new List<Command>();
                //二级地域的code
                List<int> _SecondRegionCode = MySDK.GetSecondRegion();

                BTag.ReadDatas(Plan.Table.Select(Plan.PlanId, Plan.TemplateId, Plan.Acknowledgement, Plan.WireMord, Plan.LocalStatus, Plan.Tag, Plan.RepeatTag), accountIds, item =>
                {
                    if (!BTag.Report(aProgress, ReportTotal, ref i)) return false;
                    var _Command = Plan.Table.Update();

                    int e;

                    if (!_Model.WireMord.CheckData((int)item[Plan.WireMord], out e)) return true;


                    Dictionary<Column, object> dc = new Dictionary<Column, object>();
                    dc[Plan.WireMord] = _Model.WireMord;
                    string spid = _EstimatePly.GetPlanId(item[Plan.PlanId]);
                    if (!string.IsNullOrEmpty(spid))
                    {
                        dc[Plan.SourcePlanId] = spid;
                    }
                    dc[Plan.Acknowledgement] = _Model.Acknowledgement;

                    var _ValidResult = PlanValid.ValidColumn(Plan.Acknowledgement, _Model.Acknowledgement);
                    var planStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Plan.LocalStatus]);
                    var _Status = ValidCommon.GetLocalStatus(_ValidResult, planStatus, Plan.Acknowledgement.Name);
                    _Command.Parameters = BuildParameters(dc, (int)item[Plan.Tag], _Status)?.Parameters;

                    _Command.WhereBuilder = Plan.PlanId == (string)item["planid"];
                    commands.Add(_Command);
                    if (IsNew(_Index, item))
                    {
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BTag.GetParameter((long)item["planid"], 0, 0, ETagType.Update, Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan, _Status, (string)item["accountrepeattag"])));
                        csiteids.Add((long)item["accountid"]);

                    }
                    else
                    {
                        commands.Add(BTag.UpdateTagCommand((long)item["planid"], Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan, (int)item["tag"], _Status, (long)item["accountrepeattag"]));
                    }
                    if (BTag.ExequteCommand(commands, _Index))
                    {
                        csiteids = csiteids.Distinct().ToList();
                    }
                    return true;
                });
            });
            return true;

        }

        #endregion

        #region 动态替换开关
        public static bool CompleWireMordSwitch(List<long> accountIds, Database db, bool aIsOpen, string aText, Progress aProgress)
        {
            List<int> siteIds = accountIds.ToListInt();
            BTag.Start(aProgress);
            var _Index = DBHelper.Start(accountIds);
            Progress progress = new Progress();
            int i = 0;
            List<long> csiteids = new List<long>();
            progress.Run(() =>
            {
                List<Command> commands = new List<Command>();
                //二级地域的code
                List<int> _SecondRegionCode = MySDK.GetSecondRegion();

                BTag.ReadDatas(Plan.Table.Select(Plan.PlanId, Plan.WireMordSwitch, Plan.LocalStatus, Plan.Tag, Plan.RepeatTag), accountIds, item =>
                {
                    if (!BTag.Report(aProgress, ReportTotal, ref i)) return false;
                    var _Command = Plan.Table.Update();
                    Dictionary<Column, object> dc = new Dictionary<Column, object>();
                    dc[Plan.SourcePlanId] = $"{{\"{(string)item["planid"]}\":{aText}}}";
                    dc[Plan.WireMordSwitch] = aIsOpen ? 1 : 0;

                    var _ValidResult = PlanValid.ValidColumn(Plan.WireMordSwitch, dc[Plan.WireMordSwitch]);

                    var planStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Plan.LocalStatus]);
                    var _Status = ValidCommon.GetLocalStatus(_ValidResult, planStatus, Plan.WireMordSwitch.Name);
                    _Command.Parameters = BuildParameters(dc, (int)item[Plan.Tag], _Status)?.Parameters;

                    _Command.WhereBuilder = Plan.PlanId == (string)item["planid"];
                    commands.Add(_Command);
                    if (IsNew(_Index, item))
                    {
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BTag.GetParameter((long)item["planid"], 0, 0, ETagType.Update, ELocalMateriayType.Plan, _Status, (string)item["accountrepeattag"])));
                        csiteids.Add((long)item["accountid"]);

                    }
                    else
                    {
                        commands.Add(BTag.UpdateTagCommand((long)item["planid"], ELocalMateriayType.Plan, (int)item["tag"], _Status, (long)item["accountrepeattag"]));
                    }
                    if (BTag.ExequteCommand(commands, _Index))
                    {
                        csiteids = csiteids.Distinct().ToList();
                    }
                    return true;
                });
            });
            return true;
        }

        #endregion

        public static bool Qil(List<long> accountIds, CopyModelV3 model, bool isreplace, Progress aProgress)
        {
            if (model == null)
            {
                return false;
            }
            HashSet<long> csiteids = new HashSet<long>();
            BTag.Start(aProgress);
            var _Index = DBHelper.Start(accountIds);
            Progress progress = new Progress();


            int i = 0, j;
            List<long> planIds = new List<long>();
            BTag.ReadDatas(PlanList.Table.Select(Tag.ID.From(1)[PlanList.PlanId], PlanList.PlanId), Tag.Source.From(1).Origin.From(1).AccountId.In(accountIds), item =>
            {
                i++;
                planIds.Add((long)item[PlanList.PlanId]);
                return true;
            });
            j = i;
            FileLogger.WriteLine(string.Concat("账户", accountIds[0] + "", "开始拷贝"));
            progress.Run(() =>
            {
                BTag.ReadDatas(Plan.Table.Select(Plan.PlanId, Plan.LocalStatus, Plan.Tag, Plan.RepeatTag), accountIds, item =>
                {
                    if (!BTag.Report(aProgress, j + ReportTotal * 2, ref i)) return false;
                    List<Command> commands = new List<Command>();
                    var _Command = Plan.Table.Update();

                    Dictionary<Column, object> _Dic = GetEditDic(new EditModelBase_CS()
                    {
                        ReferPlan = Prilarix.Common.MyConvert.ToLong((object)item["planid"], 0L),
                        isreplace = isreplace,
                    }, model, false);
                    if (_Dic == null) return true;
                    //写入修改后的值;

                    Prilarix.Data.V3.PlanStatus _Status = ValidPlan(_Dic);
                    _Command.Parameters = BuildParameters(_Dic, (int)item[Plan.Tag], _Status.LocalStatus)?.Parameters;

                    _Command.WhereBuilder = Plan.PlanId == (long)item["planid"];
                    commands.Add(_Command);
                    if (planIds.Contains((long)item["planid"]))
                    {
                        commands.Add(Prilarix.Data.V3.Sem.PlanEditor.UpdateDepenAd((long)item[Prilarix.Data.V3.Sem.PlanEditor.AccountId], (long)item[Plan.PlanId]));
                    }
                    if (IsNew(_Index, item))
                    {
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BTag.GetParameter((long)item["planid"], 0, 0, ETagType.Update, ELocalMateriayType.Plan, _Status.LocalStatus, (string)item["accountrepeattag"])));
                        csiteids.Add((long)item["accountid"]);
                    }
                    else
                    {
                        commands.Add(BTag.UpdateTagCommand((long)item["planid"], ELocalMateriayType.Plan, (int)item["tag"], _Status.LocalStatus, (long)item["accountrepeattag"]));
                    }
                    _Status.ToCommand(commands, (long)item["planid"], ELocalMateriayType.Plan);
#if DEBUG
                    try
                    {
                        if ((long)item["accountid"] != 4470233 && (long)item["accountid"] != 4470232)
                            FileLogger.WriteLine(item["planid"] + "" + (commands.Count >= 0 ? commands[0].GetSqlString() : ""));
                    }
                    catch
                    {

                    }
#endif
                    BTag.ExequteCommand(commands, _Index, 10000);
                    return true;
                });
            });
            return true;
        }


        #region 地域定向（按价格调整）
        public static bool CompileRegionPrice(List<long> accountIds, RegionEditPriceModel _EditModel, Progress aProgress)
        {
            BTag.Start(aProgress);
            var _Index = DBHelper.Start(accountIds);
            List<Command> commands = new List<Command>();
            //二级地域的code
            List<int> _SecondRegionCode = MySDK.GetSecondRegion();

            int i = 0;
            List<long> planIds = new List<long>();
            HashSet<long> csiteids = new HashSet<long>();
            BTag.ReadDatas(Plan.Table.Select(Plan.PlanId, Plan.LocalStatus, Plan.Tag, Plan.RepeatTag, Plan.RegionTarget, Plan.RegionPriceFactor), accountIds, item =>
            {
                if (!BTag.Report(aProgress, ReportTotal, ref i)) return false;

                var _Command = Plan.Table.Update();


                var regionTarget = (string)item[Plan.RegionTarget];
                if (string.IsNullOrEmpty(regionTarget) || regionTarget.Equals("全国"))
                {
                    //未选定地域
                    return true;
                }

                try
                {
                    var dataList = MyJson.Deserialize<List<int>>(regionTarget);
                    var _datalist2 = new List<int>();
                    foreach (var item1 in dataList)
                    {
                        var cpurc = MySDK.GetCpu(item1);
                        _datalist2.AddRange(cpurc);
                    }
                    dataList = _datalist2.Distinct().ToList();

                    var _dataset = new HashSet<int>(dataList);
                    if (_EditModel.same_regions_Price == null)
                        _dataset.Clear();
                    else
                    _dataset.ExceptWith(_EditModel.same_regions_Price.ToList().Except(_EditModel.same_regions.ToList()));
                    //重置结果
                    var _Total = new List<RegionPriceModel>();
                    foreach (int _RegionCode in _dataset)
                    {
                        if (MySDK.IsSecond(_RegionCode)) continue;
                        if (GetRegions(_RegionCode, out var val) == null) continue;
                        if (_EditModel.isM)
                        {
                            if (val.CPM == _EditModel.CPM) return true;
                        }
                        _Total.Add(val);
                    }
                    if (_Total.Count == 0) return true;
                    string _RegionValue = MyJson.SerializeObject(_Total, "");
                    Dictionary<Column, object> _Dic = new Dictionary<Column, object>();
                    _Dic[Plan.RegionPriceFactor] = _RegionValue;
                    var _ValidResult = PlanValid.ValidColumn(Plan.RegionPriceFactor, _RegionValue);

                    var planStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Plan.LocalStatus]);
                    var _Status = ValidCommon.GetLocalStatus(_ValidResult, planStatus, Plan.RegionPriceFactor.Name);
                    _Command.Parameters = BuildParameters(_Dic, (int)item[Plan.Tag], _Status)?.Parameters;
                    _Command.WhereBuilder = Plan.PlanId == (long)item["planid"];

                    commands.Add(_Command);
                    if (planIds.Contains((long)item["planid"]))
                    {
                        commands.Add(Prilarix.Data.V3.Sem.PlanEditor.UpdateDepenAd((long)item[Prilarix.Data.V3.Sem.PlanEditor.AccountId], (long)item[Plan.PlanId]));
                    }
                    if (IsNew(_Index, item))
                    {
                        commands.Add(Prilarix.Data.V3.Sem.Tag.Table.Insert(BTag.GetParameter((long)item["planid"], 0, 0, ETagType.Update, Prilarix.Editor.SogouSEM.Model.ELocalMateriayType.Plan, _Status, (string)item["accountrepeattag"])));
                        csiteids.Add((long)item["accountid"]);

                    }
                    else
                    {
                        commands.Add(BTag.UpdateTagCommand((long)item["planid"], ELocalMateriayType.Plan, (int)item["tag"], _Status, (long)item["accountrepeattag"]));
                    }
                    BTag.ExequteCommand(commands, _Index, 10000);
                    return true;

                }
                catch (Exception r)
                {
                    FileLogger.WriteLine(r.Message + r.StackTrace);
                }
                return false;

            });
            return true;
        }
        /// <summary>
        /// 查询地域出价
        /// </summary>
        /// <param name="regionPrice">地域code</param>
        /// <param name="val">地域出价</param>
        /// <returns></returns>
        private static RegionPriceModel GetRegions(int regionPrice, out RegionPriceModel val)
        {
            val = null;
            var code = regionPrice;
            var m = QuaveNor.RegionManager.GetMediaRegion(EPlatform.Sem, code);
            if (m == null)
            {
                return null;
            }
            val = new RegionPriceModel()
            {
                code = m.Code,//地域code
                CPM = m.FirstAdjustCPM == -1 ? 0 : m.FirstAdjustCPM,
            };
            return val;
        }
        #endregion
    }
}
