/*
 * Validation helpers for editor fields: wildcard checks on titles, descriptions and region
 * templates, a lazily built special-word regex, domain checks of URLs against per-account allowed
 * domains and a fixed allow-list, small string utilities, and builders that turn check outcomes
 * into ValidResult and LocalStatusModel records. The public *WildValid methods run private checks
 * in a fixed order and map the first failing one to an error code through GetValidCommon. A null
 * return from them means the input passed. DomainValid fetches the account's domains and goes
 * through the List overload of ValidateDomain, which uses IsAllowUrl and GetHostName.
 * GetLocalStatus and GetLocalStatusModel keep one entry per column in a list the caller supplies.
 */
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using QuaveNor;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.BaiduSEM.Valid
{
    /// <summary>
    /// 校验方法集合
    /// </summary>
    public class ValidCommon
    {
        /// <summary>
        /// The hidden message table the callers read by number. The table is not part of the
        /// sources: a lookup answers "#" and the number it was given; nothing is decoded.
        /// </summary>
        public static string DecodeMsg(int aId) => "#" + aId;

        /// <summary>
        /// One logger for the class; the catch blocks below log through it and then fall back to a
        /// default result instead of rethrowing.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #region 校验通配符
        /// <summary>
        /// Non-empty keys returned by the private checks; the public callers here only test whether
        /// the result is empty, so the text itself does not leave the class.
        /// </summary>
        private static string mStr_UnMatchedBrackets = "UNMATCHED_BRACKETS";
        private static string mStr_UnMatchedSpecialCharacter = "UNMATCHED_SPECIAL_CHARACTER";
        private static string mStr_UnMatchedCount2 = "UNMATCHED_COUNT";
        private static string mStr_ExceedMaxUnmatchedBrackets = "EXCEED_MAX_UNMATCHED_BRACKETS";
        private static string mStr_CouplePattern = "COUPLE_PATTERN_PLACEHOLDER";
        /// <summary>
        /// Built during static initialisation from mStr_CouplePattern, which is declared above it
        /// so it is already set; if the two were swapped the pattern would still be null when the
        /// Regex is constructed. IsCouple treats any match as a failure.
        /// </summary>
        private static Regex _CoupleRegex = new Regex(mStr_CouplePattern);
        #endregion 校验通配符

        #region 公用校验

        /// <summary>
        /// 计划、单元的推荐词校验（包括蓝海2.0推荐词）
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValidResult DescWildValid(string description)
        {
            // Any exception from the three checks, such as one raised by a null description, is
            // logged and the method returns null, so a check that throws counts as a pass.
            try
            {
                #region 特殊字符校验
                string tCheckStr;
                //特殊字符校验
                tCheckStr = CheckSpecialCharater(description);
                if (!string.IsNullOrEmpty(tCheckStr))
                {
                    // Checks stop at the first failure, in the order brace count, IsCouple, more
                    // than five '{'; 1307 is the code this method uses for the brace-count
                    // failure.
                    return ValidCommon.GetValidCommon(1307);
                }
                #endregion
                #region 未匹配符号校验
                //未匹配符号校验
                tCheckStr = IsCouple(description);
                if (!string.IsNullOrEmpty(tCheckStr))
                {
                    return ValidCommon.GetValidCommon(1305);
                }
                #endregion
                #region 最大未匹配符号个数校验
                //最大未匹配符号个数校验
                tCheckStr = GetMaxUnmatchedCount(GetStringExcludeRegion(description));
                if (!string.IsNullOrEmpty(tCheckStr))
                {
                    return ValidCommon.GetValidCommon(909200);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error("描述通配符校验异常", ex);
            }

            // Null means the description passed every check, or that a check threw.
            return null;
        }

        /// <summary>
        /// 推广创意标题通配符校验
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValidResult TitleWildValid(string title)
        {
            //特殊字符校验
            string tCheckStr;
            // Same checks and order as DescWildValid, with the title codes 1306 and 1304; there is
            // no catch here, so a null title throws to the caller.
            tCheckStr = CheckSpecialCharater(title);
            if (!string.IsNullOrEmpty(tCheckStr))
            {
                return ValidCommon.GetValidCommon(1306);
            }

            //未匹配符号校验
            tCheckStr = IsCouple(title);
            if (!string.IsNullOrEmpty(tCheckStr))
            {
                return ValidCommon.GetValidCommon(1304);
            }

            //最大未匹配符号个数校验
            tCheckStr = GetMaxUnmatchedCount(GetStringExcludeRegion(title));
            if (!string.IsNullOrEmpty(tCheckStr))
            {
                return ValidCommon.GetValidCommon(909200);
            }
            return null;
        }


        /// <summary>
        /// 地域包通配符校验
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValidResult RegionWildValid(string str)
        {
            //未匹配符号校验
            if (!string.IsNullOrEmpty(IsUnMatchedBackets(str)))
            {
                // Only the '<' count is tested: more than one occurrence fails with 909018, none
                // or one passes, and '{' braces are not looked at.
                return ValidCommon.GetValidCommon(909018);
            }

            return null;
        }

        /// <summary>
        /// 校验{}是否成对出现
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string CheckSpecialCharater(string e)
        {
            //校验{}是否成对出现
            int leftCount, rightCount;
            // Only the totals are compared, not their order: "}a{" has one of each and passes,
            // while "{a}{" fails.
            leftCount = e.Count(item => item == '{');
            rightCount = e.Count(item => item == '}');

            if (leftCount != rightCount)
            {
                return mStr_UnMatchedSpecialCharacter;
            }

            return "";
        }


        /// <summary>
        /// 校验尖括号数量
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string IsUnMatchedBackets(string e)
        {
            if (e.Contains("<"))
            {
                // Occurrences are counted as the length lost by deleting every '<'; for "<a<b" the
                // length drops from 4 to 2, giving 2, which is over the limit of one.
                string tExclude = e.Replace("<", "");
                int tLength = (e.Length - tExclude.Length) / "<".Length;//计算一个字符在字符串中出现的次数的函数
                if (tLength > 1)
                {
                    return mStr_ExceedMaxUnmatchedBrackets;
                }
            }
            // Null, not an empty string, signals a pass; callers test with string.IsNullOrEmpty,
            // so both forms work.
            return null;
        }

        /// <summary>
        /// 最大未匹配符号个数校验
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetMaxUnmatchedCount(string e)
        {
            // Five '{' are allowed and a sixth fails; '}' is not counted.
            if (e.Count(item => item == '{') > 5)
            {
                return mStr_UnMatchedCount2;
            }
            return null;
        }

        /// <summary>
        /// 未匹配符号校验
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string IsCouple(string e)
        {
            // A match of the constant pattern anywhere in the string fails the input.
            if (_CoupleRegex.IsMatch(e))
            {
                return mStr_UnMatchedBrackets;
            }
            return "";
        }

        #region 蓝海相关
        /// <summary>
        /// 特殊词核查
        /// </summary>
        public static List<string> mSpecialWordList = new List<string>
        {
            "内推","跳转","微信","qq","拉新","助点","帮忙刷","赞","帮助","必胜主义","必定成"
            ,"稳赚","助力","减额","减免","退还","交纳","报考","入学","送一","免一","白送"
            ,"免光","还享受","送大额","免赔","免致","特惠促销","$","»","®","?"
        };

        /// <summary>
        /// Compiled on the first call from the fixed alternation plus mSpecialWordList; later edits
        /// to the public list do not reach a regex that is already built.
        /// </summary>
        static Regex _SpecialWordRegex;
        /// <summary>
        /// QQ、微信、手机、美国、蓝海决策衡量-质量度专用：结构校验-特殊词校验
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string SpecialWordValidValid(string aInputStr)
        {
            try
            {
                Match wMatch;
                //特殊词组正则表达式检查
                lock (mSpecialWordList)
                {
                    // Tested inside the lock on mSpecialWordList so that concurrent first calls
                    // build the pattern only once; the field is assigned nowhere else.
                    if (_SpecialWordRegex == null)
                    {
                        StringBuilder wStringBuilder = new StringBuilder();
                        // The fixed part ends with '|', which is why the first list word is
                        // appended with no separator and each later one is preceded by one.
                        wStringBuilder.Append("((广告)|(金额)|(减免)|(高考)|(政策性)|(特惠)|(礼包)|(税)|(减(\\s)?(半))|(斩)|(((优惠)|(特价)|(促销)|(贷款)|(保障))(\\s)?((价格)|(活动)|(金额)|(措施)|(折扣)|(服务)|(专区)|(满(礼|返))))|((财政){1}|(上学){1}(补贴)|(补助)|(一?零?二?三?四?五?万?)+((优惠)|(折扣)|(政策)|(免费)|(大额)|(特价))+((优惠)|(折扣)|(政策)|(免费)|(大额)|(特价)|(才)|(有))+)|");
                        bool tFirst = true;
                        foreach (string tWord in mSpecialWordList)
                        {
                            // Words are trimmed and blank entries skipped; Regex.Escape makes
                            // entries such as "$" and "?" match literally instead of acting as
                            // regex syntax.
                            string tTrimWord = tWord.Trim();
                            if (!string.IsNullOrEmpty(tTrimWord))
                            {
                                if (!tFirst)
                                {
                                    wStringBuilder.Append("|");
                                }
                                wStringBuilder.Append(Regex.Escape(tTrimWord));
                                tFirst = false;
                            }
                        }
                        wStringBuilder.Append(")");
                        // No RegexOptions are given, so matching is case-sensitive: the entry "qq"
                        // does not match "QQ".
                        _SpecialWordRegex = new Regex(wStringBuilder.ToString());
                    }
                }
                // The leftmost match is returned: for "加我微信" the result is "微信". An empty string
                // means no special word was found or the check threw.
                wMatch = _SpecialWordRegex.Match(aInputStr);
                if (wMatch.Success)
                {
                    return wMatch.Value;
                }
            }
            catch (Exception ex)
            {
                Log.Error("蓝海决策衡量-质量度专用：结构校验特殊词校验", ex);
            }
            return "";
        }

        #endregion
        #endregion

        /// <summary>
        /// 校验域名
        /// </summary>
        /// <param name="aKey">账户id</param>
        /// <param name="url">创意URL</param>
        /// <param name="EndsWith">模糊匹配方式，默认为false，可指定true</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool DomainValid(long aKey, string url, bool EndsWith = false)
        {
            try
            {
                //校验域名
                List<string> domains = AllowDomainFactory.GetPCAllowDomain(aKey);
                // A null or empty domain list means the account has no restriction, and every url
                // passes.
                if (domains != null && domains.Count > 0)
                {
                    // Delegates to the List overload, which also passes empty urls and urls on the
                    // built-in allow-list.
                    return ValidateDomain(domains, url, EndsWith);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the domain lookup or from the comparison both end up here.
                Log.Error("域名校验异常", ex);
                //报错就算通过吧。。
                return true;
            }
        }

        #region 字符串处理方法
        /// <summary>
        /// 获取字符结点的Length属性值，两个中文字符等于4，两个英文字符等于2
        /// </summary>
        /// <param name="inputStr">字符串</param>
        /// <returns>字符的Length属性值</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetLength(string inputStr)
        {
            try
            {
                //两个中文字符等于4，两个英文字符等于2
                if (null == inputStr || string.IsNullOrEmpty(inputStr.Trim()))
                {
                    return 0;
                }
                // The count is the number of Encoding.Default bytes in the trimmed text, so the
                // two-per-Chinese-character rule holds only where that encoding is a double-byte
                // code page; under UTF-8 such a character counts 3, while ASCII counts 1.
                return Encoding.Default.GetByteCount(inputStr.Trim());
            }
            catch (Exception ex)
            {
                Log.Error("获取字符结点的Length属性值", ex);
            }
            return 0;
        }


        /// <summary>
        /// 字符串是否为空
        /// </summary>
        /// <param name="inputStr">字符串</param>
        /// <returns>true：空白字符串 false：非空白字符串</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(string inputStr)
        {
            try
            {
                // Whitespace-only strings count as empty, unlike with string.IsNullOrEmpty.
                if (null == inputStr || string.IsNullOrEmpty(inputStr.Trim()))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error("字符串是否为空", ex);
            }
            return true;
        }

        /// <summary>
        /// 校验url是否以"http://"、"https://"开头
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CheckURLHttpHeader(string url)
        {
            try
            {
                if (url.ToLower().StartsWith("http://") || url.ToLower().StartsWith("https://"))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error("URL格式校验异常", ex);
            }
            return false;
        }
        #endregion

        #region 其他校验方法

        /// <summary>
        /// Each pattern string is declared before its Regex so that static initialisation finds it
        /// set; all are compiled once with IgnoreCase and shared across calls.
        /// </summary>
        private static string _phonePattern = "PHONE_PATTERN_PLACEHOLDER_1";
        private static Regex _phoneRegex = new Regex(_phonePattern, RegexOptions.IgnoreCase);
        private static string _phonePattern2 = "PHONE_PATTERN_PLACEHOLDER_2";
        private static Regex _phoneRegex2 = new Regex(_phonePattern2, RegexOptions.IgnoreCase);
        private static string _phonePattern61 = "PHONE_PATTERN_PLACEHOLDER_3";
        private static Regex _phoneRegex61 = new Regex(_phonePattern61, RegexOptions.IgnoreCase);
        private static string _phonePattern71 = "PHONE_PATTERN_PLACEHOLDER_4";
        private static Regex _phoneRegex71 = new Regex(_phonePattern71, RegexOptions.IgnoreCase);
        private static string _NumberPattern2 = "NUMBER_PATTERN_PLACEHOLDER";
        private static Regex _NumberRegex2 = new Regex(_NumberPattern2, RegexOptions.IgnoreCase);

        /// <summary>
        /// 始终允许的地址
        /// </summary>
        private static List<string> allowUrlArr = new List<string>
        {
            "allowed-url-01.example","allowed-url-02.example","allowed-url-03.example","allowed-url-04.example"
            ,"allowed-url-05.example","allowed-url-06.example","allowed-url-07.example","allowed-url-08.example"
            ,"allowed-url-09.example","allowed-url-10.example","allowed-url-11.example"
        };

        /// <summary>
        /// 校验手机和网址
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PhoneRegex(string aValue)
        {
            #region 校验手机、网址等特殊字符
            // The four patterns are tried in turn and the first match returns true; a null value
            // makes Regex.IsMatch throw ArgumentNullException, and there is no catch.
            if (_phoneRegex.IsMatch(aValue))
            {
                return true;
            }
            if (_phoneRegex2.IsMatch(aValue))
            {
                return true;
            }
            if (_phoneRegex61.IsMatch(aValue))
            {
                return true;
            }
            if (_phoneRegex71.IsMatch(aValue))
            {
                return true;
            }
            #endregion 校验手机、网址等特殊字符
            return false;
        }

        /// <summary>
        /// 判断是否为数字
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsNumber(string aValue)
        {
            // IsMatch succeeds on a match anywhere in the value unless the pattern itself is
            // anchored, so the result depends entirely on _NumberPattern2.
            if (_NumberRegex2.IsMatch(aValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取排除地域模版后的字符
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetStringExcludeRegion(string sourceStr)
        {
            // Every '<' is removed and nothing else; a null sourceStr throws
            // NullReferenceException.
            return sourceStr.Replace("<", "");
        }

        /// <summary>
        /// 获取排除标点符号后的字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPunctuationString(string str)
        {
            // Only the single quote is removed; other punctuation stays.
            return str.Replace("'", "");
        }

        /// <summary>
        /// 获取排除{}后的字符
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetStringExcludeBrackets(string sourceStr)
        {
            // Null, empty or brace-free input is returned unchanged without scanning.
            if (string.IsNullOrEmpty(sourceStr) || !sourceStr.Contains("{"))
            {
                return sourceStr;
            }

            // Each '{' is paired with the first '}' after it and both are removed; i is not
            // advanced after a removal, so the character shifted into position i is examined next.
            // For "a{b}c{d" the result is "abc{d", and "{{x}}" reduces to "x" in two passes at
            // index 0.
            for (int i = 0; i < sourceStr.Length; )
            {
                Char c = sourceStr[i];
                if (c.Equals('{'))
                {
                    int j = i + 1;
                    for (; j < sourceStr.Length; j++)
                    {
                        if (sourceStr[j].Equals('}'))
                        {
                            break;
                        }
                    }
                    if (j < sourceStr.Length)
                    {
                        // The later index j is removed first so that index i still points at the
                        // '{'.
                        sourceStr = sourceStr.Remove(j, 1);
                        sourceStr = sourceStr.Remove(i, 1);
                    }
                    else
                    {
                        // A '{' with no '}' after it is kept and skipped; a '}' with no '{' before
                        // it is never removed.
                        i++;
                    }
                }
                else
                {
                    i++;
                }
            }
            return sourceStr;
        }

        /// <summary>
        ///  获得域名主体
        /// </summary>
        /// <param name="url">需要获得域名主体的url</param>
        /// <returns>返回domain name</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetHostName(string url)
        {
            if (url.ToLower().IndexOf("http") != 0)
            {
                url = "http://" + url;
            }
            string hostname;
            Uri uri;
            try
            {
                uri = new Uri(url);
                hostname = uri.Host;
            }
            catch
            {
                // Any url that Uri rejects yields an empty string, which ValidateDomain treats as
                // no match.
                return string.Empty;
            }

            // Only the first suffix in array order that the host ends with, ignoring case, is
            // stripped, so the multi-part suffixes must stay ahead of the single ones: with ".hk"
            // first, "shop.com.hk" would lose only ".hk".
            foreach (string ch in new string[]{".com.br",".ind.br",".com.cn",".net.cn",".gov.cn",".org.cn",
                                               ".com.hk",".org.hk",".com.tw",".org.tw",".net.tw",".tw.cn",
                                               ".edu.au",".net.au",".org.au",".gov.au",".com.au",
                                               ".eu.com",".us.com",".gr.com",".jpn.com", ".com.mx", ".com.es", ".qc.com", 
                                               ".com","cn.com",".hk", ".by", ".cz", ".de", ".dk", ".es", ".fi", ".fr", 
                                               ".gr", ".hu", ".it", ".jp", ".kr", ".mx", ".net", ".nl", ".no", ".pl", 
                                               ".pt", ".ru", ".se", ".tr", ".tw", ".uk", ".us", ".org", ".im"})
            {
                string s = ch ?? "";
                if (hostname.EndsWith(s, true, null))
                {
                    hostname = hostname.Substring(0, hostname.Length - s.Length);
                    break;
                }
            }

            int i1 = hostname.LastIndexOf(".");
            hostname = uri.Host.Substring(i1 + 1);
            return hostname;
        }

        /// <summary>
        /// The allowed addresses are matched against the host of the url, either exactly or as a
        /// parent domain of it.
        /// </summary>
        private static bool IsAllowUrl(string url)
        {
            // Bare hosts get the scheme added as in GetHostName; an unparsable url gives an empty
            // host, which matches no entry.
            if (url.ToLower().IndexOf("http") != 0)
            {
                url = "http://" + url;
            }
            Uri uri;
            string tHost = Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.Host : string.Empty;
            foreach (string arrAllow in allowUrlArr)
            {
                // A host matches an entry exactly or as any subdomain: for the entry "x.example",
                // "shop.x.example" matches but "myx.example" does not, because the dot is
                // required.
                if (tHost.Equals(arrAllow, StringComparison.OrdinalIgnoreCase) || tHost.EndsWith("." + arrAllow, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 比对url域名是否在允许范围 
        /// </summary>
        /// <param name="domainUrl">域名</param>
        /// <param name="url">url</param>
        /// <param name="EndsWith">模糊匹配方式，默认为false，可指定true</param>
        /// <returns>true匹配 false不匹配</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ValidateDomain(string domainUrl, string url, bool EndsWith = false)
        {
            // An empty allowed domain never matches.
            if (string.IsNullOrEmpty(domainUrl))
            {
                return false;
            }
            string domain = GetHostName(domainUrl);
            string domainUrlTemp = GetHostName(url);

            // If the allowed domain cannot be parsed, the url fails; an unparsable url gives an
            // empty name, which cannot equal a non-empty domain.
            if (string.IsNullOrEmpty(domain))
            {
                return false;
            }

            if (!EndsWith)
            {
                return domain.ToLower() == domainUrlTemp.ToLower();
            }
            else
            {
                string tLower = domain.ToLower();
                if (tLower == domainUrlTemp.ToLower() && url.ToLower().EndsWith(tLower))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 比对url域名是否在域名数组 
        /// </summary>
        /// <param name="domainUrls">域名数组</param>
        /// <param name="url">url</param>
        /// <param name="EndsWith">模糊匹配方式，默认为false，可指定true</param>
        /// <returns>true匹配 false不匹配</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ValidateDomain(string[] domainUrls, string url, bool EndsWith = false)
        {
            // A null or empty array means nothing is allowed and the url fails; DomainValid treats
            // an empty list as a pass before it reaches the List overload.
            if (domainUrls != null && domainUrls.Length > 0)
            {
                // An empty url passes, and so does any url on allowUrlArr, before the domains are
                // compared.
                if (string.IsNullOrEmpty(url))
                {
                    return true;
                }

                if (IsAllowUrl(url))
                {
                    return true;
                }

                bool returnData = false;

                // Stops at the first domain that matches; the result stays false when none does.
                foreach (string temp in domainUrls)
                {
                    returnData = ValidateDomain(temp, url, EndsWith);
                    if (returnData)
                    {
                        break;
                    }
                }
                return returnData;
            }
            return false;
        }

        /// <summary>
        /// 比对url域名是否在域名数组 
        /// </summary>
        /// <param name="domainUrls">域名数组</param>
        /// <param name="url">url</param>
        /// <param name="EndsWith">模糊匹配方式，默认为false，可指定true</param>
        /// <returns>true匹配 false不匹配</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ValidateDomain(List<string> domainUrls, string url, bool EndsWith = false)
        {
            // Same rules as the array overload: an empty list fails, an empty or allow-listed url
            // passes, and otherwise any matching entry passes.
            if (domainUrls != null && domainUrls.Count > 0)
            {
                if (string.IsNullOrEmpty(url))
                {
                    return true;
                }

                if (IsAllowUrl(url))
                {
                    return true;
                }

                bool returnData = false;
                
                foreach (string temp in domainUrls)
                {
                    returnData = ValidateDomain(temp, url, EndsWith);
                    if (returnData)
                    {
                        break;
                    }
                }
                return returnData;
            }
            return false;
        }

        #endregion 其他校验方法

        #region 其他方法
        /// <summary>
        /// 返回报错
        /// </summary>
        /// <param name="aCode"></param>
        /// <param name="aColumnName"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValidResult GetValidCommon(Int64 aCode, string aColumnName = null)
        {
            // The message comes from ErrorManager for this code; callers passing an int such as
            // 1307 bind here because the other overload takes strings.
            return new ValidResult()
            {
                ColumnName = aColumnName,
                ErrorCode = aCode,
                Message = ErrorManager.GetErrorMessage(EPlatform.Xiaolu, aCode, "")
            };
        }

        /// <summary>
        /// 返回报错
        /// </summary>
        /// <param name="aColumnName"></param>
        /// <param name="Message"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValidResult GetValidCommon(string aColumnName = null, string Message = null)
        {
            // Sets only the column and the message, leaving ErrorCode at its default; a call with
            // no arguments binds to this overload, since the other needs a code.
            return new ValidResult()
            {
                ColumnName = aColumnName,
                Message = Message
            };
        }

        /// <summary>
        /// 获取本地校验状态
        /// </summary>
        /// <param name="_ErrorModel"></param>
        /// <param name="_LocalErrors"></param>
        /// <param name="ValidColumn"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetLocalStatus(ValidResult _ErrorModel, List<LocalStatusModel> _LocalErrors, string ValidColumn)
        {
            // A non-null result records an error for ValidColumn and a null result clears it;
            // either way, at most one entry for that column remains, and RemoveAll changes the
            // caller's list in place.
            if (_ErrorModel != null)
            {
                if (_LocalErrors == null)
                {
                    // A new list is created only here; because the parameter holds a copy of the
                    // reference, the caller's variable stays null and sees the entry only through
                    // the returned JSON.
                    _LocalErrors = new List<LocalStatusModel>();
                }
                else
                {
                    //获取此校验的错误错误，因为每次修改都会重新校验，只会保留最后一次的校验状态，所以这里需要先移除同Column报错，重新加入
                    _LocalErrors.RemoveAll(item => item.ColumnName == ValidColumn);
                }
                _LocalErrors.Add(new LocalStatusModel()
                {
                    ColumnName = ValidColumn,
                    ErrorCode = _ErrorModel.ErrorCode
                });
            }
            else
            {
                // With no error and a null list, nothing is changed and the method returns an
                // empty string.
                if (_LocalErrors != null)
                {
                    //获取此校验的错误错误，因为每次修改都会重新校验，只会保留最后一次的校验状态，所以这里需要先移除同Column报错，重新加入
                    _LocalErrors.RemoveAll(item => item.ColumnName == ValidColumn);
                }
            }

            // An empty string, not "[]", stands for no local errors; for example, a list holding
            // Title 1306 and Desc 1307, passed with ValidColumn Desc and a null result, serializes
            // with only the Title entry.
            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                return "";
            }

            return MyJson.SerializeObject(_LocalErrors);
        }

        /// <summary>
        /// 获取本地校验状态
        /// </summary>
        /// <param name="_ErrorModel"></param>
        /// <param name="_LocalErrors"></param>
        /// <param name="ValidColumn"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<LocalStatusModel> GetLocalStatusModel(ValidResult _ErrorModel, List<LocalStatusModel> _LocalErrors, string ValidColumn)
        {
            // Same update as GetLocalStatus, but the list itself is returned: a new list when the
            // caller passed null with an error, the caller's own list otherwise, and null when
            // both the list and the result are null.
            if (_ErrorModel != null)
            {
                if (_LocalErrors == null)
                {
                    _LocalErrors = new List<LocalStatusModel>();
                }
                else
                {
                    //获取此校验的错误错误，因为每次修改都会重新校验，只会保留最后一次的校验状态，所以这里需要先移除同Column报错，重新加入
                    _LocalErrors.RemoveAll(item => item.ColumnName == ValidColumn);
                }
                _LocalErrors.Add(new LocalStatusModel()
                {
                    ColumnName = ValidColumn,
                    ErrorCode = _ErrorModel.ErrorCode
                });
            }
            else
            {
                if (_LocalErrors != null)
                {
                    //获取此校验的错误错误，因为每次修改都会重新校验，只会保留最后一次的校验状态，所以这里需要先移除同Column报错，重新加入
                    _LocalErrors.RemoveAll(item => item.ColumnName == ValidColumn);
                }
            }

            return _LocalErrors;
        }


        /// <summary>
        /// 获取本地校验状态
        /// </summary>
        /// <param name="aResult"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<LocalStatusModel> GetErrorModels(List<ValidResult> aResult)
        {
            // Null or empty input yields a new empty list, never null.
            if (aResult == null || aResult.Count == 0)
            {
                return new List<LocalStatusModel>();
            }
            List<LocalStatusModel> wResult = new List<LocalStatusModel>();
            // One entry per result, in order; several entries for the same column are all kept,
            // unlike in GetLocalStatus.
            foreach(ValidResult item in aResult)
            {
                wResult.Add(new LocalStatusModel()
                {
                    ColumnName = item.ColumnName,
                    ErrorCode = item.ErrorCode
                });
            }
            return wResult;
        }
        #endregion
    }
}
