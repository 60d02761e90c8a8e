/*
 * Converts between the text forms of traffic types, apply scopes, companies, filter types, regions
 * and whitelist groups and their numeric codes or enum values. Most forward converters have a
 * reverse twin: getApplyType and getOuttimeStr, getCompany and getCompanyStr, getFilterType and
 * getFilterTypeStr, GetTraffTypeIn(string) and getRefusal. Some outputs feed other converters
 * directly: getTraffType produces the names GetMovementsIn reads. All methods are static and keep
 * no shared state. Only getCommitRegion reaches outside its arguments, by loading the full region
 * list from RegionBaiduFeed.
 */
using CsvHelper;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common.Extensions;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {
        // 根据数组获取流量类型
        internal static string getTraffTypeStr(int[] nArrFType)
        {
            // For a null or empty array the result is the text attached to EFtype.Default, not an
            // empty string.
            if(nArrFType == null || nArrFType.Length==0)
            {
                return EFtype.Default.GetAttachBinderData();
            }
            StringBuilder sbFType = new StringBuilder();
            // Each element is matched against the five listed EFtype values, keeping input order
            // and duplicates; unmatched values add nothing, so an array holding only unknown codes
            // yields an empty string.
            foreach (var item in nArrFType)
            {
                switch (item)
                {
                    case (int)EFtype.CeladonMobile:
                        sbFType.Append(EFtype.CeladonMobile.GetAttachBinderData() + ";"); break;
                    case (int)EFtype.BaiduFeed:
                        sbFType.Append(EFtype.BaiduFeed.GetAttachBinderData() + ";"); break;
                    case (int)EFtype.PostBarFeed:
                        sbFType.Append(EFtype.PostBarFeed.GetAttachBinderData() + ";"); break;
                    case (int)EFtype.GoodVideo:
                        sbFType.Append(EFtype.GoodVideo.GetAttachBinderData() + ";"); break;
                    case (int)EFtype.BaiduNovel:
                        sbFType.Append(EFtype.BaiduNovel.GetAttachBinderData() + ";"); break;
                }
            }
            // Every piece ends with ';', so trimming the last one leaves a ';'-separated list,
            // e.g. the ints of {BaiduFeed, GoodVideo} give "<BaiduFeed text>;<GoodVideo text>".
            return sbFType.ToString().TrimEnd(';');
        }
        internal static int[] GetApplyTraffRange(int[] nSourceArr)
        {
            int nTemp = 5;
            return new int[] { nTemp };
        }

        // 根据数组获取流量类型
        internal static EFtype[] GetFTypeArray(int[] nArrFType)
        {
            if (nArrFType == null || nArrFType.Length == 0)
            {
                // A one-element array holding the enum's zero value, so callers get at least one
                // element even for empty input.
                return new EFtype[1];
            }
            // Each int is cast directly; a value that names no EFtype member still passes through
            // as that number.
            return nArrFType.Select(c => (EFtype)c).ToArray();
        }
        private static int[] getApplyType(string sOuttimeFlg)
        {
            List<int> apT = new List<int>();
            // The empty string maps to AssetAndFile here; null skips this test, matches no case
            // below and yields an empty array, as does any unrecognised text.
            if (sOuttimeFlg == string.Empty)
            {
                apT.Add((int)EApplyType.AssetAndFile);
                return apT.ToArray();
            }

            switch (sOuttimeFlg)
            {
                case "资质与素材":
                    apT.Add((int)EApplyType.AssetAndFile);
                    break;
                case "需提交原文件":
                    apT.Add((int)EApplyType.File);
                    break;
            }

            return apT.ToArray();
        }

        internal static string getOuttimeStr(int[] sOuttimeType)
        {
            // Reverse of getApplyType, reading only the first element: null, empty or AssetAndFile
            // give "资质与素材", File gives "需提交原文件", and any other value gives null.
            if (sOuttimeType == null || sOuttimeType.Length == 0)
            {
                return "资质与素材";
            }
            else if ((int)EApplyType.AssetAndFile == sOuttimeType[0])
            {
                return "资质与素材";
            }
            else if ((int)EApplyType.File == sOuttimeType[0])
            {
                return "需提交原文件";
            }
            return null;
        }

        private static Nullable<int> getCompany(string strCompany)
        {
            // The ResourceSDKV3 members must be compile-time constants to serve as case labels;
            // getCompanyStr holds the same three pairs in the other direction, and unmatched text
            // or codes give null in both.
            switch (strCompany)
            {
                case ResourceSDKV3.DradaLorYuanSENIGithub:
                    return (int)ECompany.dradalorsenior;
                case ResourceSDKV3.LORREVEXSuZHou1:
                    return (int)ECompany.luyin;
                case ResourceSDKV3.BJTCXXKJYXGS:
                    return (int)ECompany.bramevel;
                default:
                    return null;
            }
        }

        internal static string getCompanyStr(int nCompany)
        {
            switch (nCompany)
            {
                case (int)ECompany.dradalorsenior:
                    return ResourceSDKV3.DradaLorYuanSENIGithub;
                case (int)ECompany.luyin:
                    return ResourceSDKV3.LORREVEXSuZHou1;
                case (int)ECompany.bramevel:
                    return ResourceSDKV3.BJTCXXKJYXGS;
                default:
                    return null;
            }
        }

        //获取隐藏项的值
        private static Nullable<int> getCommitSource(string strSource)
        {
            // Only the two listed texts produce a value, 1 or 2; any other input, including null,
            // gives null.
            switch (strSource)
            {
                case ResourceSDKV3.LiangWuGuang:
                    return 1;
                case ResourceSDKV3.BaiGuoChang:
                    return 2;
                default:
                    return null;
            }
        }

        //理财用户传参处理
        private static Nullable<bool> getMininvestByThree(string sImmoral)
        {
            // Tri-state result: null means the text matched neither constant, so callers can tell
            // "not given" apart from false.
            switch (sImmoral)
            {
                case ResourceSDKV3.ImmoralTrue:
                    return true;
                case ResourceSDKV3.ImmoralFalse:
                    return false;
                default:
                    return null;
            }
        }

        //过滤地域传参处理
        private static string[] getCommitRegion(string strAddress)
        {
            // Null or empty input gives null rather than an empty array.
            if (string.IsNullOrEmpty(strAddress))
            {
                return null;
            }
            List<string> listRegion = new List<string>();
            // The all-regions text short-circuits to a single AllCode entry without loading the
            // region list.
            if (ResourceSDKV3.StrRegionFilter_All.Equals(strAddress))
            {
                listRegion.Add(ResourceSDKV3.AllCode);
                return listRegion.ToArray();
            }

            // The full region list is loaded on every call that gets past the checks above.
            var listRes = new RegionBaiduFeed().GetAllRegions();
            string[] arrtemp = strAddress.Split(';');
            if (arrtemp == null || arrtemp.Length == 0)
            {
                return null;
            }
            foreach (var item in arrtemp)
            {
                // Names are compared exactly; unknown names are dropped silently, so "A;Unknown"
                // yields only A's code, and input made only of unknown names gives an empty array,
                // not null.
                RegionItem res = listRes.Find(c => c.Name.Equals(item));
                if (res != null)
                {
                    listRegion.Add(res.Code.ToString());
                }
            }
            return listRegion.ToArray();
        }

        private static Nullable<int> getFilterType(string _strFilterType)
        {
            // String == compares contents, and the checks run in order; getFilterTypeStr maps the
            // three codes back to the same texts, and anything else gives null in both.
            if (_strFilterType == ResourceSDKV3.StrFilterType_Default)
            {
                return (int)EFilterType.CompleteFilter;
            }
            if (_strFilterType == ResourceSDKV3.StrFilterType_Quick)
            {
                return (int)EFilterType.QuickFilter;
            }
            if (_strFilterType == ResourceSDKV3.StrFilterType_Custom)
            {
                return (int)EFilterType.CustomFilter;
            }
            return null;
        }

        private static string getFilterTypeStr(int nFilterType)
        {
            switch (nFilterType)
            {
                case (int)EFilterType.CompleteFilter:
                    return ResourceSDKV3.StrFilterType_Default;
                case (int)EFilterType.QuickFilter:
                    return ResourceSDKV3.StrFilterType_Quick;
                case (int)EFilterType.CustomFilter:
                    return ResourceSDKV3.StrFilterType_Custom;
                default:
                    return null;
            }
        }

        // 获取修改表的需要更新的应用范围
        private static string[] getApplyTraffRange(string listApply, out string endTime)
        {
            // endTime keeps this default unless an item below overrides it; it is set before the
            // first return because an out parameter must be assigned on every path.
            endTime = "9999-12-31";  //默认值
            if (string.IsNullOrEmpty(listApply))
            {
                return null;
            }

            List<string> listNTemp = new List<string>();
            // The whole input "0" adds "5" here, and the loop's "0" case then adds nothing, so "0"
            // yields {"5"}.
            if ("0".Equals(listApply))
            {
                listNTemp.Add("5");
            }

            string[] temp = listApply.Split(';');
            if (temp == null || temp.Length == 0)
            {
                return null;
            }
            foreach (var item1 in temp)
            {
                // Codes 2, 4, 6 and 8 map to "65", "25", "39" and "71"; e.g. "2;8" gives
                // {"65","71"} with endTime left at its default.
                switch (item1)
                {
                    case "0":
                        {
                            break;
                        }
                    case "2":
                        {
                            listNTemp.Add("65");
                            break;
                        }
                    case "4":
                        {
                            listNTemp.Add("25");
                            break;
                        }
                    case "6":
                        {
                            listNTemp.Add("39");
                            break;
                        }
                    case "8":
                        {
                            listNTemp.Add("71");
                            break;
                        }
                    default:
                        {
                            // Every other item, including unknown codes, adds "5". If it splits on
                            // '-' into exactly two parts, endTime becomes those parts rejoined, so
                            // "a-b" sets it to "a-b"; an item with three dash-separated parts
                            // still adds "5" but leaves endTime unchanged. With several such items
                            // the last one wins.
                            listNTemp.Add("5");
                            var aa = item1.Split('-');
                            if (aa.Length == 2)
                            {
                                endTime = aa[0] + "-" + aa[1];
                            }
                            break;
                        }
                }
            }
            return listNTemp.ToArray();
        }

        // 获取内部稿件流量类型
        private static string GetTraffTypeIn(string[] arrApply, string applyType)
        {
            StringBuilder sbApply = new StringBuilder();
            // arrApply must not be null, since its Length is read first. A first element of "0"
            // routes to the applyType branch even if later elements hold codes.
            if (arrApply.Length > 0 && !"0".Equals(arrApply[0]))  // 应用范围>0
            {
                foreach (var item in arrApply)
                {
                    switch (item)
                    {
                        case "2":
                            sbApply.Append("浏览器搜索;"); break;
                        case "4":
                            sbApply.Append("青藤学习卡;"); break;
                        case "6":
                            sbApply.Append("班级微群;"); break;
                        case "8":
                            sbApply.Append("百度搜索APP;"); break;
                        default:
                            // continue moves on to the next element, so unknown codes are skipped
                            // without output.
                            continue;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(applyType))  //应用范围=0
            {
                // Commas in applyType become dashes, e.g. "a,b" is returned as "a-b".
                sbApply.Append(applyType.Replace(',', '-') + ";");
            }
            return sbApply.ToString().TrimEnd(';');
        }

        // 获取修改表的内部稿件流量类型
        private static string[] GetTraffTypeIn(string arrApplyType)
        {
            if (string.IsNullOrEmpty(arrApplyType))
            {
                return null;
            }
            List<string> listApply = new List<string>();
            if ("0".Equals(arrApplyType))
            {
                // The whole input "0" becomes the single code "2".
                listApply.Add("2");
            }
            else
            {
                string[] temp = arrApplyType.Split(';');
                if (temp == null || temp.Length == 0)
                {
                    return null;
                }
                foreach (var item in temp)
                {
                    switch (item)
                    {
                        // Each label maps to its numeric code, e.g. "浏览器搜索;百度搜索APP" gives
                        // {"32","64"}.
                        case "浏览器搜索": listApply.Add("32"); break;
                        case "青藤学习卡": listApply.Add("4"); break;
                        case "班级微群": listApply.Add("1"); break;
                        case "百度搜索APP": listApply.Add("64"); break;
                        default:
                            // A "白名单号(...)" item is split on '|', and each part, given as 1–4 or
                            // as its name, is stored by name; other parts are dropped. E.g.
                            // "班级微群;白名单号(1|百度贴吧)" gives {"1","百度推荐流","百度贴吧"}.
                            if (item.StartsWith("白名单号("))
                            {
                                string[] arrSub = item.Replace("白名单号(", "").TrimEnd(')').Split('|');
                                if (arrSub == null || arrSub.Length == 0)
                                {
                                    return null;
                                }
                                foreach (var sub in arrSub)
                                {
                                    switch (sub)
                                    {
                                        case "1": case "百度推荐流": listApply.Add("百度推荐流"); break;
                                        case "2": case "百度贴吧": listApply.Add("百度贴吧"); break;
                                        case "3": case "内容流": listApply.Add("内容流"); break;
                                        case "4": case "优质视频": listApply.Add("优质视频"); break;
                                    }
                                }
                            }
                            else
                            {
                                // Any item that is neither a known label nor a whitelist group
                                // makes the whole result null, discarding what was collected so
                                // far.
                                return null;
                            }
                            break;
                    }
                }
            }
            return listApply.ToArray();
        }

        private static string getRefusal(string[] sApply)
        {
            if (sApply == null || sApply.Length == 0)
            {
                return null;
            }
            //无可选项情况
            if (sApply.Length == 1 && ResourceSDKV3.SelecteTF.Equals(sApply[0]))
            {
                // A lone SelecteTF entry encodes as "0", the same value getTraffType turns back
                // into SelecteTF.
                return "0";
            }
            StringBuilder sbRefusal = new StringBuilder();
            List<string> sbApply = new List<string>();
            foreach (var item in sApply)
            {
                // The codes match those GetTraffTypeIn(string) produces: its result
                // {"1","百度推荐流","百度贴吧"} comes back as "班级微群;白名单号(百度推荐流|百度贴吧)". Entries that match
                // no case are ignored.
                switch (item)
                {
                    case "32":
                        sbRefusal.Append("浏览器搜索;");
                        break;
                    case "4":
                        sbRefusal.Append("青藤学习卡;");
                        break;
                    case "1":
                        sbRefusal.Append("班级微群;");
                        break;
                    // The whitelist-related values are collected separately and written as one
                    // grouped "白名单号(...)" item after the plain scopes, not in input order. "64"
                    // is written as its own 百度搜索APP item.
                    case "64":
                        sbRefusal.Append("百度搜索APP;");
                        break;
                    case "百度推荐流":
                    case "百度贴吧":
                    case "内容流":
                    case "优质视频":
                        sbApply.Add(item);
                        break;
                }
            }

            if (sbApply.Count > 0)
            {
                StringBuilder sbRefusalTemp = new StringBuilder();
                // sbApply only ever receives the four values listed in the switch above, so the
                // plain "白名单号" item is written only if that set includes it.
                if (sbApply.FindIndex(c => c.Equals("白名单号")) >= 0)
                {
                    sbRefusal.Append("白名单号;");
                }
                else
                {
                    sbRefusalTemp.Append("白名单号(");
                    foreach (var item in sbApply)
                    {
                        switch (item)
                        {
                            case "百度推荐流":
                                sbRefusalTemp.Append("百度推荐流|");
                                break;
                            case "百度贴吧":
                                sbRefusalTemp.Append("百度贴吧|");
                                break;
                            case "内容流":
                                sbRefusalTemp.Append("内容流|");
                                break;
                            case "优质视频":
                                sbRefusalTemp.Append("优质视频|");
                                break;
                        }
                    }
                    //拼接
                    sbRefusal.Append(sbRefusalTemp.ToString().TrimEnd('|') + ");");
                }
            }

            // If nothing matched, the result is an empty string, not null.
            return sbRefusal.ToString().TrimEnd(';');
        }

        // 根据数组获取流量类型
        private static string[] getTraffType(string refusal)
        {
            if (string.IsNullOrEmpty(refusal))
            {
                return null;
            }

            List<string> listApply = new List<string>();
            if ("0".Equals(refusal))
            {
                // "0" is the encoded "no option" value and decodes to a single SelecteTF entry.
                listApply.Add(ResourceSDKV3.SelecteTF);
                return listApply.ToArray();
            }

            string[] temp = refusal.Split(';');
            if (temp == null || temp.Length == 0)
            {
                return null;
            }
            foreach (var item in temp)
            {
                // Only "1", "2" and "3" are recognised, becoming the names GetMovementsIn reads;
                // anything else is dropped, e.g. "1;3;9" gives {"百度推荐流","内容流"}.
                switch (item)
                {
                    case "1":
                        listApply.Add("百度推荐流");break;
                    case "2":
                        listApply.Add("百度贴吧");break;
                    case "3":
                        listApply.Add("内容流");break;
                }
            }
            return listApply.ToArray();
        }

        private static string GetMovementsIn(string[] arrApply)
        {
            if (arrApply == null || arrApply.Length == 0)
            {
                return null;
            }
            //无可选项情况
            if (arrApply.Length == 1 && ResourceSDKV3.SelecteTF.Equals(arrApply[0]))
            {
                // Null or empty input gives null, while a lone SelecteTF gives "0", the same
                // encoding getRefusal uses.
                return "0";
            }

            StringBuilder sbApply = new StringBuilder();
            foreach (var item in arrApply)
            {
                // Continuing the getTraffType example, {"百度推荐流","内容流"} becomes "禁投当日后N次;禁投当月后N次";
                // names outside the three cases, such as "优质视频", add nothing.
                switch (item)
                {
                    case "百度推荐流":
                        sbApply.Append("禁投当日后N次;"); break;
                    case "百度贴吧":
                        sbApply.Append("禁投当周后N次;"); break;
                    case "内容流":
                        sbApply.Append("禁投当月后N次;"); break;
                }
            }
            return sbApply.ToString().TrimEnd(';');
        }
    }
}
