/*
 * Static validation helpers for the editor: brace and character checks on ad titles and
 * descriptions, pattern lookups on keywords and names, phone and number formats, landing-URL
 * domain limits, and per-column error bookkeeping. The text checks run a fixed sequence of private
 * tests and turn the first failure into a ValidResult through GetValidCommon. Domain checks reduce
 * both URLs to a registrable name with GetHostName, and a built-in host whitelist lets some URLs
 * pass before the allowed list is consulted. The only shared state is the static regexes: most are
 * built with the class, and two are created on their first use.
 */
using Prilarix.Common;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.SogouSEM.Valid
{
    /// <summary>
    /// Stateless apart from static regex fields, so every member is called on the type and results
    /// depend only on the arguments and the external lookups.
    /// </summary>
    public class ValidCommon
    {
        #region 正则表达式
        /// <summary>
        /// 核查广告描述通配符{}是否成对出现
        /// </summary>
        static string ruleMessage_01 = @"括号必须成对出现";

        /// <summary>
        /// 匹配出特殊划线词或复数划线
        /// </summary>
        static string rule_02 = @"\{(?<=\{)[^\}]+(?=\})\}";
        /// <summary>
        /// Built on the first call to GeneralSpecialWordValid and reused afterwards.
        /// </summary>
        static Regex regexGeneralSpecialWord = null;
        static string rule_03 = @"_";
        /// <summary>
        /// Built on the first call to NameSpecialWordValid and reused afterwards.
        /// </summary>
        static Regex regexNameSpecialWord = null;

        /// <summary>
        /// 广告创意字符校验
        /// </summary>
        static string rule_1_1 = @"[^\x00-\xff]";
        /// <summary>
        /// Matches any single character outside \x00-\xff, so plain ASCII and Latin-1 text never
        /// matches.
        /// </summary>
        static Regex regex6 = new Regex(rule_1_1);

        /// <summary>
        /// Message returned by MyGetWildCardFormat whenever regex6 finds a match.
        /// </summary>
        static string regex6CN = @"广告描述中无汉字";

        #endregion


        #region 敏感词验证


        /// <summary>
        /// 广告创意通配符验证（描述）
        /// </summary>
        public static ValidResult DescWildValid(string description, string aColumnName)
        {

            // A null description makes the LINQ Count in CheckUnpaired throw; the catch logs it
            // and the method returns null, the same result as passing.
            try
            {
                // Checks run in a fixed order and the first failure is returned, so a text with
                // unbalanced braces never reaches the character or count tests.
                if (!string.IsNullOrEmpty(CheckUnpaired(description)))
                {
                    return GetValidCommon(1307, aColumnName);
                }

                // The description variant has its own codes for the first two checks and shares
                // 909200 with the title check.
                if (!string.IsNullOrEmpty(MyGetWildCardFormat(description)))
                {
                    return GetValidCommon(1305, aColumnName);
                }
                // Empty "{}" pairs are removed before counting, so only '{' characters that open
                // non-empty or unclosed regions count toward the limit of 5.
                if (!string.IsNullOrEmpty(NotToMuchWildcard(GetStringExcludeRegion(description))))
                {
                    return GetValidCommon(909200, aColumnName);
                }

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("基本全部正则验证失败", ex);
            }

            // A null result means every check passed; callers treat a non-null ValidResult as the
            // error.
            return null;

        }
        /// <summary>
        /// 广告创意通配符验证（标题）
        /// </summary>
        public static ValidResult TitleWildValid(string title, string aColumnName)
        {
            // There is no try block here, so a null title makes Count throw to the caller, unlike
            // DescWildValid.
            if (!string.IsNullOrEmpty(CheckUnpaired(title)))
            {
                return GetValidCommon(1306, aColumnName);
            }

            if (!string.IsNullOrEmpty(MyGetWildCardFormat(title)))
            {
                return GetValidCommon(1304, aColumnName);
            }
            if (!string.IsNullOrEmpty(NotToMuchWildcard(GetStringExcludeRegion(title))))
            {
                return GetValidCommon(909200, aColumnName);
            }
            return null;

        }

        /// <summary>
        /// 文本替换{}出现多次时返回错误
        /// </summary>
        public static ValidResult RegionWildValid(string str, string aColumnName)
        {
            // Fails only when "{}" occurs two or more times; a single empty pair passes.
            if (!string.IsNullOrEmpty(FindVariable(str)))
            {
                return GetValidCommon(909018, aColumnName);
            }
            return null;

        }

        /// <summary>
        /// Counts braces only and ignores their order, so "}a{" counts as paired. The non-empty
        /// return value is used only as a failure flag.
        /// </summary>
        private static string CheckUnpaired(string e)
        {
            int nOne = e.Count(n => n.Equals('{'));
            int nTwo = e.Count(n => n.Equals('}'));
            if (nOne != nTwo)
            {
                return ruleMessage_01;
            }
            return "";
        }


        /// <summary>
        /// The number of "{}" occurrences comes from the length lost by removing them. For "a{}b{}"
        /// the length drops from 6 to 2, and 4 / 2 = 2, which is greater than 1, so an error is
        /// returned.
        /// </summary>
        private static string FindVariable(string e)
        {
            if (e.Contains("{}"))
            {
                string replaceStr = e.Replace("{}", "");
                // The count comes from non-overlapping replacements, so "{}{}" counts 2 and "{{}}"
                // counts 1.
                if ((e.Length - replaceStr.Length) / "{}".Length > 1)
                {
                    return "文本替换{}中不能包含变量";
                }
            }
            return null;
        }

        /// <summary>
        /// {的数量超过5个时返回错误信息
        /// </summary>
        private static string NotToMuchWildcard(string e)
        {
            // Six or more '{' characters fail; exactly five pass.
            if (e.Count(n => n.Equals('{')) > 5)
            {
                return "创意描述替换文本不能大于5个字符";

            }
            return null;
        }

        /// <summary>
        /// 广告创意通配符匹配
        /// </summary>
        private static string MyGetWildCardFormat(string e)
        {
            // Returns the message on the first character above \xff anywhere in the text,
            // otherwise an empty string.
            if (regex6.IsMatch(e))
            {
                return regex6CN;
            }
            return "";
        }
        #endregion


        #region 关键词敏感词验证

        /// <summary>
        /// Returns the first {…} region with at least one character inside, such as "{red}" from
        /// "buy {red} shoes", or an empty string when there is none. "{}" never matches because the
        /// pattern requires a character between the braces.
        /// </summary>
        public static string GeneralSpecialWordValid(string inputStr)
        {
            try
            {
                if (regexGeneralSpecialWord == null)
                {
                    regexGeneralSpecialWord = new Regex(rule_02);
                }
                // Only the first match is returned; later regions are ignored.
                Match mc = regexGeneralSpecialWord.Match(inputStr);
                if (mc.Success)
                {
                    return mc.Value;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("关键词特殊词表验证失败", ex);
            }

            return "";
        }


        /// <summary>
        /// Returns "_" when the input contains an underscore, otherwise an empty string; a null
        /// input is logged and also gives an empty string.
        /// </summary>
        public static string NameSpecialWordValid(string inputStr)
        {
            try
            {
                if (regexNameSpecialWord == null)
                {
                    regexNameSpecialWord = new Regex(rule_03);
                }
                Match mc = regexNameSpecialWord.Match(inputStr);
                if (mc.Success)
                {
                    return mc.Value;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("账户推广名验证失败", ex);
            }

            return "";
        }


        #endregion

        #region 网址验证(搜狗侧敏感词及域名限制正则)

        /// <summary>
        /// 判断是否超域名
        /// </summary>
        /// <param name="aKey">获取允许域名所用的键</param>
        /// <param name="url">url</param>
        /// <param name="EndsWith">检测url是否以允许域名结尾</param>
        /// <returns></returns>
        public static bool DomainValid(long aKey, string url, bool EndsWith = false)
        {
            try
            {
                // The allowed list is looked up by aKey; a missing or empty list means no
                // restriction.
                List<string> domainUrls = AllowDomainFactory.GetPCAllowDomain(aKey);
                if (domainUrls != null && domainUrls.Count > 0)
                {
                    return ValidateDomain(domainUrls, url, EndsWith);
                }
                // Without any allowed domains, every URL is accepted.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("域名验证失败", ex);
                // A failure in the lookup or the comparison is logged and the URL is accepted
                // rather than rejected.
                return true;
            }
        }


        /// <summary>
        /// 获取字符串的字节长度
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        public static int GetLength(string inputStr)
        {
            try
            {
                // Null and whitespace-only input both count as length 0.
                if (inputStr == null || string.IsNullOrEmpty(inputStr.Trim()))
                {
                    return 0;
                }
                // Leading and trailing whitespace is excluded, and the count follows
                // Encoding.Default, so multibyte characters can count as more than one byte.
                return Encoding.Default.GetByteCount(inputStr.Trim());
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("获取字节长度失败", ex);
                return 0;
            }
        }

        /// <summary>
        /// Whitespace-only strings are treated as empty, unlike string.IsNullOrEmpty.
        /// </summary>
        public static bool IsNullOrEmpty(string inputStr)
        {
            try
            {
                if (inputStr == null || string.IsNullOrEmpty(inputStr.Trim()))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("空值判断失败", ex);
                return true;
            }
        }
        /// <summary>
        /// 检查url是否以http://或https://开头
        /// </summary>
        public static bool CheckURLHttpHeader(string url)
        {
            try
            {
                if (url.ToLower().StartsWith("http://") || url.ToLower().StartsWith("https://"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A null url throws on ToLower; the exception is logged and the method returns
                // false.
                LogHelper.Logger.Error("网址协议头验证失败", ex);
            }

            return false;
        }


        /// <summary>
        /// Matches 11-character strings made of '1', one character from the class, then nine
        /// digits, for example "13812345678".
        /// </summary>
        static string rule_7 = @"^([1][3,4,5,6,7,8,9])[0-9]{9}$";
        static Regex regex7 = new Regex(rule_7, RegexOptions.IgnoreCase);
        /// <summary>
        /// The optional "ddd-" or "dddd-" area code, 7 or 8 digits and an optional "-digits"
        /// extension; for example "010-12345678-123" matches.
        /// </summary>
        static string rule_8 = @"^(\d{3,4}\-)?\d{7,8}$|^(\d{3,4}\-)?\d{7,8}(-\d{1,})?$";
        static Regex regex8 = new Regex(rule_8, RegexOptions.IgnoreCase);
        /// <summary>
        /// Accepts "400" followed by 7 digits, or "400-ddd-dddd".
        /// </summary>
        static string rule_9 = @"^400(\d{7}|\-\d{3}\-\d{4})$";
        static Regex regex9 = new Regex(rule_9, RegexOptions.IgnoreCase);
        /// <summary>
        /// Bare 7- or 8-digit local numbers.
        /// </summary>
        static string rule_10 = @"^(\d{7,8})$";
        static Regex regex10 = new Regex(rule_10, RegexOptions.IgnoreCase);
        /// <summary>
        /// Non-negative decimals without a leading zero in the integer part: "0", "12" and "3.50"
        /// match, while "012", "-1", ".5" and "1." do not.
        /// </summary>
        static string rule_11 = @"^([1-9]\d*|0)(\.\d+)?$";
        static Regex regex11 = new Regex(rule_11, RegexOptions.IgnoreCase);

        /// <summary>
        /// 验证电话号码是否可用
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static bool PhoneRegex(string aValue)
        {
            // True when any of the four patterns matches, so the order of tests does not change
            // the result. A null value makes IsMatch throw, because there is no try block.
            if (regex7.IsMatch(aValue))
            {
                return true;
            }
            if (regex8.IsMatch(aValue))
            {
                return true;
            }
            if (regex9.IsMatch(aValue))
            {
                return true;
            }
            if (regex10.IsMatch(aValue))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        ///正则验证 数字是否可用
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static bool IsNumber(string aValue)
        {
            // Uses the anchored regex11, so surrounding spaces make the value fail.
            if (regex11.IsMatch(aValue))
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// 取出一个字符串通配符以外的值
        /// </summary>
        public static string GetStringExcludeRegion(string sourceStr)
        {
            // Removes only adjacent "{}" pairs: "a{}b{x}" becomes "ab{x}". A null source throws.
            return sourceStr.Replace("{}", "");
        }
        /// <summary>
        /// 取出一个字符串里的标点符号
        /// </summary>
        public static string GetPunctuationString(string str)
        {
            // Removes only the full-width comma '，'; other punctuation is kept.
            return str.Replace("，", "");
        }

        /// <summary>
        /// 返回一个已经去掉成对{}符号的字符串
        /// </summary>
        public static string GetStringExcludeBrackets(string sourceStr)
        {
            // Null and empty inputs are returned unchanged, so the loop below never sees null.
            if (string.IsNullOrEmpty(sourceStr))
            {
                return sourceStr;
            }

            if (!sourceStr.Contains("{"))
            {
                return sourceStr;
            }

            // The index advances only when no pair is removed. After a removal, the character that
            // moved into position i is examined again, which unwraps nested braces: "{{x}}" first
            // becomes "{x}" and then "x".
            for (int i = 0; i < sourceStr.Length;)
            {
                if (sourceStr[i].Equals('{'))//如果{之后还有}，则去除这一对括号
                {
                    int j = i + 1;
                    for (; j < sourceStr.Length; j++)
                    {
                        if (sourceStr[j].Equals('}'))
                        {
                            break;
                        }
                    }
                    // A '{' with no later '}' is left in place and skipped, and a '}' before any
                    // '{' is never removed: "a{b}c{d" becomes "abc{d" and "}{" stays "}{".
                    if (j < sourceStr.Length)
                    {
                        // The later index j is removed first so that index i still points to the
                        // '{'.
                        sourceStr = sourceStr.Remove(j, 1);
                        sourceStr = sourceStr.Remove(i, 1);
                    }
                    else
                    {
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
        /// Domain suffixes for GetHostName, ordered once, longest first (equal lengths keep their
        /// listed order).
        /// </summary>
        private static readonly string[] mDomainEndsLongestFirst = new string[] { ".cn", ".com", ".net", ".org", ".hk", ".ag", ".am", ".at", ".bz", ".cc", ".ws", ".in"
                , ".tw", ".us", ".com.cn", ".net.cn", ".org.cn", ".mx", ".me", ".co.uk", ".org.uk", ".com.hk", ".biz", ".info", ".name", ".mobi"
                , ".com.im", ".com.tw", ".tv", ".uk", ".com.au", ".ar", ".cl", ".com.pl", ".ru", ".com.ar", ".co.jp", ".jp", ".eu", ".ae", ".cat"
                , ".com.ag", ".com.bz", ".com.co", ".com.mx", ".de"}.OrderByDescending(d => d.Length).ToArray();

        /// <summary>
        /// 二级域名
        /// </summary>
        public static string GetHostName(string url)
        {
            if (url.ToLower().IndexOf("http://") != 0 && url.ToLower().IndexOf("https://") != 0)
            {
                url = "http://" + url;
            }

            string hostName2;
            Uri uri;
            try
            {
                uri = new Uri(url);
                hostName2 = uri.Host;
            }
            catch
            {
                // An unparsable URL gives an empty name, which ValidateDomain treats as no match.
                return string.Empty;
            }

            // Longer suffixes are tested first and the first match wins, so ".com.cn" is stripped
            // whole; "a.b.com.cn" becomes "a.b" and the LastIndexOf step below keeps "b.com.cn".
            foreach (string domainEnd in mDomainEndsLongestFirst)
            {
                if (hostName2.EndsWith(domainEnd, true, null))
                {
                    hostName2 = hostName2.Substring(0, hostName2.Length - domainEnd.Length);
                    break;
                }
            }

            // The stripped name is always a prefix of uri.Host, so this index also fits uri.Host.
            // With no dot left, nIdx is -1 and the whole host is returned.
            int nIdx = hostName2.LastIndexOf(".");
            hostName2 = uri.Host.Substring(nIdx + 1);
            return hostName2;
        }
        /// <summary>
        /// 域名验证
        /// </summary>
        /// <param name="domainUrl">允许域名</param>
        /// <param name="url">验证用URL/URI</param>
        /// <param name="EndsWith">检测url是否以domainUrl结尾</param>
        public static bool ValidateDomain(string domainUrl, string url, bool EndsWith = false)
        {
            // An empty allowed entry never matches any URL.
            if (string.IsNullOrEmpty(domainUrl))
            {
                return false;
            }
            string pID = GetHostName(domainUrl);
            string uID = GetHostName(url);
            if (string.IsNullOrEmpty(pID))
            {
                return false;
            }
            if (EndsWith)
            {
                string domain = pID.ToLower(); ;
                // Only one trailing '/' is removed before the suffix test.
                string validString = url;
                if (validString.EndsWith("/"))
                {
                    int urlLength = url.Length;
                    validString = url.Substring(0, urlLength - 1);
                }
                if (domain == uID.ToLower() && validString.ToLower().EndsWith(domain))
                {
                    return true;
                }
            }
            else
            {
                // Without EndsWith, equal registrable names are enough and the path is ignored.
                return pID.ToLower() == uID.ToLower();
            }

            return false;
        }

        /// <summary>
        /// 域名验证
        /// </summary>
        /// <param name="domainUrls"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool ValidateDomain(string[] domainUrls, string url, bool EndsWith = false)
        {
            // With no allowed entries this overload rejects the URL, whereas DomainValid accepts
            // in that case before reaching here.
            if (domainUrls == null || domainUrls.Length == 0)
            {
                return false;
            }
            else
            {

                // An empty or null URL is accepted, which also keeps null from reaching
                // IsEnterDomain, where Trim would throw.
                if (string.IsNullOrEmpty(url))
                {
                    return true;
                }

                //白名单内的域名直接允许
                if (IsEnterDomain(url))
                {
                    return true;
                }


                // Stops at the first allowed entry that matches; the result is false only if none
                // match.
                bool isValidDomain = false;
                foreach (string domain in domainUrls)
                {
                    isValidDomain = ValidateDomain(domain, url, EndsWith);
                    if (isValidDomain)
                    {
                        break;
                    }
                }

                return isValidDomain;
            }
        }

        /// <summary>
        /// True when the URL's host equals a hasEnterDomain entry or is a subdomain of one.
        /// "mail.office.com" matches "office.com", but "notoffice.com" does not, because of the "."
        /// prefix.
        /// </summary>
        private static bool IsEnterDomain(string url)
        {
            // Trimming and adding a scheme here mirror GetHostName, so bare hosts are accepted.
            string target = url.Trim();
            string lower = target.ToLower();
            if (!lower.StartsWith("http://") && !lower.StartsWith("https://"))
            {
                target = "http://" + target;
            }
            Uri uri;
            // An unparsable URL is not whitelisted, and the caller goes on to the allowed-list
            // comparison.
            if (!Uri.TryCreate(target, UriKind.Absolute, out uri))
            {
                return false;
            }
            string host = uri.Host.ToLower();
            // The host is lowercased before comparing, so entries in hasEnterDomain must be
            // written in lowercase to match.
            foreach (string item in hasEnterDomain)
            {
                if (host == item || host.EndsWith("." + item))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same logic as the string[] overload; DomainValid calls this one with the list from
        /// AllowDomainFactory.
        /// </summary>
        public static bool ValidateDomain(List<string> domainUrls, string url, bool EndsWith = false)
        {
            // Rejects when there are no allowed entries.
            if (domainUrls == null || domainUrls.Count == 0)
            {
                return false;
            }
            else
            {

                // Empty URLs pass before any parsing.
                if (string.IsNullOrEmpty(url))
                {
                    return true;
                }

                //白名单内的域名直接允许
                if (IsEnterDomain(url))
                {
                    return true;
                }


                bool isValidDomain = false;
                foreach (string domain in domainUrls)
                {
                    isValidDomain = ValidateDomain(domain, url, EndsWith);
                    if (isValidDomain)
                    {
                        break;
                    }
                }

                return isValidDomain;
            }
        }


        #endregion


        #region 错误模型

        /// <summary>
        /// Whether BIdea.UpdateEditor's status edit may rewrite a row's local status list: when the column sets no length
        /// (-1) or the list's JSON fits in it (a choice: no file shows the rule).
        /// </summary>
        public static bool IsDelLocStatus(List<LocalStatusModel> aList, int aMaxLength)
        {
            // Because of short-circuiting, any negative length skips serialisation entirely.
            // Otherwise the comparison uses the JSON string's character count.
            return aMaxLength < 0 || MyJson.SerializeObject(aList, "").Length <= aMaxLength;
        }

        /// <summary>
        /// The message is looked up from ErrorManager for the Sogou platform and the given code;
        /// the column name is stored as given, possibly null.
        /// </summary>
        public static ValidResult GetValidCommon(long aCode, string aColumnName = null)
        {
            ValidResult result = new ValidResult()
            {
                ColumnName = aColumnName,
                ErrorCode = aCode,
                Message = QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.SOGOU, aCode, "")
            };

            return result;
        }

        /// <summary>
        /// 本地上传状态
        /// </summary>
        public static string GetLocalStatus(ValidResult _ErrorModel, List<LocalStatusModel> _LocalErrors, string ValidColumn)
        {
            // Keeps at most one entry per column: an error replaces that column's existing entry
            // with the new code, and a null error removes it.
            if (_ErrorModel != null)
            {
                if (_LocalErrors == null)
                {
                    _LocalErrors = new List<LocalStatusModel>();
                }
                else
                {
                    // The caller's list is changed in place, so the caller sees the update even
                    // without using the returned JSON.
                    _LocalErrors.RemoveAll(p => p.ColumnName == ValidColumn);
                }
                _LocalErrors.Add(new LocalStatusModel { ColumnName = ValidColumn, ErrorCode = _ErrorModel.ErrorCode });
            }
            else
            {
                // A null error together with a null list leaves nothing to change and ends in the
                // empty-string return.
                if (_LocalErrors != null)
                {
                    _LocalErrors.RemoveAll(p => p.ColumnName == ValidColumn);
                }
            }

            // An empty list serialises to an empty string, not to an empty JSON array. Example:
            // [{Title, 1306}] cleared for "Title" returns "".
            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                return "";
            }

            return MyJson.SerializeObject(_LocalErrors, "");
        }
        /// <summary>
        /// Same update as GetLocalStatus but returns the list. It can return null when both the
        /// error and the list are null.
        /// </summary>
        public static List<LocalStatusModel> GetLocalStatusModel(ValidResult _ErrorModel, List<LocalStatusModel> _LocalErrors, string ValidColumn)
        {
            if (_ErrorModel != null)
            {
                if (_LocalErrors == null)
                {
                    _LocalErrors = new List<LocalStatusModel>();
                }
                else
                {
                    _LocalErrors.RemoveAll(p => p.ColumnName == ValidColumn);
                }
                _LocalErrors.Add(new LocalStatusModel { ColumnName = ValidColumn, ErrorCode = _ErrorModel.ErrorCode });
            }
            else
            {
                if (_LocalErrors != null)
                {
                    _LocalErrors.RemoveAll(p => p.ColumnName == ValidColumn);
                }
            }

            // When the input list was null and an error was given, this is a new list that the
            // caller did not have before.
            return _LocalErrors;
        }

        /// <summary>
        /// Copies only the column name and error code of each result, in order; null or empty input
        /// gives a new empty list, never null.
        /// </summary>
        public static List<LocalStatusModel> GetErrorModels(List<ValidResult> aResult)
        {
            if (aResult == null || aResult.Count == 0)
            {
                return new List<LocalStatusModel>();
            }

            List<LocalStatusModel> models = new List<LocalStatusModel>();
            foreach (ValidResult model in aResult)
            {
                models.Add(new LocalStatusModel() { ColumnName = model.ColumnName, ErrorCode = model.ErrorCode });
            }

            return models;
        }

        #endregion

        /// <summary>
        /// Hosts accepted by IsEnterDomain before any allowed-domain check; each entry also covers
        /// its subdomains.
        /// </summary>
        static List<string> hasEnterDomain = new List<string>() { "wsa.net", "sharepoint.com", "outlook.com"
            , "microsoft.com", "windows.com", "visualstudio.com" , "partner-site.example"
            ,"bingads.microsoft.com"   ,"adduplex.com", "bizspark.com", "partnerloyaltyprogram.microsoft.com"
            ,"partnerloyaltyprogram.com", "yammer.com", "office.com" , "bing.com" ,"badooengage.com" ,"skype.com","msn.com","msnbc.com"
        };
    }
}
