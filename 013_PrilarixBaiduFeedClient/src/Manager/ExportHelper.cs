/*
 * Turns report rows (account, plan, group and idea items, and MStatisBase statistics) into export
 * cell text, one named column at a time. Each *_GetText method switches on the column key and
 * reads the matching field, with platform codes mapped through GetPlat. Any exception inside a
 * method is logged to ExportLog.ErrorLog and turns into an empty string, so one bad cell does not
 * stop an export. GetStatus defers to StatusManager, and GetRegion groups a plan's target regions
 * under their parents using RegionManager, joining names with mSplitChar.
 */
using System;
using System.Collections.Generic;
using QuaveNor;
using QuaveNor.Common;
using static QuaveNor.Plan;
using Logging;

namespace Prilarix.Baidu.Feed.Client.Manager
{
    /// <summary>
    /// 导出类，拓展方法库
    /// </summary>
    public class ExportHelper
    {
        /// <summary>
        /// 字符串拼接符号
        /// </summary>
        protected readonly char mSplitChar = '|';

        /// <summary>
        /// 取得账户报表展示的数据
        /// </summary>
        /// <param name="aData"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        public string Account_GetText(Prilarix.Baidu.Feed.Client.Controls.AccountItem aData, string aColumn)
        {
            try
            {
                // A null row gives an empty cell instead of an exception; a column key that
                // matches no case also falls through the switch and returns the initial empty
                // result.
                if (aData == null) return "";

                string result = "";
                switch (aColumn)
                {
                    case "platid":
                        // Only platform codes 0 to 3 have names; any other code yields an empty
                        // cell.
                        result = GetPlat(aData.platid);
                        break;
                    case "accountid":
                        result = aData.accountid.ToString();
                        break;
                    case "accountname":
                        // If accountname is null, this call throws, and the catch below turns the
                        // cell into an empty string.
                        result = aData.accountname.ToString();
                        break;
                    case "budget":
                        // The budget string is passed through as is, so a null budget is returned
                        // as null here, while Plan_GetText maps it to "".
                        result = aData.budget;
                        break;
                    case "balance":
                        result = aData.balance;
                        break;
                    case "status":
                        result = aData.status;
                        break;
                }

                return result;
            }
            catch (Exception ex)
            {
                // Logging and returning "" keeps a single failing cell from aborting the caller's
                // export loop.
                ExportLog.ErrorLog.Error("账户报表字符串处理错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 计划
        /// </summary>
        /// <param name="aData"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        public string Plan_GetText(Prilarix.Baidu.Feed.Client.Controls.PlanItem aData, string aColumn)
        {
            try
            {
                if (aData == null) return "";
                string result = "";
                switch (aColumn)
                {
                    case "platid":
                        result = GetPlat(aData.platid);
                        break;
                    case "accountid":
                        result = aData.accountid.ToString();
                        break;
                    case "accountname":
                        result = aData.accountname.ToString();
                        break;
                    case "planid":
                        result = aData.planid.ToString();
                        break;
                    case "planname":
                        result = aData.planname.ToString();
                        break;
                    case "budget":
                        // A null plan budget becomes an empty cell.
                        result = (aData.budget == null) ? "" : aData.budget;
                        break;
                    case "schedule":
                        result = aData.schedule;
                        break;
                    case "pause":
                        result = aData.pause;
                        break;
                    case "status":
                        result = aData.status;
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error("计划字符串处理错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 单元
        /// </summary>
        /// <param name="aData"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        public string Group_GetText(Prilarix.Baidu.Feed.Client.Controls.GroupItem aData, string aColumn)
        {
            try
            {
                if (aData == null) return "";
                string result = "";
                switch (aColumn)
                {
                    case "platid":
                        result = GetPlat(aData.platid);
                        break;
                    case "accountid":
                        result = aData.accountid.ToString();
                        break;
                    case "accountname":
                        result = aData.accountname.ToString();
                        break;
                    case "planid":
                        result = aData.planid.ToString();
                        break;
                    case "planname":
                        result = aData.planname.ToString();
                        break;
                    case "groupid":
                        result = aData.groupid.ToString();
                        break;
                    case "groupname":
                        result = aData.groupname.ToString();
                        break;
                    case "pause":
                        result = aData.pause;
                        break;
                    case "status":
                        result = aData.status;
                        break;
                    case "maxprice":
                        // maxprice is nullable, so a missing price is written as an empty cell
                        // rather than "0.00".
                        if (aData.maxprice == null)
                        {
                            result = "";
                        }
                        else
                        {
                            // "f2" always gives two decimals in the current culture, e.g. 1.5
                            // becomes "1.50".
                            result = aData.maxprice.Value.ToString("f2");
                        }
                        break;                       
                }
                return result;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error("单元字符串处理错误", ex);
                return "";
            }
        }

        /// <summary>
        /// idea
        /// </summary>
        /// <param name="aData"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        public string Idea_GetText(Prilarix.Baidu.Feed.Client.Controls.IdeaItem aData, string aColumn)
        {
            try
            {
                if (aData == null) return "";
                string result = "";
                switch (aColumn)
                {
                    case "platid":
                        result = GetPlat(aData.platid);
                        break;
                    case "accountid":
                        result = aData.accountid.ToString();
                        break;
                    case "accountname":
                        result = aData.accountname.ToString();
                        break;
                    case "planid":
                        result = aData.planid.ToString();
                        break;
                    case "planname":
                        result = aData.planname.ToString();
                        break;
                    case "groupid":
                        result = aData.groupid.ToString();
                        break;
                    case "groupname":
                        result = aData.groupname.ToString();
                        break;
                    case "ideaid":
                        result = aData.ideaid.ToString();
                        break;
                    case "title":
                        // If title is null, this call throws and the cell comes back empty through
                        // the catch.
                        result = aData.title.ToString();
                        break;
                    case "pause":
                        result = aData.pause;
                        break;
                    case "status":
                        result = aData.status;
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error("Idea字符串处理错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 报表
        /// </summary>
        /// <param name="aData"></param>
        /// <param name="aColumn"></param>
        /// <returns></returns>
        public string Report_GetText(MStatisBase aData, string aColumn)
        {
            try
            {
                if (aData == null) return "";
                // The column key is looked up as a public instance property name, ignoring case,
                // so "Clicks" and "clicks" both match; an unknown name gives null and an empty
                // cell.
                System.Reflection.PropertyInfo p = typeof(MStatisBase).GetProperty(
                    aColumn,
                    System.Reflection.BindingFlags.IgnoreCase
                    | System.Reflection.BindingFlags.Instance
                    | System.Reflection.BindingFlags.Public);
                if (p == null)
                    return "";
                object obj = p.GetValue(aData, null);
                if (obj == null)
                {
                    return "";
                }
                // String-typed properties are returned unformatted; everything else is treated as
                // a number below.
                if (obj.GetType() == typeof(string))
                    return obj.ToString();
                // This unboxing cast only succeeds when the boxed value is a double; a property of
                // another numeric type throws InvalidCastException, which the catch turns into an
                // empty cell.
                double val = (double)obj;
                // These prefix and suffix checks are case-sensitive while the property lookup is
                // not, so "ctr" is shown as a percent but "CTR" is not. Example: ctr 0.0345 times
                // 100 gives 3.45, written as "3.45%".
                if (aColumn.EndsWith("Rate")
                    || aColumn.StartsWith("cpc")
                    || aColumn.StartsWith("cpm")
                    || aColumn.StartsWith("ctr")
                    || aColumn.StartsWith("cvr"))
                    return ((double)(val * 100)).ToString("f2") + "%";

                // Non-rate numbers get two decimals, e.g. 1234.5 becomes "1234.50".
                return val.ToString("f2");
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error("报表字符串处理错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 得到平台字符
        /// </summary>
        /// <param name="aPlat"></param>
        /// <returns></returns>
        public string GetPlat(int aPlat)
        {
            // Codes outside 0 to 3 leave the result empty.
            string result = "";
            switch (aPlat)
            {
                case 0:
                    result = "百度SEM";
                    break;
                case 1:
                    result = "搜狗";
                    break;
                case 2:
                    result = "360";
                    break;
                case 3:
                    result = "神马搜索";
                    break;
            }

            return result;
        }        

        /// <summary>
        /// 得到状态
        /// </summary>
        /// <param name="aPlat"></param>
        /// <param name="aType"></param>
        /// <param name="aStatus"></param>
        /// <returns></returns>
        public string GetStatus(int aPlat, EDataType aType, int? aStatus)
        {
            try
            {
                // A null status gets the fixed "unknown" text, unlike a failure inside the lookup,
                // which returns "".
                if (aStatus == null) return "未知";

                // The int platform is cast to EPlatform without a range check; the nullable status
                // is passed on as it is.
                return QuaveNor.Common.StatusManager.GetDesc((EPlatform)aPlat, aType, aStatus);
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error("状态处理错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 得到地域
        /// </summary>
        /// <param name="aRegion"></param>
        /// <param name="aPlat"></param>
        /// <param name="aAccountID"></param>
        /// <param name="aPlanID"></param>
        /// <param name="aPlanInfo"></param>
        /// <returns></returns>
        public string GetRegion(int? aRegion, int aPlat, long aAccountID, long aPlanID, MInfo aPlanInfo)
        {
            try
            {
                // A null region setting gives an empty cell, and values 1 and 2 short-circuit to
                // fixed "all regions" and "unknown region" texts. Any other value goes on to list
                // the plan's explicit target codes.
                if (aRegion == null) return "";
                if (aRegion == 1) return "推广地域：全部地域";
                if (aRegion == 2) return "推广地域：未知地域";

                // Without explicit target codes there is nothing to list. A null aPlanInfo throws
                // at this line and ends in the catch.
                if (aPlanInfo.regionTarget == null) return "";

                // Keys are top-level region codes. A null value means the whole region was
                // targeted and only its name is written, while a list holds the child codes
                // targeted under that parent.
                Dictionary<int, List<int>> regionDic = new Dictionary<int, List<int>>();
                foreach (int regionCode in aPlanInfo.regionTarget)
                {
                    MRegion region = RegionManager.GetRegionById(aPlat, regionCode);
                    if (region == null) continue;
                    // A level 0 code is a top-level region, so it is stored under its own code
                    // with a null child list.
                    if (region.level == 0)
                    {
                        regionDic[regionCode] = null;
                        continue;
                    }

                    //省
                    MRegion pRegion = RegionManager.GetRegionById(aPlat, region.pcode);
                    // Children whose parent code does not resolve are dropped from the output.
                    if (pRegion == null) continue;

                    // The parent's list is created on its first child, so children of one parent,
                    // in any order in regionTarget, gather under one key.
                    if (!regionDic.ContainsKey(region.pcode))
                        regionDic[region.pcode] = new List<int>();

                    // A code that appears twice in regionTarget is added twice and printed twice.
                    regionDic[region.pcode].Add(region.code);
                }

                string str = "";

                if (regionDic != null && regionDic.Count > 0)
                {
                    // Entries are written in the dictionary's enumeration order. Example: targets
                    // city X and city Y under province P, plus top-level Q, give "P[X|Y]|Q".
                    foreach (int code in regionDic.Keys)
                    {
                        //一般来说此处肯定不会有null
                        MRegion region = RegionManager.GetRegionById(aPlat, code);

                        // The separator is added before every entry except the first, so there is
                        // no leading or trailing '|'.
                        if (!string.IsNullOrEmpty(str))
                            str += mSplitChar;

                        if (regionDic[code] == null)
                        {
                            // A whole-region entry prints only its name, with no bracketed city
                            // list.
                            str += region.name;
                            continue;
                        }

                        List<int> lst = regionDic[code];
                        string strCity = string.Empty;
                        foreach (int cityCode in lst)
                        {
                            // Each child code is looked up again by code to get its display name.
                            MRegion cityRegion = RegionManager.GetRegionById(aPlat, cityCode);

                            // Cities are joined with the same '|' as the top-level entries, so
                            // only the brackets separate the two levels.
                            if (!string.IsNullOrEmpty(strCity))
                                strCity += mSplitChar;

                            strCity += cityRegion.name;
                        }

                        // Each parent prints as "Name[City1|City2]".
                        str += string.Format("{0}[{1}]", region.name, strCity);
                    }
                }

                // If no target code resolved to a region, the result is an empty string.
                return str;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error("地域处理错误", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 转换匹配方式
        /// </summary>
        /// <param name="aMatchType"></param>
        /// <returns></returns>
        public string GetMatchType(int aPlat, string aMatchType)
        {
            // Returns an empty string for every platform and match type.
            return "";
        }
    }
}
