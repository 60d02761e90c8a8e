/*
 * Validates plan-editing input for an advertising feed and reports each problem as a ValidResult
 * holding an error code and column name; null or an empty list means no problem was found.
 * Single-value checks run through a switch on the lowercased column name in ValidColumn, the
 * private ValidBidColumn overload and Validat. The public batch methods walk a Column-to-value
 * dictionary, or build one from a model, and collect every non-null result. Objective checks read
 * their inputs through GetValue, so a missing key is treated like a null value. Most methods catch
 * exceptions, log them through AppLogger and return null. In ValidColumns and the dictionary
 * ValidBidColumn, that null looks the same as a pass.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Diagnostics;
using StringResources;

namespace Prilarix.HuiChuan.Valid
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 计划校验方法
    /// </summary>
    public class PlanValid
    {
        /// <summary>
        /// Maps internal lookup keys to the column names reported by ValidConvertInfo. In the shown
        /// code only the TrackMethodNum, ConvertChainType and ConvertChainRoiTarget keys are read.
        /// The indexer lookups there throw KeyNotFoundException if a key is absent, and that
        /// exception ends in ValidConvertInfo's catch. The field is public, static and mutable, so
        /// every caller shares one instance.
        /// </summary>
        public static Dictionary<string, string> ValidColunmName = new Dictionary<string, string>()
        {
            { "TrackMethodNum", StringResources.StringLookup.GetMessage(5822) },
            { "ConvertChainType", StringResources.StringLookup.GetMessage(5848) },
            { StringResources.StringLookup.GetMessage(5884), StringResources.StringLookup.GetMessage(5896) },
            { StringResources.StringLookup.GetMessage(5922), StringResources.StringLookup.GetMessage(5932) },
            { "ConvertChainRoiTarget", "budget" },
            { StringResources.StringLookup.GetMessage(5952), StringResources.StringLookup.GetMessage(5964) },
            { StringResources.StringLookup.GetMessage(5992), StringResources.StringLookup.GetMessage(6010) },
        };

        /// <summary>
        /// 校验某个字段的正确性
        /// </summary>
        /// <param name="aColumn">字段</param>
        /// <param name="aValue">值</param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? acc = null, EOptTarget? optTarget = null)
        {
            // An exception raised by any case, such as bad JSON or a failed conversion, is logged
            // and turned into null. That is the same value that signals a passing field.
            try
            {
                // Matching ignores case because Column.Name is lowercased first. A column whose
                // name matches no case falls to default and passes.
                switch (aColumn.Name.ToLower())
                {
                    case "planname":
                        // A null value becomes an empty string, and surrounding whitespace is
                        // trimmed before both checks. So "   " is rejected as empty, and only the
                        // trimmed text counts toward the length limit.
                        string planname = (aValue?.ToString() ?? string.Empty).Trim();
                        if (string.IsNullOrEmpty(planname) || string.IsNullOrEmpty(planname.Trim()))
                        {
                            return ValidCommon.GetValidCommon(9020025, aColumn.Name);
                        }
                        else if (System.Text.Encoding.Default.GetByteCount(planname) > 100)
                        {
                            // The limit counts bytes in Encoding.Default, not characters, so the
                            // platform's default encoding decides how many multibyte characters
                            // fit. For example, under UTF-8 a CJK character takes 3 bytes, so 34
                            // of them make 102 bytes and are rejected.
                            return ValidCommon.GetValidCommon(9020026, aColumn.Name);
                        }
                        break;
                    case "pkgurl":
                        // The value must be a JSON array of strings, and more than 300 entries is
                        // rejected. A JSON null deserializes to null and passes. A null aValue or
                        // unparsable text throws and ends in the catch.
                        string[] pkgurlIds = MyJson.Deserialize<string[]>(aValue.ToString());
                        if (pkgurlIds != null && pkgurlIds.Length > 300)
                        {
                            return ValidCommon.GetValidCommon(9020027, aColumn.Name);
                        }
                        break;
                    case "logourl":
                        // Applies the same rule as pkgurl, a 300-entry cap on a JSON string array,
                        // but reports it with its own error code.
                        string[] logourlIds = MyJson.Deserialize<string[]>(aValue.ToString());
                        if (logourlIds != null && logourlIds.Length > 300)
                        {
                            return ValidCommon.GetValidCommon(9020029, aColumn.Name);
                        }
                        break;
                    case "budget":
                        // The value is converted with the "#0.00" format before the comparison. It
                        // is accepted when it is exactly 0, exactly -1, or between 10 and
                        // 1,000,000 inclusive. For example, 5 fails the first test, 1000000.5
                        // fails the second, and 0 passes. Both failures report the same code.
                        var budget = Prilarix.Common.MyConvert.ToDoubleFormat(aValue, "#0.00");
                        if (budget < 10 && budget != -1 && budget != 0)
                        {
                            return ValidCommon.GetValidCommon(9014007, aColumn.Name);
                        }
                        else if (budget > 1000000)
                        {
                            return ValidCommon.GetValidCommon(9014007, aColumn.Name);
                        }
                        break;
                    case "pendingtime":
                        // A null pending time is always rejected.
                        if (aValue == null)
                        {
                            return ValidCommon.GetValidCommon(9014015, aColumn.Name);
                        }
                        else if (aValue is DateTime)
                        {
                            // A DateTime whose date is 2999-12-31 is accepted without being
                            // compared with today. Values that are not DateTime skip this test and
                            // go straight to conversion.
                            DateTime dt = (DateTime)aValue;
                            if (object.Equals(dt.ToString("yyyy-MM-dd"), "2999-12-31"))
                            {
                                break;
                            }
                        }
                        // The comparison is against midnight today, so any time today passes and
                        // yesterday at 23:59 fails.
                        if (MyConvert.ToDateTime(aValue) < NowDate())
                        {
                            return ValidCommon.GetValidCommon(9014015, aColumn.Name);
                        }
                        break;
                    // Mirrors the pendingtime rules, including the 2999-12-31 exemption, but
                    // reports a different error code.
                    case "enddate":
                        if (aValue == null)
                        {
                            return ValidCommon.GetValidCommon(9014016, aColumn.Name);
                        }
                        else if (aValue is DateTime)
                        {
                            DateTime dt = (DateTime)aValue;
                            if (object.Equals(dt.ToString("yyyy-MM-dd"), "2999-12-31"))
                            {
                                break;
                            }
                        }
                        if (MyConvert.ToDateTime(aValue) < NowDate())
                        {
                            return ValidCommon.GetValidCommon(9014016, aColumn.Name);
                        }
                        break;
                    case "marketingtarget":
                        // A null value is rejected only when the optimisation target is 商品. For
                        // every other target, or when optTarget is null, a null value passes.
                        if (optTarget == EOptTarget.商品 && aValue == null)
                        {
                            return ValidCommon.GetValidCommon(9020064, aColumn.Name);
                        }
                        // A value that is not a ConvertInfoType, including null, passes silently.
                        // An actual instance needs both ConvertChainId and ConvertId set and a
                        // non-null ConvertChainTypes, checked in that order, so only the first
                        // failure is reported.
                        var ct = aValue as ConvertInfoType;
                        if (ct != null)
                        {
                            if (!ct.ConvertChainId.HasValue || !ct.ConvertId.HasValue)
                            {
                                return ValidCommon.GetValidCommon(9014027, aColumn.Name);
                            }
                            if (ct.ConvertChainTypes == null)
                            {
                                return ValidCommon.GetValidCommon(9020062, aColumn.Name);
                            }
                        }
                        break;
                    default:
                        break;
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(2322), ex);
                return null;
            }
        }
        /// <summary>
        /// 获取当前日期
        /// </summary>
        /// <returns></returns>
        private static DateTime NowDate()
        {
            // Builds today's local date at midnight, which the date checks use as their lower
            // bound.
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        }
        /// <summary>
        /// 批量新增计划基本数据校验
        /// </summary>
        /// <param name="aPlan"></param>
        /// <returns></returns>
        public static List<ValidResult> ValidModel(PlanBatchAddModel aPlan)
        {
            // Checks only the plan name and budget of a batch-add model, in that order. Unlike
            // ValidColumns, it returns an empty list when both pass and returns null only when an
            // exception occurs.
            try
            {
                List<ValidResult> result = new List<ValidResult>();
                // A check applies only if the Column's Name lowercases to one of ValidColumn's
                // cases; otherwise the value passes.
                ValidResult vr = ValidColumn(PlanEditor.PlanName, aPlan.PlanName);//计划名称
                if (vr != null)
                {
                    result.Add(vr);
                }
                vr = ValidColumn(PlanEditor.Budget, aPlan.Budget);//计划预算
                if (vr != null)
                {
                    result.Add(vr);
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(2322), ex);
                return null;
            }
        }
        /// <summary>
        /// 批量校验多个字段
        /// </summary>
        /// <param name="aDic">字段字典</param>
        /// <returns></returns>
        public static List<ValidResult> ValidColumns(Dictionary<Column, object> aDic, long? aAcc = null, EOptTarget? optTarget = null)
        {
            // Returns null both when every field passes and when an exception is caught. It
            // returns a list only when at least one field failed.
            try
            {
                List<ValidResult> result = new List<ValidResult>();
                foreach (var key in aDic.Keys)
                {
                    // Each value is checked on its own, with the same account and optimisation
                    // target passed to every call.
                    ValidResult vr = ValidColumn(key, aDic[key], aAcc, optTarget);
                    if (vr != null)
                    {
                        result.Add(vr);
                    }
                }
                if (result.Count == 0)
                {
                    return null;
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(3994), ex);
                return null;
            }
        }
        /// <summary>
        /// 校验出价
        /// </summary>
        /// <param name="newBid"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanBudget"></param>
        /// <param name="aDeliveryMode">投放方式，比如闪电版的出价和普通的不一样</param>
        /// <param name="aOptTarget"></param>
        /// <returns></returns>
        public static List<ValidResult> ValidBid(QuaveNor.Feed.Lanmenia.Model.BidType newBid, long aAccId, string aPlanBudget, EDeliveryMode? aDeliveryMode = null, EOptTarget? aOptTarget = null)
        {
            try
            {
                // Loads the account budget first and passes it with the plan budget string, so the
                // Bid upper bound can be capped by both.
                var accountBudget = Prilarix.HuiChuan.Bll.BAccount.GetAccountBudget(aAccId);
                List<ValidResult> result = new List<ValidResult>();
                // Only this call receives budgets. The OptBid and DeepBid checks below get none,
                // because their cases never read them.
                ValidResult vr = ValidBidColumn(PlanEditorBidType.Bid, newBid.Bid, null, aOptTarget, aDeliveryMode, aPlanBudget, accountBudget);//计划出价
                if (vr != null)
                {
                    result.Add(vr);
                }
                //新白名单放开出价限制
                if (AppConfig.GetAccountWhiteListNew(aAccId))
                {
                    // For accounts on the new white list, only the Bid check runs, and the OptBid
                    // and DeepBid checks are skipped.
                    return result;
                }
                // The OptBid rules apply only when aOptTarget is 商品, so for other targets this
                // call passes.
                vr = ValidBidColumn(PlanEditorBidType.OptBid, newBid.OptBid, null, aOptTarget, aDeliveryMode);//计划出价
                if (vr != null)
                {
                    result.Add(vr);
                }
                //双优化目标
                if (newBid.BidStage == 3)
                {
                    // With BidStage 3 the deep bid is checked against OptBid as its lower bound.
                    // optTarget and delivery mode are not passed because the deepbid case does not
                    // read them.
                    vr = ValidBidColumn(PlanEditorBidType.DeepBid, newBid.DeepBid, newBid.OptBid);//计划出价
                    if (vr != null)
                    {
                        result.Add(vr);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(4776), ex);
                return null;
            }
        }

        /// <summary>
        /// 批量校验出价
        /// </summary>
        /// <param name="aDic">字段字典</param>
        /// <returns></returns>
        public static List<ValidResult> ValidBidColumn(Dictionary<Column, object> aDic)
        {
            try
            {
                List<ValidResult> result = new List<ValidResult>();
                EOptTarget? optTarget = null;
                object optTargetObj;
                // The optimisation target is read from the same dictionary before the loop,
                // converted through int with 0 as the fallback, and then applied to every bid
                // column.
                if (aDic.TryGetValue(PlanEditor.OptTarget, out optTargetObj))
                {
                    optTarget = (EOptTarget)MyConvert.ToInt(optTargetObj, 0);
                }
                // The delivery mode falls back to STANDARD when the key is absent. Because a value
                // is always passed on, GetBidMaxMinPrice's ACCELERATED default never applies on
                // this path.
                EDeliveryMode deliveryMode = EDeliveryMode.STANDARD;
                if (aDic.TryGetValue(GroupEditor.DeliveryMode, out optTargetObj))
                {
                    deliveryMode = (EDeliveryMode)MyConvert.ToInt(optTargetObj, 0);
                }
                foreach (var key in aDic.Keys)
                {
                    // Entries that only carry context, the optimisation target and delivery mode,
                    // are matched by Name and skipped so they are not validated as bids.
                    if (key.Name.Equals(PlanEditor.OptTarget.Name) || key.Name.Equals(Group.DeliveryMode.Name))
                    {
                        continue;
                    }
                    ValidResult vr = null;
                    if (key.Name.Equals(PlanEditorBidType.DeepBid.Name))
                    {
                        // DeepBid takes its lower bound from the dictionary's OptBid entry. If
                        // that key is absent, the indexer throws and the whole call ends in the
                        // catch and returns null.
                        vr = ValidBidColumn(key, aDic[key], aDic[PlanEditorBidType.OptBid], optTarget, deliveryMode, null, null);
                    }
                    else
                    {
                        // Every other key reads PlanEditor.Budget and Account.Budget through the
                        // indexer. Both keys must be present, or the call ends in the catch and
                        // returns null for the whole batch.
                        vr = ValidBidColumn(key, aDic[key], null, optTarget, deliveryMode, MyConvert.ToString(aDic[PlanEditor.Budget]), MyConvert.ToString(aDic[Account.Budget]));
                    }
                    if (vr != null)
                    {
                        result.Add(vr);
                    }
                }
                if (result.Count == 0)
                {
                    return null;
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(4796), ex);
                return null;
            }
        }
        /// <summary>
        /// 校验出价字段的正确性
        /// </summary>
        /// <param name="aColumn">字段</param>
        /// <param name="aValue">值</param>
        /// <returns></returns>
        private static ValidResult ValidBidColumn(Column aColumn, object aValue, object aOptBid = null, EOptTarget? optTarget = null, EDeliveryMode? aDeliveryMode = null, string aPlanBudget = null, string aAccountBudget = null)
        {
            try
            {
                switch (aColumn.Name.ToLower())
                {
                    case "bid":
                        // A value that is non-numeric or missing converts to 0 and is rejected
                        // here, before any budget is considered.
                        double value = MyConvert.ToDouble(aValue, 0);
                        if (value <= 0)
                        {
                            return ValidCommon.GetValidCommon(9020036, aColumn.Name);
                        }
                        // A missing, non-numeric or non-positive budget is treated as having no
                        // limit, because it is replaced with double.MaxValue.
                        double optPlanBudget = MyConvert.ToDouble(aPlanBudget, 0);
                        double optBudget = MyConvert.ToDouble(aAccountBudget, 0);
                        double budgetScale = 999;
                        if (optPlanBudget <= 0)
                        {
                            optPlanBudget = double.MaxValue;
                        }
                        if (optBudget <= 0)
                        {
                            optBudget = double.MaxValue;
                        }
                        // The upper bound is the smallest of the plan budget, the account budget
                        // and 999. For example, plan 500 and account 0 give min(500, MaxValue,
                        // 999) = 500, so a bid of 600 fails.
                        budgetScale = new List<double>() { optPlanBudget, optBudget, budgetScale }.Min();//取小的
                        // Despite the variable name, this is the lower bound for the bid.
                        var maxBid = GetBidMaxMinPrice(optTarget, aDeliveryMode);//最低出价
                        if (value < maxBid || value > budgetScale)
                        {
                            // The message is built inline instead of through ValidCommon and shows
                            // both bounds. For example, accelerated delivery with a 表单 target and
                            // a 500 budget gives a range of 2 to 500.
                            return new ValidResult() { ErrorCode = 9020061, ColumnName = aColumn.Name, Message = $"计划出价超出范围，取值范围当前{maxBid}元-{budgetScale}元" };
                        }
                        break;
                    case "optbid":
                        double bid = MyConvert.ToDouble(aValue, 0);
                        // OptBid is checked only for the 商品 target. Zero is reported with its own
                        // code, and any other value outside 1 to 2999.99, negatives included, gets
                        // the range code. For example, 0.5 fails the range check.
                        if (optTarget.HasValue && optTarget.Value == EOptTarget.商品)
                        {
                            if (bid == 0)
                            {
                                return ValidCommon.GetValidCommon(9020037, aColumn.Name);
                            }
                            if (optTarget.HasValue && optTarget.Value == EOptTarget.商品 && (bid < 1 || bid > 2999.99))
                            {
                                return ValidCommon.GetValidCommon(9020053, aColumn.Name);
                            }
                        }
                        break;
                    case "deepbid":
                        // The deep bid must be at least the optimisation bid and at most 9999.99.
                        // A missing optimisation bid converts to 0, so only the upper limit then
                        // applies. For example, opt 10 and deep 8 fail.
                        double deepBid = MyConvert.ToDouble(aValue, 0);
                        double optBid = MyConvert.ToDouble(aOptBid, 0);
                        if (deepBid < optBid || deepBid > 9999.99)
                        {
                            return ValidCommon.GetValidCommon(9020056, aColumn.Name);
                        }
                        break;
                    case "budget":
                        // When routed through this method, a budget column must be between 0.01
                        // and 1000. That differs from ValidColumn's budget rule of 10 to
                        // 1,000,000, 0 or -1, so the result depends on which method the caller
                        // uses.
                        double budget = MyConvert.ToDouble(aValue, 0);
                        double aBid = MyConvert.ToDouble(aOptBid, 0);
                        if (budget < 0.01 || budget > 1000)
                        {
                            return ValidCommon.GetValidCommon(9017029, aColumn.Name);
                        }
                        break;
                    default:
                        break;
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(2322), ex);
                return null;
            }
        }

        /// <summary>
        /// 获取出价最小值
        /// </summary>
        /// <param name="optTarget"></param>
        /// <param name="deliveryMode"></param>
        /// <returns></returns>
        private static double GetBidMaxMinPrice(EOptTarget? optTarget, EDeliveryMode? deliveryMode)
        {
            // A missing optimisation target defaults to 激活 and a missing delivery mode to
            // ACCELERATED before the floor is chosen.
            if (!optTarget.HasValue) optTarget = EOptTarget.激活;
            if (!deliveryMode.HasValue) deliveryMode = EDeliveryMode.ACCELERATED;
            // ACCELERATED gives a floor of 2 for 表单 and 0.2 otherwise. FLASH gives 2 for 表单 and
            // 0.45 otherwise. Any other mode, such as STANDARD, gives 0.45 whatever the target.
            if (deliveryMode == EDeliveryMode.ACCELERATED)
            {
                switch (optTarget)
                {
                    case EOptTarget.表单:
                        return 2;
                }
                return 0.2;
            }
            else if (deliveryMode == EDeliveryMode.FLASH)
            {
                switch (optTarget)
                {
                    case EOptTarget.表单:
                        return 2;
                }
                return 0.45;
            }
            else
            {
                return 0.45;
            }
        }
        /// <summary>
        /// 校验推广目标
        /// </summary>
        /// <param name="aObjType"></param>
        /// <param name="aOptTarget"></param>
        /// <returns></returns>
        public static List<ValidResult> ValidObjective(long AccID, Dictionary<Column, object> aDic, EObjectiveType aObjType, EOptTarget aOptTarget)
        {
            try
            {
                List<ValidResult> result = new List<ValidResult>();
                switch (aObjType)
                {
                    case EObjectiveType.卡片页:
                        var url = MyConvert.ToString(GetValue(PlanEditorObjective.TargetUrl, aDic));
                        var siteId = MyConvert.ToLong(GetValue(PlanEditorObjective.SiteId, aDic), 0);
                        if (string.IsNullOrEmpty(url) && siteId == 0)
                        {
                            result.Add(ValidCommon.GetValidCommon(9020038, PlanEditorObjective.TargetUrl.Name));
                        }
                        if (!string.IsNullOrEmpty(url) && !url.StartsWith("https://") && !url.StartsWith("http://"))
                        {
                            result.Add(ValidCommon.GetValidCommon(90200381, PlanEditorObjective.TargetUrl.Name));
                        }
                        // ValidWebObj returns null if it hit an exception, so the null check keeps
                        // AddRange from throwing.
                        var webCheck = ValidWebObj(aDic);
                        if (webCheck != null && webCheck.Count > 0)
                        {
                            result.AddRange(webCheck);
                        }
                        break;
                    // App objectives need only AppKey and AppName, checked by ValidAppObj.
                    case EObjectiveType.应用:
                        var appCheck = ValidAppObj(aDic);
                        if (appCheck != null && appCheck.Count > 0)
                        {
                            result.AddRange(appCheck);
                        }
                        break;
                    // Mini-games get the same URL and site id rules as card pages but no
                    // landing-page field checks. Other objective types skip the switch entirely.
                    case EObjectiveType.小游戏:
                        var urlx = MyConvert.ToString(GetValue(PlanEditorObjective.TargetUrl, aDic));
                        var siteIdx = MyConvert.ToLong(GetValue(PlanEditorObjective.SiteId, aDic), 0);
                        if (string.IsNullOrEmpty(urlx) && siteIdx == 0)
                        {
                            result.Add(ValidCommon.GetValidCommon(9020038, PlanEditorObjective.TargetUrl.Name));
                        }
                        if (!string.IsNullOrEmpty(urlx) && !urlx.StartsWith("https://") && !urlx.StartsWith("http://"))
                        {
                            result.Add(ValidCommon.GetValidCommon(90200381, PlanEditorObjective.TargetUrl.Name));
                        }
                        break;
                }

                // For the 商品 target on accounts not on the white list, ConvertType is required
                // whatever the objective type. The AdConvertId error is added only when
                // ConvertType and AdConvertId are both missing or zero. So a missing type with a
                // valid id yields one error, and both missing yield two.
                var isWhite = AppConfig.GetAccountWhiteList(AccID);
                if (aOptTarget == EOptTarget.商品 && !isWhite)
                {
                    var type = MyConvert.ToNullableInt(GetValue(PlanEditorObjective.ConvertType, aDic));
                    var videoId = MyConvert.ToNullableLong(GetValue(PlanEditorObjective.AdConvertId, aDic));
                    if (!type.HasValue || type == 0)
                    {
                        result.Add(ValidCommon.GetValidCommon(9020050, PlanEditorObjective.ConvertType.Name));
                    }
                    if ((!type.HasValue || type == 0) && (!videoId.HasValue || videoId == 0))
                    {
                        result.Add(ValidCommon.GetValidCommon(9020051, PlanEditorObjective.AdConvertId.Name));
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(4928), ex);
                return null;
            }
        }
        /// <summary>
        /// 校验推广目标
        /// </summary>
        /// <param name="aObjType"></param>
        /// <param name="aOptTarget"></param>
        /// <returns></returns>
        public static List<ValidResult> ValidObjective(long aAccId, Objective aObjective, EObjectiveType aObjType, EOptTarget aOptTarget)
        {
            try
            {
                // A null objective is replaced by an empty one, so every field check sees null
                // values instead of throwing.
                if (aObjective == null)
                {
                    aObjective = new Objective();
                }
                // Copies the objective into a dictionary keyed by objective columns so that the
                // dictionary overload can run the checks. The model's UpdateTime is stored under
                // the AppUpdateTime key.
                Dictionary<Column, object> dic = new Dictionary<Column, object>();
                dic[PlanEditorObjective.TargetUrl] = aObjective.TargetUrl;
                dic[PlanEditorObjective.SiteId] = aObjective.SiteId;
                dic[PlanEditorObjective.AppName] = aObjective.AppName;
                dic[PlanEditorObjective.AppKey] = aObjective.AppKey;
                dic[PlanEditorObjective.PackageKey] = aObjective.PackageKey;
                dic[PlanEditorObjective.DownloadUrl] = aObjective.DownloadUrl;
                dic[PlanEditorObjective.PackageName] = aObjective.PackageName;
                dic[PlanEditorObjective.VersionName] = aObjective.VersionName;
                dic[PlanEditorObjective.Developer] = aObjective.Developer;
                dic[PlanEditorObjective.Permission] = aObjective.Permission;
                dic[PlanEditorObjective.Privacy] = aObjective.Privacy;
                dic[PlanEditorObjective.AppUpdateTime] = aObjective.UpdateTime;
                dic[PlanEditorObjective.AppLogo] = aObjective.AppLogo;
                dic[PlanEditorObjective.ConvertType] = aObjective.ConvertType;
                dic[PlanEditorObjective.AdConvertId] = aObjective.AdConvertId;
                dic[PlanEditorObjective.GroupTargetUrl] = aObjective.GroupTargetUrl;
                return ValidObjective(aAccId, dic, aObjType, aOptTarget);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(4928), ex);
                return null;
            }
        }
        /// <summary>
        /// 应用校验
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        private static List<ValidResult> ValidAppObj(Dictionary<Column, object> dic)
        {
            try
            {
                List<ValidResult> result = new List<ValidResult>();
                // Both fields are checked independently, so a model missing both gets two errors.
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.AppKey, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020049, PlanEditorObjective.AppKey.Name));
                }
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.AppName, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020039, PlanEditorObjective.AppName.Name));
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(4960), ex);
                return null;
            }
        }
        /// <summary>
        /// 落地页校验
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        private static List<ValidResult> ValidWebObj(Dictionary<Column, object> dic)
        {
            try
            {
                List<ValidResult> result = new List<ValidResult>();
                // AppName is required before the PackageKey test, so it is reported even when a
                // package key is present.
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.AppName, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020039, PlanEditorObjective.AppName.Name));
                }
                // A non-zero PackageKey ends the checks here. The package detail fields below are
                // required only when no key is given, and each missing one adds its own error
                // code.
                long key = MyConvert.ToLong(GetValue(PlanEditorObjective.PackageKey, dic), 0);
                if (key != 0)
                {
                    return result;
                }
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.DownloadUrl, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020041, PlanEditorObjective.DownloadUrl.Name));
                }
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.PackageName, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020042, PlanEditorObjective.PackageName.Name));
                }
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.VersionName, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020043, PlanEditorObjective.VersionName.Name));
                }
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.Developer, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020044, PlanEditorObjective.Developer.Name));
                }
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.Permission, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020045, PlanEditorObjective.Permission.Name));
                }
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.Privacy, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020046, PlanEditorObjective.Privacy.Name));
                }
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.AppUpdateTime, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020047, PlanEditorObjective.AppUpdateTime.Name));
                }
                if (string.IsNullOrEmpty(MyConvert.ToString(GetValue(PlanEditorObjective.AppLogo, dic))))
                {
                    result.Add(ValidCommon.GetValidCommon(9020048, PlanEditorObjective.AppLogo.Name));
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(4960), ex);
                return null;
            }
        }
        /// <summary>
        /// 转化信息校验
        /// </summary>
        /// <param name="model">转化信息</param>
        /// <returns></returns>
        public static List<ValidResult> ValidConvertInfo(PlanConvertInfoType model)
        {
            try
            {
                List<ValidResult> result = new List<ValidResult>();
                // A null model produces exactly one error and returns at once, so none of the
                // field checks run.
                if (model == null)
                {
                    result.Add(ValidCommon.GetValidCommon(9020064, PlanEditor.ConvertInfoType.Name));
                    return result;
                }
                if (!model.TrackMethod.HasValue)
                {
                    result.Add(ValidCommon.GetValidCommon(9020065, ValidColunmName["TrackMethodNum"]));
                }
                // A missing chain list is reported, and the loop then runs over an empty sequence
                // so that it does not throw.
                if (model.ConvertChainTypes == null)
                {
                    result.Add(ValidCommon.GetValidCommon(9020066, ValidColunmName["ConvertChainType"]));
                }
                foreach (var item in model.ConvertChainTypes ?? Enumerable.Empty<PlanConvertChainType>())
                {
                    // An ROI target is range-checked only when it is non-null and its integer
                    // conversion is non-zero. It must then lie between 0.0001 and 1000. The error
                    // shares its code with the missing-chain error, and its column name comes from
                    // the map as "budget".
                    if (item.RoiTarget != null && MyConvert.ToInt(item.RoiTarget, 0) != 0)
                    {
                        if (MyConvert.ToDouble(item.RoiTarget, 0) < 0.0001 || MyConvert.ToDouble(item.RoiTarget, 0) > 1000)
                        {
                            result.Add(ValidCommon.GetValidCommon(9020066, ValidColunmName["ConvertChainRoiTarget"]));
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(4960), ex);
                return null;
            }
        }
        /// <summary>
        /// 定向校验
        /// </summary>
        /// <param name="newTargeting"></param>
        /// <returns></returns>
        public static List<ValidResult> ValidTargeting(QuaveNor.Feed.Lanmenia.Model.Targeting newTargeting, EDeliveryMode? aDeliveryMode = null, EOptTarget? aOptTarget = null)
        {
            try
            {
                List<ValidResult> result = new List<ValidResult>();
                // Each targeting field goes through Validat, which checks only a column whose
                // lowercased name is dpa_target. Any other column passes.
                ValidResult vr = Validat(MaterialTargeting.Platform, newTargeting.Platform);//投放平台
                if (vr != null)
                {
                    result.Add(vr);
                }

                vr = Validat(MaterialTargeting.AllRegion, newTargeting.AllRegion);
                if (vr != null)
                {
                    result.Add(vr);
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(5026), ex);
                return null;
            }
        }
        /// <summary>
        /// A failure here sets ColumnName and a fixed Message but no ErrorCode, unlike the
        /// ValidCommon results used elsewhere.
        /// </summary>
        private static ValidResult Validat(Column aColumn, object aValue, object aOptBid = null, EOptTarget? optTarget = null, EDeliveryMode? aDeliveryMode = null)
        {
            try
            {
                switch (aColumn.Name.ToLower())
                {
                    case "dpa_target":
                        string dpa_target = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(dpa_target))
                        {
                            return new ValidResult()
                            {
                                ColumnName = aColumn.Name,
                                Message = "商品库未准备好,请稍后再试"
                            };
                        }
                        break;
                    default:
                        break;
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(2322), ex);
                return null;
            }
        }

        /// <summary>
        /// 转化方式校验
        /// </summary>
        /// <param name="objectiveType"></param>
        /// <param name="convertType"></param>
        /// <param name="optTarget"></param>
        /// <param name="aLandingType"></param>
        /// <returns></returns>
        public static string ValidConvertType(EObjectiveType objectiveType, int convertType, EOptTarget optTarget, string aLandingType)
        {
            return "";
        }


        /// <summary>
        /// 从字段字典中取值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static object GetValue(Column value, Dictionary<Column, object> dic)
        {
            // A missing key yields null, which the MyConvert calls in the checks turn into empty
            // strings or zeros, so an absent field fails "required" checks like an empty one.
            if (dic.TryGetValue(value, out object find))
            {
                return find;
            }
            return null;
        }
        /// <summary>
        /// 根据类型返回优化目标
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static QuaveNor.Feed.Lanmenia.EOptTarget GetOptType(object v)
        {
            try
            {
                // Converts through int with 0 as the fallback. An integer cast to an enum is not
                // range-checked, so unknown numbers come back as unnamed enum values, and 激活 is
                // returned only when conversion throws.
                return (QuaveNor.Feed.Lanmenia.EOptTarget)MyConvert.ToInt(v, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(5102), ex);
                return EOptTarget.激活;
            }
        }
        /// <summary>
        /// 根据类型返回推广目标
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static EObjectiveType GetObjType(object v)
        {
            try
            {
                // Uses the same cast-through-int approach as GetOptType, with 小游戏 as the value
                // returned after an exception.
                return (EObjectiveType)MyConvert.ToInt(v, 0);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(5126), ex);
                return EObjectiveType.小游戏;
            }
        }
    }
}
