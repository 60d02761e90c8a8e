/*
 * Signs in to the remote advertising API, caches the login result as a token file, and downloads
 * plan configuration and per-plan report data for an advertiser. HcLogin posts the client
 * credentials and writes the returned login data to the token file. The date-range GetPlanReport
 * walks the range one day at a time, calling the string overload once per day and stamping each
 * returned row with that day. The string overload asks the API for a report, writes the decoded
 * result to a temporary CSV file, maps header labels to column positions, and merges rows that
 * share a plan id. Every call logs API errors and returns null instead of throwing; HcLogin also
 * catches exceptions, but the other calls let them propagate.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using r62N4tbJAfOYur7v9ADZFC7oGY8HtYA8ptR;
using QuaveNor.Model;
using Newtonsoft.Json;
using QuaveNor.Common;
using System.Runtime.CompilerServices;

namespace QuaveNor.Lanmenia
{
    public partial class Download: BasicApiHuichuan, mPenuPjFwZKxRviXTfg.wkGNQFjYAoQUmYX6cok
    {
        string directory;
        /// <summary>
        /// A file named "token" inside the directory given to the constructor; each successful
        /// HcLogin overwrites it with the serialized login data.
        /// </summary>
        string tokenPath;
        public Download(string token, string tokenDirectory) : base(token)
        {
            directory = tokenDirectory;
            tokenPath = Path.Combine(tokenDirectory, "token");;
        }

        /// <summary>
        /// Returns the login data when the API answers with code 0, and null on any other code, on
        /// an unparseable reply or on any exception, which is caught and logged.
        /// </summary>
        public HcLogin HcLogin(LoginRequest request)
        {
            HcLogin result = null;
            try
            {
                var url = "https://api.e.qq.com/open/login/auth";
                var par = new Parameter("app_id", request.AppId);
                par.Add("client_secret", request.ClientSecret);
                par.Add("client_ip", request.ClientIp);
                par.Add("client_mac", request.ClientMac);
                var jsonStr = this.HttpPost(url, par);
                var jsonResult = JsonConvert.DeserializeObject<BasicResult<HcLogin>>(jsonStr);
                // A null deserialization result (for example an empty body) and a non-zero code
                // are treated alike: the raw reply is logged and null is returned.
                if (jsonResult != null && jsonResult.code == 0)
                {
                    result = jsonResult.data;
                    // result is set before this write, so if writing the token file throws (for
                    // example because the directory is missing), the exception is logged but the
                    // login data is still returned.
                    File.WriteAllText(tokenPath, JsonConvert.SerializeObject(result));
                }
                else
                {
                    Log.LogRecord.loger.Error(jsonStr);
                }
            }
            catch (Exception ex)
            {
                Log.LogRecord.loger.Error(ex.Message, ex);
            }
            return result;
        }
        /// <summary>
        /// Fetches one report per calendar day from begin to end and concatenates them. Days whose
        /// fetch returns null are skipped, so a failed day leaves a gap instead of stopping the
        /// run.
        /// </summary>
        public List<PlanHcReport> GetPlanReport(string advertiser_id, DateTime begin, DateTime end,PlanHcReportIndex index)
        {
            List<PlanHcReport> datas = new List<PlanHcReport>();
            DateTime date = begin;
            // The comparison includes the time of day. With begin on day 1 at 10:00 and end on day
            // 3 at 09:00, the loop fetches day 1 and day 2 but stops before day 3, because day 3
            // at 10:00 is later than end.
            while (date <= end)
            {
                var d1 = date.ToString("yyyy-MM-dd");
                var tdatas = GetPlanReport(advertiser_id, d1, d1, index);
                if (tdatas != null)
                {
                    // Overwrites the date that the per-day call set on each row, so rows carry the
                    // day they were fetched for.
                    tdatas.ForEach(p => p.Date = date.Date);
                    datas.AddRange(tdatas);
                }
                date = date.AddDays(1);
            }
            return datas;
        }
        
        /// <summary>
        /// Unlike HcLogin, this has no try/catch, so HTTP or JSON exceptions reach the caller. A
        /// reply with a non-zero code is logged and gives null.
        /// </summary>
        public HcPlanConfig[] GetPlanConfig(string advertiser_id, string page)
        {
            HcPlanConfig[] data = null;
            var url = "https://api.e.qq.com/v1.0/hc/new_job/get_hc_new_job_list";
            var par = new Parameter("account_type", 1);
            par.Add("advertiser_id", advertiser_id);
            var jsonStr = this.HttpGet(url, par);
            var jsonResult = JsonConvert.DeserializeObject<BasicResult<HcPlanConfigPageInfo>>(jsonStr);
            if (jsonResult != null && jsonResult.code == 0)
            {
                // Assumes data is present whenever code is 0; a null data here would throw.
                data = jsonResult.data.list;
            }
            else
            {
                Log.LogRecord.loger.Error(jsonStr);
            }
            return data;
        }
        /// <summary>
        /// Returns one merged row per plan id, or null when the API reply is missing or has a
        /// non-zero code. Passing a null index makes the method build one from the report's header
        /// line; because only the local parameter is reassigned, that index is not handed back to
        /// the caller.
        /// </summary>
        public List<PlanHcReport> GetPlanReport(string advertiser_id, string begin, string end, PlanHcReportIndex index)
        {
            var url = "https://api.e.qq.com/v1.0/hc/new_job/download";
            var par = new Parameter("account_type", 1);
            par.Add("advertiser_id", advertiser_id);
            // The start and end dates are sent together as one JSON-encoded date_range value.
            par.Add("date_range", new { start_date = begin, end_date = end }.ToJson());
            var jsonStr = HttpPost(url, par);
            var jsonResult = JsonConvert.DeserializeObject<BasicResult<HcReportDownload>>(jsonStr);
            if (jsonResult != null && jsonResult.code == 0)
            {
                // The decoded data.url is written to a scratch file of its own for this call and
                // read back as lines.
                var tempFile = Path.GetTempFileName();
                File.WriteAllText(tempFile, Base64Decode(jsonResult.data.url));
                var text = File.ReadAllLines(tempFile);
                // When building the index, only the first line of the file is read as the header.
                // Each recognised label records its column position; unknown labels are ignored,
                // and if a label appears twice the later column wins.
                if (index == null)
                {
                    index = new PlanHcReportIndex();
                    for (var i = 0; i < text.Length; i++)
                    {
                        var line = text[i];
                        var arry = line.ToSplit(",");
                        for (int ii = 0; ii < arry.Length; ii++)
                        {
                            var value = arry[ii];
                            switch (value)
                            {
                                case "日期":index.Date = ii;break;
                                case "账户ID": index.AdvertiserId = ii; break;
                                case "推广计划ID": index.GroupId = ii; break;
                                case "有效插入曝光量": index.RealShows = ii; break;
                                case "日期类型标签": index.DayComparable = ii; break;
                                case "胜利函数名称": index.DoubleReductionType = ii;break;
                                case "有效点击量": index.RealClicks = ii;break;
                                case "总花费": index.Cost = ii; break;
                                case "总点击率":index.ClickRate = ii;break;
                                case "总平均点击价格":index.CpcCost = ii; break;
                                case "公众号关注数":index.cons_1 = ii; break;
                                case "公众号关注成本":index.cons_2 = ii;break;
                                case "商品访问次数":index.cons_3 = ii;break;
                                case "商品访问用户数":index.cons_4 = ii;break;
                                case "商品访问成本":index.cons_5 = ii;break;
                                case "页面访问次数":index.cons_6 = ii;break;
                                case "页面访问用户数": index.cons_7 = ii; break;
                                case "页面访问成本": index.cons_8 = ii; break;
                                case "加入购物车次数": index.cons_9 = ii; break;
                                case "加入购物车用户数": index.cons_10 = ii; break;
                                case "加入购物车成本": index.cons_11 = ii; break;
                                case "留资提交成本": index.cons_12 = ii; break;
                                case "唤端成功成本": index.cons_13 = ii; break;
                                case "唤起行为次数": index.cons_14 = ii; break;
                                case "唤起行为用户数": index.cons_15 = ii; break;
                                case "唤起行为成本": index.cons_16 = ii; break;
                                case "领取优惠券次数": index.cons_17 = ii; break;
                                case "领取优惠券用户数": index.cons_18 = ii; break;
                                case "领取优惠券成本": index.cons_19 = ii; break;
                                case "提交优惠券订单次数": index.cons_20 = ii; break;
                                case "提交优惠券订单用户数": index.cons_21 = ii; break;
                                case "提交优惠券订单成本": index.cons_22 = ii; break;
                                case "预约课程次数": index.cons_23 = ii; break;
                                case "预约课程用户数": index.cons_24 = ii; break;
                                case "预约课程成本": index.cons_25 = ii; break;
                                case "唤端/微信落地页关注数": index.cons_26 = ii; break;
                                case "询单成本": index.cons_27 = ii; break;
                                case "短信回复成本": index.cons_28 = ii; break;
                                case "短信回复量": index.cons_29 = ii; break;
                                case "短信回复率": index.cons_30 = ii; break;
                                case "表单提交成本": index.cons_31 = ii; break;
                                case "表单提交量": index.cons_32 = ii; break;
                                case "表单提交率": index.cons_33 = ii; break;
                                case "电话拨打成功数": index.cons_34 = ii; break;
                                case "电话接通数": index.cons_35 = ii; break;
                                case "电话接通成本": index.cons_36 = ii; break;
                                case "电话拨打成功成本": index.cons_37 = ii; break;
                                case "商品加购次数":index.cons_38 = ii;break;
                                case "商品加购用户数":index.cons_39 = ii;break;
                                case "商品加购成本":index.cons_40 = ii;break;
                                case "商品收藏次数":index.cons_41 = ii;break;
                                case "商品收藏用户数":index.cons_42 = ii;break;
                                case "商品收藏成本": index.cons_43 = ii; break;
                                case "商品下单件数": index.cons_44 = ii; break;
                                case "商品下单用户数": index.cons_45 = ii; break;
                                case "商品下单成本": index.cons_46 = ii; break;
                                case "商品下单转化率": index.cons_47 = ii; break;
                                case "商品支付件数": index.cons_48 = ii; break;
                                case "商品支付用户数": index.cons_49 = ii; break;
                                case "商品支付成本": index.cons_50 = ii; break;
                                case "下单支付转化率": index.cons_51 = ii; break;
                                case "支付成交额": index.cons_52 = ii; break;
                                case "支付ARPU": index.cons_53 = ii; break;
                                case "视频播放有效次数": index.cons_54 = ii; break;
                                case "视频播放成本": index.cons_55 = ii; break;
                                case "请选择星品带货转化目标": index.cons_56 = ii; break;
                                case "带货商品成交额": index.cons_57 = ii; break;
                                case "带货商品售出件数": index.cons_58 = ii; break;
                                case "带货商品售出订单数": index.cons_59 = ii; break;
                                case "带货商品售出量ROI": index.cons_60 = ii; break;
                                case "带货商品成交额ROI": index.cons_61 = ii; break;
                                case "带货商品单笔订单平均支付成本": index.cons_62 = ii; break;
                                case "带货商品累计支付件数": index.cons_63 = ii; break;
                                case "带货商品累计支付订单数": index.cons_64 = ii; break;
                                case "带货商品累计支付金额": index.cons_65 = ii; break;
                                case "线索表单提交量(无去重)": index.cons_66 = ii; break;
                                case "留资转化率(无去重)": index.cons_67 = ii; break;
                                case "留资成本(无去重)": index.cons_68 = ii; break;
                                case "有效通话量(无去重)": index.cons_69 = ii; break;
                                case "有效通话率(无去重)": index.cons_70 = ii; break;
                                case "通话成本(无去重)": index.cons_71 = ii; break;
                                case "系统评估留资量": index.cons_72 = ii; break;
                                case "默认户评估留资量": index.cons_73 = ii; break;
                                default:break;
                            }
                        }
                        // This break ends the scan after the header line, so data rows are never
                        // searched for labels.
                        break;
                    }
                }
                var cnt = text.Length - 1;
                List<PlanHcReport> datas = new List<PlanHcReport>();
                for (var i = 0; i < cnt; i++)
                {
                    var row = i + 1;
                    // Each data line is split on commas and turned into a model row, using the
                    // column positions in index.
                    PlanHcReport plan = new AdapterPlanReportFile(text[row].ToSplit(","), index).ToModel();
                    if (datas == null || datas.Count == 0)
                    {
                        // The first row of a plan is stamped with today's date. Callers going
                        // through the date-range overload later replace this with the requested
                        // day.
                        plan.Date = DateTime.Now.Date;
                        datas.Add(plan);
                    }
                    else
                    {
                        // This is a linear search, so the cost of merging grows with the square of
                        // the number of distinct plans.
                        PlanHcReport dp = datas.FirstOrDefault(d => d.PlanId == plan.PlanId);
                        if (dp == null)
                        {
                            plan.Date = DateTime.Now.Date;
                            datas.Add(plan);
                        }
                        else
                        {
                            // Later rows with an already-seen plan id are folded into the first
                            // row for that plan through its Add method, not appended.
                            dp.Add(plan);
                        }
                    }
                }
                // The temp file is deleted only on this success path, after all rows have been
                // read.
                File.Delete(tempFile);
                return datas;
            }
            else
            {
                Log.LogRecord.loger.Error(jsonStr);
            }
            // Reached only when the reply failed to parse or had a non-zero code; the date-range
            // overload treats this null as "skip the day".
            return null;
        }
    }
}
