using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Login.V4;
using QuaveNor.Model;
using QuaveNor.SEM.Model;
using QuaveNor;
using EPlatform = QuaveNor.EPlatform;


// Moved word for word from UploadManager_new_.cs (the plan rows the upload reads); its upload() stays there.
namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// Builds change records for the SearchSetting and Delete paths. Only fields whose edited
        /// value differs from the joined "...Old" column are filled; unchanged fields stay at their
        /// defaults, so the upload leaves them alone. Any exception is logged and null is returned
        /// instead of a partial array.
        /// </summary>
        private PlanEdit[] GetPlan(List<long> planIds, ETagType tag)
        {
            try
            {
                Command cmd = Sem.PlanEditor.Select(_planEditColumns);
                cmd.InnerJoin(Sem.Plan, new ColumnPair(Sem.Plan.PlanId, Sem.PlanEditor.PlanId));
                cmd.WhereBuilder = Sem.PlanEditor.PlanId == planIds.ToArray();
                cmd.GetSqlText(_uploadDb);
                var reader = cmd.ExecuteDataReader(_uploadDb);
                List<PlanEdit> planSetterModeList = new List<PlanEdit>();
                foreach (var planSetterMode in reader.Read())
                {
                    PlanEdit planSetter = new PlanEdit();
                    //固定值
                    planSetter.PlatId = 0;
                    planSetter.PlanId = planSetterMode[Sem.PlanEditor.PlanId];
                    planSetter.PlanName = planSetterMode[Sem.PlanEditor.PlanName];

                    //合并推广的预算-1查询为null
                    if ((string)planSetterMode[Sem.PlanEditor.Budget] != new Value(null) &&
                        ((string)planSetterMode[Sem.PlanEditor.Budget]).ToDouble(0) !=
                        ((string)planSetterMode["BudgetOld"]).ToDouble(0))
                    {
                        planSetter.Budget = GetBudget(planSetterMode[Sem.PlanEditor.Budget], tag);
                    }
                    //精确否定词
                    if (planSetterMode[Sem.PlanEditor.ExactNegativeWords].ToString() != null && planSetterMode["ExactNegativeWordsOld"].ToString() != null &&
                        planSetterMode[Sem.PlanEditor.ExactNegativeWords].ToString() != planSetterMode["ExactNegativeWordsOld"].ToString())
                    {
                        // An empty string or "[]" becomes an empty array rather than null, so a
                        // cleared word list is still sent and clears the list on the platform.
                        if (string.IsNullOrEmpty(planSetterMode[Sem.PlanEditor.ExactNegativeWords].ToString()) || planSetterMode[Sem.PlanEditor.ExactNegativeWords].ToString() == "[]")
                        {
                            planSetter.ExactNegativeWords = new string[0];
                        }
                        else
                        {
                            planSetter.ExactNegativeWords = MyJson.Deserialize<string[]>(planSetterMode[Sem.PlanEditor.ExactNegativeWords]);
                        }
                    }
                    //排除IP
                    if (MyJson.Deserialize<string[]>(planSetterMode[Sem.PlanEditor.ExcludeIp]) != null && !planSetterMode[Sem.PlanEditor.ExcludeIp].ToString().Equals(planSetterMode["ExcludeIpOld"].ToString()))
                    {
                        planSetter.ExcludeIp = MyJson.Deserialize<string[]>(planSetterMode[Sem.PlanEditor.ExcludeIp]);
                    }
                    //广泛否定词
                    if (planSetterMode[Sem.PlanEditor.NegativeWords].ToString() != null && planSetterMode["NegativeWordsOld"].ToString() != null &&
                        (planSetterMode[Sem.PlanEditor.NegativeWords].ToString() != planSetterMode["NegativeWordsOld"].ToString()))
                    {
                        if (string.IsNullOrEmpty(planSetterMode[Sem.PlanEditor.NegativeWords].ToString()) || planSetterMode[Sem.PlanEditor.NegativeWords].ToString() == "[]")
                        {
                            planSetter.NegativeWords = new string[0];
                        }
                        else
                        {
                            planSetter.NegativeWords = MyJson.Deserialize<string[]>(planSetterMode[Sem.PlanEditor.NegativeWords]);
                        }
                    }


                    //推广计划状态
                    if (GetBool((int)planSetterMode[Sem.PlanEditor.Pause]) != GetBool((int)planSetterMode["PauseOld"]))
                    {
                        planSetter.Pause = GetBool((int)planSetterMode[Sem.PlanEditor.Pause]);
                    }
                    //地域
                    if ((string)planSetterMode[Sem.PlanEditor.RegionType] != new Value(null) && ((string)planSetterMode[Sem.PlanEditor.RegionType]).ToInt(0) != ((string)planSetterMode["RegionTypeOld"]).ToInt(0))
                    {
                        planSetter.RegionType = planSetterMode[Sem.PlanEditor.RegionType];
                    }
                    // A RegionTarget that does not parse as int[] is never sent, even when it
                    // differs from the old value.
                    if (MyJson.Deserialize<int[]>(planSetterMode[Sem.PlanEditor.RegionTarget]) != null && planSetterMode[Sem.PlanEditor.RegionTarget].ToString() !=
                        planSetterMode["RegionTargetOld"].ToString())
                    {
                        planSetter.RegionTarget = MyJson.Deserialize<int[]>(planSetterMode[Sem.PlanEditor.RegionTarget]);
                    }
                    //地域出价系数
                    if (planSetterMode[Sem.PlanEditor.RegionType] != 0 && !string.IsNullOrEmpty(planSetterMode[Sem.PlanEditor.RegionPriceFactor]))
                    {
                        List<RegionPriceFactor> list = new List<RegionPriceFactor>();
                        List<RegionPriceFactor> regions = new List<RegionPriceFactor>();
                        regions = MyJson.Deserialize<List<RegionPriceFactor>>(planSetterMode[Sem.PlanEditor.RegionPriceFactor]);
                        var regionIds = RegionManager.GetAllRegion(EPlatform.Baidu);
                        Dictionary<string, double> regionPriceFactorDic = new Dictionary<string, double>();
                        if (regions != null)
                        {
                            foreach (var region in regions)
                            {
                                int regionCode = RegionManager.GetCode(EPlatform.Baidu, region.regionId); //通过地区编码获取城市地区
                                // Code 35519 is always left out of the uploaded region factors; it
                                // is matched after mapping through RegionManager.GetCode, not
                                // against the raw regionId.
                                if (regionCode == 35519) continue;
                                var targetRegion = regionIds.Find(p => p.Code == regionCode);
                                if (targetRegion == null) continue;
                                // When a child region is seen after its parent, the parent's entry
                                // is dropped so only the more specific region keeps a factor. If
                                // the parent comes after the child, both stay, so the input order
                                // changes the result.
                                if (targetRegion.Parent != null)
                                {
                                    if (regionPriceFactorDic.ContainsKey(targetRegion.Parent.Code.ToString()))
                                    {
                                        regionPriceFactorDic.Remove(targetRegion.Parent.Code.ToString());
                                    }
                                }
                                // A later entry for the same region code overwrites an earlier
                                // one, so duplicates collapse to the last priceFactor read.
                                regionPriceFactorDic[targetRegion.Code.ToString()] = region.priceFactor;
                            }

                            foreach (var item in regionPriceFactorDic)
                            {
                                list.Add(new RegionPriceFactor() { priceFactor = item.Value, regionId = item.Key.ToInt(0) });
                            }

                            planSetter.regionPriceFactor = list.ToArray();
                        }
                    }
                    if (planSetterMode[Sem.PlanEditor.RegionType] != 0 && !string.IsNullOrEmpty(planSetterMode[Sem.PlanEditor.RegionPriceFactor]))
                    {
                        List<RegionPriceFactor> list = new List<RegionPriceFactor>();
                        List<RegionPriceFactor> regions = new List<RegionPriceFactor>();
                        regions = MyJson.Deserialize<List<RegionPriceFactor>>(planSetterMode[Sem.PlanEditor.RegionPriceFactor]);

                        var regionIds = RegionManager.GetAllRegion(EPlatform.Baidu);
                        Dictionary<string, double> regionPriceFactorDic = new Dictionary<string, double>();
                        if (regions != null)
                        {
                            foreach (var region in regions)
                            {
                                int regionCode = RegionManager.GetCode(EPlatform.Baidu, region.regionId); //通过地区编码获取城市地区
                                if (regionCode == 35519) continue;
                                var targetRegion = regionIds.Find(p => p.Code == regionCode);
                                if (targetRegion == null) continue;
                                if (targetRegion.Parent != null)
                                {
                                    if (regionPriceFactorDic.ContainsKey(targetRegion.Parent.Code.ToString()))
                                    {
                                        regionPriceFactorDic.Remove(targetRegion.Parent.Code.ToString());
                                    }

                                }
                                regionPriceFactorDic[targetRegion.Code.ToString()] = region.priceFactor;

                            }
                            foreach (var item in regionPriceFactorDic)
                            {
                                list.Add(new RegionPriceFactor() { priceFactor = item.Value, regionId = item.Key.ToInt(0) });
                            }

                            planSetter.regionPriceFactor = list.ToArray();
                        }
                    }

                    //投放时段
                    if (MyJson.Deserialize<PlanSchedule[]>(planSetterMode[Sem.PlanEditor.Schedule]) != null && !planSetterMode[Sem.PlanEditor.Schedule].ToString().Equals(planSetterMode["ScheduleOld"].ToString()))
                    {
                        planSetter.Schedule = MyJson.Deserialize<PlanSchedule[]>(planSetterMode[Sem.PlanEditor.Schedule]);
                    }
                    //展现优先策略
                    planSetter.ShowProb = planSetterMode[Sem.PlanEditor.ShowProb];

                    planSetterModeList.Add(planSetter);
                }

                return planSetterModeList.ToArray();
            }
            catch (Exception err)
            {
                Log.Default.Error("GetPlan()发生错误！", err);
                return null;
            }
        }

        /// <summary>
        /// Builds full records holding every setting, with no diff against old values. Like
        /// GetPlan, it logs and returns null on any error.
        /// </summary>
        private PlanEdit[] GetPlanUpdated(List<long> planIds,ETagType tag)
        {
            try
            {
                Command cmd = Sem.PlanEditor.Select(_planUpdatedColumns);
                cmd.WhereBuilder = Sem.PlanEditor.PlanId == planIds.ToArray();
                var reader = cmd.ExecuteDataReader(_uploadDb);
                List<PlanEdit> planSetterModeList = new List<PlanEdit>();
                foreach (var planSetterMode in reader.Read())
                {
                    PlanEdit planSetter = new PlanEdit();
                    //固定值
                    planSetter.PlatId = 0;
                    planSetter.PlanId = planSetterMode[Sem.PlanEditor.PlanId];
                    planSetter.PlanName = planSetterMode[Sem.PlanEditor.PlanName];
                    planSetter.Budget = GetBudget(planSetterMode[Sem.PlanEditor.Budget], tag);
                    planSetter.BidPrefer = planSetterMode[Sem.PlanEditor.BidPrefer];
                    //精确否定词
                    if (string.IsNullOrEmpty(planSetterMode[Sem.PlanEditor.ExactNegativeWords].ToString()) || planSetterMode[Sem.PlanEditor.ExactNegativeWords].ToString() == "[]")
                    {
                        planSetter.ExactNegativeWords = new string[0];
                    }
                    else
                    {
                        planSetter.ExactNegativeWords = MyJson.Deserialize<string[]>(planSetterMode[Sem.PlanEditor.ExactNegativeWords]);
                    }

                    //排除IP
                    planSetter.ExcludeIp = MyJson.Deserialize<string[]>(planSetterMode[Sem.PlanEditor.ExcludeIp]);
                    //广泛否定词
                    if (string.IsNullOrEmpty(planSetterMode[Sem.PlanEditor.NegativeWords].ToString()) || planSetterMode[Sem.PlanEditor.NegativeWords].ToString() == "[]")
                    {
                        planSetter.NegativeWords = new string[0];
                    }
                    else
                    {
                        planSetter.NegativeWords = MyJson.Deserialize<string[]>(planSetterMode[Sem.PlanEditor.NegativeWords]);
                    }

                    //推广计划状态
                    planSetter.Pause = GetBool((int)planSetterMode[Sem.PlanEditor.Pause]);
                    // PriceRatio or PcPriceRatio is set, depending on BidPrefer 1 or 2, to 1 when
                    // Device is 0 and to 0 otherwise. With any other BidPrefer value, neither
                    // ratio is set.
                    if ((int)(planSetterMode[Sem.PlanEditor.BidPrefer]) == 1)
                    {
                        planSetter.PriceRatio = planSetterMode[Sem.PlanEditor.Device] == 0 ? 1 : 0;
                    }
                    if ((int)planSetterMode[Sem.PlanEditor.BidPrefer] == 2)
                    {
                        planSetter.PcPriceRatio = planSetterMode[Sem.PlanEditor.Device] == 0 ? 1 : 0;
                    }

                    //地域
                    planSetter.RegionType = planSetterMode[Sem.PlanEditor.RegionType];
                    // RegionType 1 always sends the fixed target list [2000] and ignores the
                    // stored RegionTarget.
                    if (planSetter.RegionType == 1)
                    {
                        planSetter.RegionTarget = MyJson.Deserialize<int[]>("[2000]");
                    }
                    else
                    {
                        planSetter.RegionTarget = MyJson.Deserialize<int[]>(planSetterMode[Sem.PlanEditor.RegionTarget]);
                    }

                    if (!string.IsNullOrEmpty(planSetterMode[Sem.PlanEditor.RegionPriceFactor]))
                    {
                        List<RegionPriceFactor> list = new List<RegionPriceFactor>();
                        List<RegionPriceFactor> regions = new List<RegionPriceFactor>();
                        // The empty-list fallback means the loop never sees null. Unlike GetPlan,
                        // this path does no parent pruning and does not skip any region code.
                        regions = MyJson.Deserialize<List<RegionPriceFactor>>(planSetterMode[Sem.PlanEditor.RegionPriceFactor], new List<RegionPriceFactor>());
                        foreach (var item in regions)
                        {
                            list.Add(new RegionPriceFactor() { priceFactor = item.priceFactor, regionId = RegionManager.GetCode(EPlatform.Baidu, item.regionId) });
                        }

                        planSetter.regionPriceFactor = list.ToArray();
                    }


                    //投放时段
                    planSetter.Schedule = MyJson.Deserialize<PlanSchedule[]>(planSetterMode[Sem.PlanEditor.Schedule]);

                    //展现优先策略
                    planSetter.ShowProb = planSetterMode[Sem.PlanEditor.ShowProb];

                    planSetterModeList.Add(planSetter);
                }

                return planSetterModeList.ToArray();
            }
            catch (Exception err)
            {
                Log.Default.Error("GetPlan()发生错误！", err);
                return null;
            }
        }


        private double? GetBudget(DataReaderValue budget, ETagType tag)
        {
            var tempBudget = ((string)budget).ToDouble(0);

            if (tempBudget != -1) return tempBudget;//有固定值return
            if (tag == ETagType.SearchSetting) return null;//没有修改不返回
            return 0;
        }


        /// <summary>
        /// 获取计划列表
        /// </summary>
        /// <param name="planIds"></param>
        /// <returns></returns>
        private Dictionary<long, string> GetPlan(List<long> planIds)
        {
            // Only PlanName is selected but PlanId is also read from each row, so the row reader
            // must supply PlanId on its own. A repeated PlanId keeps the last name.
            var Cmdmain = Sem.PlanList.Select(Sem.PlanList.PlanName);
            Cmdmain.WhereBuilder = Sem.PlanList.PlanId == planIds.ToArray();
            var readerlist = Cmdmain.ExecuteDataReader(_uploadDb);
            Dictionary<long, string> returnlist = new Dictionary<long, string>();
            foreach (var item in readerlist.Read())
            {
                returnlist[item[Sem.PlanList.PlanId]] = item[Sem.PlanList.PlanName];
            }
            return returnlist;
        }
    }
}
