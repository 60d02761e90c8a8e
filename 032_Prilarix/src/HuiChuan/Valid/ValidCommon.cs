/*
 * Checks user-entered text and URLs and turns each failure into an error result for a named
 * column. The Title and Desc entry points run brace-balance, prohibited-pattern and brace-count
 * checks in a fixed order, and the first failing check picks the error code that GetValidCommon
 * turns into a ValidResult. The special-word checks match input against regexes built lazily from
 * the static word lists. DomainValid fetches an account's allowed domains and passes them to the
 * ValidateDomain overloads, which reduce each URL to a main host name through GetHostName before
 * comparing. The static constructor loads every pattern, message and list from StringResources
 * before any method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using QuaveNor;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.HuiChuan.Common;
using Diagnostics;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// Holds only static members, so every caller shares the same compiled patterns, word lists and
    /// lazily built regexes.
    /// </summary>
    public class ValidCommon
    {
        /// <summary>
        /// Message returned by CheckLeftandRightBracketsRegion when mValidationWordRegex matches;
        /// callers only test whether it is null or empty.
        /// </summary>
        private static readonly string mDescWordRegexDesc;
        /// <summary>
        /// Message returned by ValidWordRegex when the '{' and '}' counts differ.
        /// </summary>
        private static readonly string mDescEmojiDesc;
        /// <summary>
        /// Message returned by CheckingSpecialCharacters when the text holds more than five '{'
        /// characters.
        /// </summary>
        private static readonly string mDescNullCharacterDesc;
        /// <summary>
        /// Message returned by CheckNullCharacterRegular when the lookup-8686 token occurs more
        /// than once.
        /// </summary>
        private static readonly string mNullCharacterRegularStr;
        /// <summary>
        /// Pattern text compiled into mValidationWordRegex in the static constructor.
        /// </summary>
        private static readonly string mValidationProhibitedCharacterRegex;
        /// <summary>
        /// Public and mutable, but only read once, when SpecialWordValidValid first builds its
        /// regex; later edits to the list do not change that cached regex. It also serves as the
        /// lock object for that build.
        /// </summary>
        public static List<string> mSpecialWordList;

        /// <summary>
        /// Word list for IdeaSpecialWordValidValid and its lock object; like mSpecialWordList it is
        /// read only on the first build of its regex.
        /// </summary>
        public static List<string> mIdeaSpecialList;
        /// <summary>
        /// Null until the first SpecialWordValidValid call builds it under the lock on
        /// mSpecialWordList; the build happens only once.
        /// </summary>
        private static Regex specialWordHandleValidRegex;

        /// <summary>
        /// Built on the first IdeaSpecialWordValidValid call under the lock on mIdeaSpecialList,
        /// then reused.
        /// </summary>
        private static Regex ideaSpecialWordHandleValidRegex;

        /// <summary>
        /// Each pattern string below is paired with a Regex compiled from it with IgnoreCase in the
        /// static constructor; only the Regex objects are used after that.
        /// </summary>
        private static readonly string mValidationInvalidRegex;
        private static readonly Regex mValidationInvalidRegexRegex;
        private static readonly string mValidationURLRegex;
        private static readonly Regex mURLValidationRegex;
        private static readonly string mValidationPhoneRegex;
        private static readonly Regex mPhoneValidationRegex;
        private static readonly string mValidationWWTelephoneRegex;
        private static readonly Regex mWWTelephoneValidationRegex;
        private static readonly string mValidationNumberRegex;
        private static readonly Regex mNumberValidationRegex;

        /// <summary>
        /// Runs three checks and returns the error for the first one that fails, or null when all
        /// pass. Worked case: "a{b" fails the first check because it has one '{' and no '}', so
        /// code 9020016 is returned and later checks never run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult DescWildValid(string description, string aColumnName)
        {
            // Any exception is logged and the method returns null, which callers cannot tell apart
            // from a passing description. A null description ends up here because the brace count
            // throws on null.
            try
            {
                if (!string.IsNullOrEmpty(ValidWordRegex(description)))
                {
                    return GetValidCommon(9020016L, aColumnName);
                }
                if (!string.IsNullOrEmpty(CheckLeftandRightBracketsRegion(description)))
                {
                    return GetValidCommon(9020014L, aColumnName);
                }
                // The lookup-8686 token is removed first, so any '{' inside that token does not
                // count toward the limit of five.
                if (!string.IsNullOrEmpty(CheckingSpecialCharacters(GetStringExcludeRegion(description))))
                {
                    return GetValidCommon(9020023L, aColumnName);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(8664), ex);
            }


            return null;
        }

        /*
           * 验证标题是否符合要求
           * @param title 标题
           * @Param aColumnName 列名
           *
        */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult TitleWildValid(string title, string aColumnName)
        {
            // Same order of checks as DescWildValid, with its own error codes. There is no
            // try/catch, so an exception such as a null title reaches the caller.
            if (!string.IsNullOrEmpty(ValidWordRegex(title)))
            {
                return GetValidCommon(9020015L, aColumnName);
            }
            if (!string.IsNullOrEmpty(CheckLeftandRightBracketsRegion(title)))
            {
                return GetValidCommon(9020013L, aColumnName);
            }
            if (!string.IsNullOrEmpty(CheckingSpecialCharacters(GetStringExcludeRegion(title))))
            {
                return GetValidCommon(9020018L, aColumnName);
            }
            return null;
        }

        /// <summary>
        /// Fails only when the lookup-8686 token appears two or more times; zero or one occurrence
        /// returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult TitleRegionWildValid(string str, string aColumnName)
        {
            if (!string.IsNullOrEmpty(CheckNullCharacterRegular(str)))
            {
                return GetValidCommon(9020012L, aColumnName);
            }
            return null;
        }

        /// <summary>
        /// Same rule as TitleRegionWildValid, reported with a different error code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult DescRegionWildValid(string str, string aColumnName)
        {
            if (!string.IsNullOrEmpty(CheckNullCharacterRegular(str)))
            {
                return GetValidCommon(90200121L, aColumnName);
            }
            return null;
        }


        /// <summary>
        /// Compares the number of '{' with the number of '}'. Worked case: "{x}{y" has 2 against 1,
        /// so it fails; "}{" has 1 against 1, so it passes, because only the counts are compared
        /// and not the order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ValidWordRegex(string a)
        {
            int count1 = a.Count(c => c == '{');
            int count2 = a.Count(c => c == '}');
            if (count1 != count2)
            {
                return mDescEmojiDesc;
            }
            return "";
        }

        /// <summary>
        /// Counts the token's occurrences by how much the string shrinks when they are removed,
        /// divided by the token's length. Worked case: a token of length 3 that appears twice
        /// shortens the string by 6, and 6 / 3 = 2 &gt; 1, so the check fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string CheckNullCharacterRegular(string a)
        {
            // The quick Contains test skips the Replace and the arithmetic when the token is
            // absent.
            if (!a.Contains(StringResources.StringLookup.GetMessage(8686)))
            {
                return null;
            }
            string str = a.Replace(StringResources.StringLookup.GetMessage(8686), "");
            if ((a.Length - str.Length) / StringResources.StringLookup.GetMessage(8686).Length > 1)
            {
                return mNullCharacterRegularStr;
            }
            return null;//正常
        }

        /// <summary>
        /// Worked case: six '{' characters exceed the limit of 5 and fail, while exactly five pass.
        /// The '}' characters are not counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string CheckingSpecialCharacters(string a)
        {
            int num1 = a.Count(c => c == '{');
            if (num1 > 5)
            {
                return mDescNullCharacterDesc;
            }
            return null;//正常
        }

        /// <summary>
        /// Fails when the prohibited-character pattern matches anywhere in the string, because
        /// IsMatch is not anchored unless the pattern itself is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string CheckLeftandRightBracketsRegion(string str)
        {
            if (mValidationWordRegex.IsMatch(str))
            {
                return mDescWordRegexDesc;
            }
            return "";
        }



        /// <summary>
        /// 验证特殊关键词
        /// </summary>
        /// <param name="aInputStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SpecialWordValidValid(string aInputStr)
        {
            try
            {
                // The lock makes sure only one thread builds and assigns the regex. The match
                // below runs outside the lock on the field that is already assigned.
                lock (mSpecialWordList)
                {
                    if (specialWordHandleValidRegex == null)
                    {
                        // The pattern is the lookup-8710 text, then every trimmed, non-empty word
                        // joined with no separator, then the lookup-8716 text. The words are not
                        // escaped, so any regex syntax inside a word becomes part of the pattern.
                        StringBuilder sb = new StringBuilder();
                        sb.Append(StringResources.StringLookup.GetMessage(8710));
                        foreach (var item in mSpecialWordList)
                        {
                            var word = item.Trim();
                            if (!string.IsNullOrEmpty(word))
                            {
                                sb.Append(word);
                            }
                        }
                        sb.Append(StringResources.StringLookup.GetMessage(8716));
                        // If the combined text is not a valid pattern, this throws and the field
                        // stays null. The exception is logged, and the next call tries the build
                        // again.
                        specialWordHandleValidRegex = new Regex(sb.ToString());
                    }
                }
                Match match = specialWordHandleValidRegex.Match(aInputStr);
                if (match.Success)
                {
                    return match.Value;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(8722), ex);
            }
            return "";
        }

        /// <summary>
        /// 验证特殊关键词
        /// </summary>
        /// <param name="aInputStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string IdeaSpecialWordValidValid(string aInputStr)
        {
            try
            {
                lock (mIdeaSpecialList)
                {
                    if (ideaSpecialWordHandleValidRegex == null)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(StringResources.StringLookup.GetMessage(8710));
                        foreach (var item in mIdeaSpecialList)
                        {
                            var word = item.Trim();
                            if (!string.IsNullOrEmpty(word))
                            {
                                sb.Append(word);
                            }
                        }
                        sb.Append(StringResources.StringLookup.GetMessage(8716));
                        ideaSpecialWordHandleValidRegex = new Regex(sb.ToString());
                    }
                }
                Match match = ideaSpecialWordHandleValidRegex.Match(aInputStr);
                if (match.Success)
                {
                    return match.Value;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(8768), ex);
            }
            return "";
        }

        /// <summary>
        /// 验证登陆页域名
        /// </summary>
        /// <param name="accID"></param>
        /// <param name="domain"></param>
        /// <param name="selectDomain"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DomainValid(long accID, string domain, bool selectDomain = false)
        {
            try
            {
                List<string> allowDomains = AllowDomainFactory.GetPCAllowDomain(accID);
                if (allowDomains != null && allowDomains.Count > 0)
                {
                    // selectDomain becomes the EndsWith flag, which also requires the whole URL to
                    // end with the main host.
                    return ValidateDomain(allowDomains, domain, selectDomain);
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(8822), ex);
                return true;
            }
        }

        /// <summary>
        /// 获取长度
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetLength(string inputStr)
        {
            try
            {
                if (inputStr == null || string.IsNullOrEmpty(inputStr.Trim()))
                    return 0;
                return Encoding.Default.GetByteCount(inputStr.Trim());
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(8848), ex);
                return 0;
            }
        }

        /// <summary>
        /// 验证字符串是否为空
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(string inputStr)
        {
            try
            {
                if (inputStr == null || string.IsNullOrEmpty(inputStr.Trim()))
                    return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(8870), ex);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证URL是否为http://或https://
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckURLHttpHeader(string url)
        {
            try
            {

                if (url.ToLower().StartsWith(StringResources.StringLookup.GetMessage(4372)) || url.ToLower().StartsWith(StringResources.StringLookup.GetMessage(4390)))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(8900), ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 验证电话号码
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PhoneRegex(string aValue)
        {
            if (mValidationInvalidRegexRegex.IsMatch(aValue))
            {
                return true;
            }

            if (mURLValidationRegex.IsMatch(aValue))
            {
                return true;
            }

            if (mPhoneValidationRegex.IsMatch(aValue))
            {
                return true;
            }


            if (mWWTelephoneValidationRegex.IsMatch(aValue))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 是否数字
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNumber(string aValue)
        {
            if (mNumberValidationRegex.IsMatch(aValue))
            {
                return true;
            }


            return false;
        }



        /// <summary>
        /// Removes every occurrence of the lookup-8686 token. The wildcard checks use this so the
        /// token does not count in the brace-count limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringExcludeRegion(string sourceStr)
        {

            return sourceStr.Replace(StringResources.StringLookup.GetMessage(8686), "");
        }

        /// <summary>
        /// Removes every occurrence of the lookup-8940 text; a null str throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPunctuationString(string str)
        {

            return str.Replace(StringResources.StringLookup.GetMessage(8940), "");
        }

        /// <summary>
        /// 删除括号后的数据
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringExcludeBrackets(string sourceStr)
        {
            // Input that is null or empty, or that lacks the lookup-8946 text, comes back
            // unchanged without scanning.
            if (string.IsNullOrEmpty(sourceStr) || !sourceStr.Contains(StringResources.StringLookup.GetMessage(8946)))
            {
                return sourceStr;
            }
            int i = 0;
            while (i < sourceStr.Length)
            {
                char ch = sourceStr[i];
                if (ch.Equals('{'))
                {
                    int j;
                    for (j = i + 1; j < sourceStr.Length; j++)
                    {
                        if (sourceStr[j].Equals('}'))
                        {
                            break;
                        }
                    }
                    if (j < sourceStr.Length)
                    {
                        //合法的括号
                        sourceStr = sourceStr.Remove(j, 1);
                        // i is not advanced, because the character that moved into position i
                        // still has to be checked.
                        sourceStr = sourceStr.Remove(i, 1);
                    }
                    else
                    {
                        //不合法的括号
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
        /// 提取主域
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetHostName(string url)
        {
            // Adds the lookup-4372 prefix unless the lowercased url starts with the lookup-2866
            // text, so a bare host still parses as an absolute Uri.
            if (url.ToLower().IndexOf(StringResources.StringLookup.GetMessage(2866)) != 0)
            {
                url = StringResources.StringLookup.GetMessage(4372) + url;
            }
            string result;
            Uri uri;
            try
            {
                uri = new Uri(url);
                result = uri.Host;
            }
            catch
            {
                return string.Empty;
            }
            int index;
            string[] Temps = {
                StringResources.StringLookup.GetMessage(8952), StringResources.StringLookup.GetMessage(8970), StringResources.StringLookup.GetMessage(8988), StringResources.StringLookup.GetMessage(9006), StringResources.StringLookup.GetMessage(9024), StringResources.StringLookup.GetMessage(9040), StringResources.StringLookup.GetMessage(9058), StringResources.StringLookup.GetMessage(9074), StringResources.StringLookup.GetMessage(9090), StringResources.StringLookup.GetMessage(9102), StringResources.StringLookup.GetMessage(9112), StringResources.StringLookup.GetMessage(9126),
                StringResources.StringLookup.GetMessage(9136), StringResources.StringLookup.GetMessage(9146), StringResources.StringLookup.GetMessage(9156), StringResources.StringLookup.GetMessage(9166), StringResources.StringLookup.GetMessage(9176), StringResources.StringLookup.GetMessage(9188), StringResources.StringLookup.GetMessage(9198), StringResources.StringLookup.GetMessage(9208), StringResources.StringLookup.GetMessage(9218), StringResources.StringLookup.GetMessage(9230), StringResources.StringLookup.GetMessage(9240), StringResources.StringLookup.GetMessage(9250),
                StringResources.StringLookup.GetMessage(9260), StringResources.StringLookup.GetMessage(9270), StringResources.StringLookup.GetMessage(9280), StringResources.StringLookup.GetMessage(9290), StringResources.StringLookup.GetMessage(9112), StringResources.StringLookup.GetMessage(9300), StringResources.StringLookup.GetMessage(9310), StringResources.StringLookup.GetMessage(9320), StringResources.StringLookup.GetMessage(9330), StringResources.StringLookup.GetMessage(9340), StringResources.StringLookup.GetMessage(9350),
                StringResources.StringLookup.GetMessage(9360), StringResources.StringLookup.GetMessage(9374), StringResources.StringLookup.GetMessage(9386), StringResources.StringLookup.GetMessage(9396), StringResources.StringLookup.GetMessage(9406), StringResources.StringLookup.GetMessage(9418), StringResources.StringLookup.GetMessage(9428), StringResources.StringLookup.GetMessage(9438), StringResources.StringLookup.GetMessage(9448), StringResources.StringLookup.GetMessage(9458), StringResources.StringLookup.GetMessage(9468), StringResources.StringLookup.GetMessage(9478), StringResources.StringLookup.GetMessage(9488),
                StringResources.StringLookup.GetMessage(9102), StringResources.StringLookup.GetMessage(9498), StringResources.StringLookup.GetMessage(9508), StringResources.StringLookup.GetMessage(9518), StringResources.StringLookup.GetMessage(9528), StringResources.StringLookup.GetMessage(9538), StringResources.StringLookup.GetMessage(9548), StringResources.StringLookup.GetMessage(9558), StringResources.StringLookup.GetMessage(9568), StringResources.StringLookup.GetMessage(9578), StringResources.StringLookup.GetMessage(9588)};
            // Only the first suffix in list order that matches case-insensitively is stripped, so
            // the list order decides which suffix wins when more than one matches. A null entry
            // becomes "", which every host ends with, so that entry would strip nothing and stop
            // the loop.
            foreach (string tmp in Temps)
            {
                string tmp1 = tmp ?? "";
                if (result.EndsWith(tmp1, true, null))
                {
                    result = result.Substring(0, result.Length - tmp1.Length);
                    break;
                }
            }

            // Because the trimmed result is a prefix of uri.Host, this index also points to the
            // same character in uri.Host. The substring therefore keeps the last label before the
            // stripped suffix plus the suffix itself. When the separator is absent, the index is
            // -1 and the whole host is returned.
            index = result.LastIndexOf(StringResources.StringLookup.GetMessage(9598));
            result = uri.Host.Substring(index + 1);
            return result;
        }


        /// <summary>
        /// 验证一个URL是否是这个主域名下面
        /// </summary>
        /// <param name="domainUrl"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ValidateDomain(string domainUrl, string url, bool EndsWith = false)
        {
            if (string.IsNullOrEmpty(domainUrl))
            {
                return false;
            }
            string aHostName = GetHostName(domainUrl);
            string hostName = GetHostName(url);
            if (string.IsNullOrEmpty(aHostName))
            {
                return false;
            }
            if (!EndsWith)
            {
                return aHostName.ToLower() == hostName.ToLower();
            }
            else
            {
                string aHostName_lower = aHostName.ToLower();
                // In EndsWith mode the lowercased url must also end with the main host. A url that
                // goes on past the host, such as one with a path or query, therefore fails even
                // when the hosts match.
                if (aHostName_lower == hostName.ToLower() && url.ToLower().EndsWith(aHostName_lower))
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// An empty or null domain array rejects the URL. Once at least one domain exists, an empty
        /// url is accepted, and so is any url containing one of the mAllowUrlKeywordList entries;
        /// those two checks run before any host comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ValidateDomain(string[] domainUrls, string url, bool EndsWith = false)
        {
            if (null != domainUrls && domainUrls.Length > 0)
            {
                if (string.IsNullOrEmpty(url))
                {
                    return true;
                }
                foreach (string item in mAllowUrlKeywordList)
                {
                    if (url.Contains(item))
                    {
                        return true;
                    }
                }
                bool flag = false;
                // Stops at the first domain that matches, so the result is true when any listed
                // domain accepts the url.
                foreach (string urls in domainUrls)
                {
                    flag = ValidateDomain(urls, url, EndsWith);
                    if (flag)
                    {
                        break;
                    }
                }
                return flag;

            }
            return false;
        }

        /// <summary>
        /// List version of the array overload with the same rules. DomainValid already returns true
        /// for an empty list, so the false branch here is reached only through direct calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ValidateDomain(List<string> domainUrls, string url, bool EndsWith = false)
        {
            if (null != domainUrls && domainUrls.Count > 0)
            {
                if (string.IsNullOrEmpty(url))
                {
                    return true;
                }

                foreach (string item in mAllowUrlKeywordList)
                {
                    if (url.Contains(item))
                    {
                        return true;
                    }
                }
                bool flag = false;
                foreach (string urls in domainUrls)
                {
                    flag = ValidateDomain(urls, url, EndsWith);
                    if (flag)
                    {
                        break;
                    }
                }
                return flag;
            }
            return false;
        }



        /// <summary>
        /// The message comes from ErrorManager for the Huichuan platform with "" as the last
        /// argument, and the code is copied unchanged onto the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult GetValidCommon(long aCode, string aColumnName = null)
        {
            return new ValidResult()
            {
                ColumnName = aColumnName,
                ErrorCode = aCode,
                Message = ErrorManager.GetErrorMessage(EPlatform.Huichuan, aCode, "")
            };
        }

        /// <summary>
        /// Keeps at most one entry per column: every entry for ValidColumn is removed, and a new
        /// one is appended only when _ErrorModel is non-null. Worked case: [{Title,1},{Desc,2}]
        /// with ValidColumn "Title" and code 3 becomes [{Desc,2},{Title,3}].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLocalStatus(ValidResult _ErrorModel, List<LocalStatusModel> _LocalErrors, string ValidColumn)
        {

            if (_ErrorModel != null)
            {
                // A list created here is not visible to the caller, because the parameter is
                // passed by value; only the returned JSON reflects it. A non-null list passed in
                // is changed in place.
                if (_LocalErrors == null)
                {
                    _LocalErrors = new List<LocalStatusModel>();
                }
                else
                {
                    _LocalErrors.RemoveAll(e => e.ColumnName == ValidColumn);
                }
                _LocalErrors.Add(new LocalStatusModel()
                {
                    ColumnName = ValidColumn,
                    ErrorCode = _ErrorModel.ErrorCode,
                    Message = _ErrorModel.Message
                });
            }
            else if (_LocalErrors != null)
            {
                _LocalErrors.RemoveAll(e => e.ColumnName == ValidColumn);
            }
            // An empty result gives "" rather than serialized empty-list JSON.
            if (_LocalErrors == null || _LocalErrors.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(_LocalErrors, "");
        }


        /// <summary>
        /// 获取本地验证的状态
        /// </summary>
        /// <param name="_ErrorModel"></param>
        /// <param name="_LocalErrors"></param>
        /// <param name="ValidColumn"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
                    _LocalErrors.RemoveAll(e => e.ColumnName == ValidColumn);
                }
                _LocalErrors.Add(new LocalStatusModel()
                {
                    ColumnName = ValidColumn,
                    ErrorCode = _ErrorModel.ErrorCode
                });
            }
            else if (_LocalErrors != null)
            {
                _LocalErrors.RemoveAll(e => e.ColumnName == ValidColumn);
            }
            return _LocalErrors;
        }

        /// <summary>
        /// Always returns a new list, empty for null or empty input, with one entry per result in
        /// the same order. Message is not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<LocalStatusModel> GetErrorModels(List<ValidResult> aResult)
        {
            if (aResult == null || aResult.Count == 0)
            {
                return new List<LocalStatusModel>();
            }
            List<LocalStatusModel> tmp = new List<LocalStatusModel>();
            foreach (ValidResult item in aResult)
            {
                tmp.Add(new LocalStatusModel()
                {
                    ColumnName = item.ColumnName,
                    ErrorCode = item.ErrorCode
                });
            }
            return tmp;
        }

        /// <summary>
        /// 从URL获取用于展示的域名
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetShowUrl(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url)) return url;
                Uri uri = new Uri(url);
                return uri.Host;
            }
            catch (Exception)
            {
                // The fallback cuts fixed 7- and 8-character prefixes after a case-sensitive
                // StartsWith, so the prefix check must match those lengths. Text with neither
                // prefix is returned whole.
                if (url.StartsWith(StringResources.StringLookup.GetMessage(4372)))
                    return url.Substring(7);
                else if (url.StartsWith(StringResources.StringLookup.GetMessage(4390)))
                    return url.Substring(8);
                else
                    return url;

            }
        }

        /// <summary>
        /// Runs once before the class is first used. Every Regex here is compiled immediately, so
        /// an invalid pattern from StringResources makes every later use of the class fail with a
        /// TypeInitializationException.
        /// </summary>
        static ValidCommon()
        {
            mDescWordRegexDesc = StringResources.StringLookup.GetMessage(9604);
            mDescEmojiDesc = StringResources.StringLookup.GetMessage(9624);

            mDescNullCharacterDesc = StringResources.StringLookup.GetMessage(9662);

            mNullCharacterRegularStr = StringResources.StringLookup.GetMessage(9692);

            mValidationProhibitedCharacterRegex = StringResources.StringLookup.GetMessage(9716);

            // Must be assigned before CheckLeftandRightBracketsRegion runs; Title and Desc checks
            // depend on it.
            mValidationWordRegex = new Regex(mValidationProhibitedCharacterRegex);


            // Only the order of entries matters here, because the entries are concatenated into
            // one pattern in this order on the first SpecialWordValidValid call.
            mSpecialWordList = new List<string>()
            {
                StringResources.StringLookup.GetMessage(9770),
                StringResources.StringLookup.GetMessage(9776),
                StringResources.StringLookup.GetMessage(9782),
                StringResources.StringLookup.GetMessage(9788),
                StringResources.StringLookup.GetMessage(9794),
                StringResources.StringLookup.GetMessage(9800),
                StringResources.StringLookup.GetMessage(9806),
                StringResources.StringLookup.GetMessage(9812),
                StringResources.StringLookup.GetMessage(9818),
                StringResources.StringLookup.GetMessage(9824),
                StringResources.StringLookup.GetMessage(9830),
                StringResources.StringLookup.GetMessage(9836),
                StringResources.StringLookup.GetMessage(9842),
                StringResources.StringLookup.GetMessage(9848),
                StringResources.StringLookup.GetMessage(9854),
                StringResources.StringLookup.GetMessage(9860),
                StringResources.StringLookup.GetMessage(8710),
                StringResources.StringLookup.GetMessage(9866),
                StringResources.StringLookup.GetMessage(8716),
                StringResources.StringLookup.GetMessage(8940),
                StringResources.StringLookup.GetMessage(9872),
                StringResources.StringLookup.GetMessage(9878),
                StringResources.StringLookup.GetMessage(8946),
                StringResources.StringLookup.GetMessage(9884),
                StringResources.StringLookup.GetMessage(9890),
                StringResources.StringLookup.GetMessage(9896),
                StringResources.StringLookup.GetMessage(9902),
                StringResources.StringLookup.GetMessage(9908),
                StringResources.StringLookup.GetMessage(9914),
                StringResources.StringLookup.GetMessage(9920),
                StringResources.StringLookup.GetMessage(9926),
                StringResources.StringLookup.GetMessage(9932),
                StringResources.StringLookup.GetMessage(9938),
                StringResources.StringLookup.GetMessage(9944),
                StringResources.StringLookup.GetMessage(9950),
                StringResources.StringLookup.GetMessage(9956),
                StringResources.StringLookup.GetMessage(9962),
                StringResources.StringLookup.GetMessage(9968),
                StringResources.StringLookup.GetMessage(9974),
                StringResources.StringLookup.GetMessage(9980),
                StringResources.StringLookup.GetMessage(9986),
                StringResources.StringLookup.GetMessage(9992),
                StringResources.StringLookup.GetMessage(9998),
                StringResources.StringLookup.GetMessage(10004),
                StringResources.StringLookup.GetMessage(10010),
                StringResources.StringLookup.GetMessage(10016),
                StringResources.StringLookup.GetMessage(10022),
                StringResources.StringLookup.GetMessage(10028),
                StringResources.StringLookup.GetMessage(10034),
                StringResources.StringLookup.GetMessage(10040),
                StringResources.StringLookup.GetMessage(10046),
                StringResources.StringLookup.GetMessage(10052),
                StringResources.StringLookup.GetMessage(10058),
                StringResources.StringLookup.GetMessage(10064),
                StringResources.StringLookup.GetMessage(10070),
                StringResources.StringLookup.GetMessage(10076),
                StringResources.StringLookup.GetMessage(10082),
                StringResources.StringLookup.GetMessage(10088),
                StringResources.StringLookup.GetMessage(10094),
                StringResources.StringLookup.GetMessage(10100),
                StringResources.StringLookup.GetMessage(10106),
                StringResources.StringLookup.GetMessage(10112),
                StringResources.StringLookup.GetMessage(10118),
                StringResources.StringLookup.GetMessage(10124),
                StringResources.StringLookup.GetMessage(10130),
                StringResources.StringLookup.GetMessage(10136),
                StringResources.StringLookup.GetMessage(10142),
                StringResources.StringLookup.GetMessage(10148),
                StringResources.StringLookup.GetMessage(10154),
                StringResources.StringLookup.GetMessage(10160),
                StringResources.StringLookup.GetMessage(10166),
                StringResources.StringLookup.GetMessage(10172),
                StringResources.StringLookup.GetMessage(10178),
                StringResources.StringLookup.GetMessage(10184),
                StringResources.StringLookup.GetMessage(10190),
                StringResources.StringLookup.GetMessage(10196),
                StringResources.StringLookup.GetMessage(10202),
                StringResources.StringLookup.GetMessage(10208),
                StringResources.StringLookup.GetMessage(10214),
                StringResources.StringLookup.GetMessage(10220),
                StringResources.StringLookup.GetMessage(10226),
                StringResources.StringLookup.GetMessage(10232),
                StringResources.StringLookup.GetMessage(10238),
                StringResources.StringLookup.GetMessage(10244),
                StringResources.StringLookup.GetMessage(10250),
                StringResources.StringLookup.GetMessage(10256),
                StringResources.StringLookup.GetMessage(10262),
                StringResources.StringLookup.GetMessage(10268),
                StringResources.StringLookup.GetMessage(10274),
                StringResources.StringLookup.GetMessage(10280),
                StringResources.StringLookup.GetMessage(10286),
                StringResources.StringLookup.GetMessage(10292),
                StringResources.StringLookup.GetMessage(10298),
                StringResources.StringLookup.GetMessage(10304),
                StringResources.StringLookup.GetMessage(10310),
                StringResources.StringLookup.GetMessage(10316),
                StringResources.StringLookup.GetMessage(10322),
                StringResources.StringLookup.GetMessage(10328),
                StringResources.StringLookup.GetMessage(10334),
                StringResources.StringLookup.GetMessage(10340),
                StringResources.StringLookup.GetMessage(10346),
                StringResources.StringLookup.GetMessage(10352),
                StringResources.StringLookup.GetMessage(10358),
                StringResources.StringLookup.GetMessage(10364),
                StringResources.StringLookup.GetMessage(10370),
                StringResources.StringLookup.GetMessage(10376),
                StringResources.StringLookup.GetMessage(10382),
                StringResources.StringLookup.GetMessage(10388),
                StringResources.StringLookup.GetMessage(10394),
                StringResources.StringLookup.GetMessage(10400),
                StringResources.StringLookup.GetMessage(10406),
                StringResources.StringLookup.GetMessage(10412)
            };


            // Shares three lookup entries with mSpecialWordList and adds one of its own (10418);
            // the two lists build separate regexes.
            mIdeaSpecialList = new List<string>()
            {
                StringResources.StringLookup.GetMessage(9860),
                StringResources.StringLookup.GetMessage(10418),
                StringResources.StringLookup.GetMessage(9788),
                StringResources.StringLookup.GetMessage(9812)
            };



            // Explicit nulls make the first call of each special-word method build its regex from
            // the lists above.
            specialWordHandleValidRegex = null;

            ideaSpecialWordHandleValidRegex = null;

            mValidationInvalidRegex = StringResources.StringLookup.GetMessage(10424);
            mValidationInvalidRegexRegex = new Regex(mValidationInvalidRegex, RegexOptions.IgnoreCase);

            mValidationURLRegex = StringResources.StringLookup.GetMessage(10680);
            mURLValidationRegex = new Regex(mValidationURLRegex, RegexOptions.IgnoreCase);

            mValidationPhoneRegex = StringResources.StringLookup.GetMessage(10802);
            mPhoneValidationRegex = new Regex(mValidationPhoneRegex, RegexOptions.IgnoreCase);


            mValidationWWTelephoneRegex = StringResources.StringLookup.GetMessage(10822);
            mWWTelephoneValidationRegex = new Regex(mValidationWWTelephoneRegex, RegexOptions.IgnoreCase);


            mValidationNumberRegex = StringResources.StringLookup.GetMessage(10900);
            mNumberValidationRegex = new Regex(mValidationNumberRegex, RegexOptions.IgnoreCase);

            // A URL containing any of these entries anywhere passes both list-based ValidateDomain
            // overloads, whatever its host is.
            mAllowUrlKeywordList = new List<string>()
            {
                StringResources.StringLookup.GetMessage(10916),
                StringResources.StringLookup.GetMessage(10954),
                StringResources.StringLookup.GetMessage(10988),
                StringResources.StringLookup.GetMessage(11016),
                StringResources.StringLookup.GetMessage(11040),
                StringResources.StringLookup.GetMessage(11060),
                StringResources.StringLookup.GetMessage(11090),
                StringResources.StringLookup.GetMessage(11128),
                StringResources.StringLookup.GetMessage(11158),
                StringResources.StringLookup.GetMessage(11188)
            };
        }
        /// <summary>
        /// Assigned only in the static constructor, from mValidationProhibitedCharacterRegex,
        /// without IgnoreCase.
        /// </summary>
        private static Regex mValidationWordRegex;
        /// <summary>
        /// Checked with Contains, so each entry matches as a plain substring rather than as a
        /// pattern.
        /// </summary>
        private static List<string> mAllowUrlKeywordList;
    }
}
