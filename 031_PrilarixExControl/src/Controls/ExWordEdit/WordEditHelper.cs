/*
 * Text-editing helpers for batch edits: each static method takes an input string and returns a
 * WordEditResult whose Result flag tells the caller whether the edit counts as applied and whose
 * NewValue carries the edited text. The plain variants work on the text as it is, while the Http
 * variants keep or add a leading prefix from Final so the output starts with Final.HTTPS高安全 or
 * Final.HTTP普通. GetWordEditRegex turns a search word into a Regex by escaping the characters in
 * mList. BatchWordReplace chains GetWordEditRegex and WordEditReplace over a dictionary of find
 * and replace pairs. Most methods log exceptions through MainWindow.logger and return null, while
 * both BatchWordReplace overloads return Result false instead.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Prilarix.ExControl.Controls.ExWordEdit
{
    /// <summary>
    /// Result starts false as a bool field, so a method that never sets it reports the edit as
    /// failed.
    /// </summary>
    public class WordEditResult
    {
        /// <summary>
        /// 修正后的名称
        /// </summary>
        public string NewValue;

        /// <summary>
        /// 修正是否成功(如果是false,数据进入修正失败的列表)
        /// </summary>
        public bool Result;

        public WordEditResult()
        {
            // NewValue starts as "" rather than null, so a failed result carries an empty string;
            // for example, WordEditReplace with no match returns Result false and NewValue "".
            NewValue = "";
        }
    }

    /// <summary>
    /// 批量修改文本工具类.使用静态方法，无语句.
    /// </summary>
    public class WordEditHelper
    {
        // The lower-case name of the URL column that is edited without http handling; no file shows its value, so this
        // is a choice: "defaulturl", the column that BIdea.UrlEditColumns edits the plain way at the same step.
        public const string sNoHttp = "defaulturl";

        /// <summary>
        /// Characters escaped with a backslash, e.g. "." becomes "\.". Characters not listed, such
        /// as "]" and "}", are already literal on their own.
        /// </summary>
        private static List<Char> mList = new List<char>() { '[', '+', '.', '?', '\\', '^', '$', '*', '？', '(', ')', '|', '{' };

        /// <summary>
        /// 兼容URL，将内容插入特定位置(耗时任务,强烈建议调用时用Task方式.)
        /// </summary>
        /// <param name="aInput">原始文本</param>
        /// <param name="aInsertment">插入文本</param>
        /// <param name="aPost">插入位置:EWordInsertPost.Start-开始</param>
        /// <returns></returns>
        public static WordEditResult WordEditInsert(string aInput, string aInsertment, EWordInsertPost aPost)
        {
            try
            {
                WordEditResult WordEditRes = new WordEditResult();

                // Each named position sets Result true, and any other EWordInsertPost value falls
                // to default and returns Result false with NewValue "". Example: aInput "abc",
                // aInsertment "x" and Both give "xabcx".
                switch (aPost)
                {
                    case EWordInsertPost.Start:
                        WordEditRes.NewValue = aInsertment + aInput;
                        WordEditRes.Result = true;
                        break;
                    case EWordInsertPost.End:
                        WordEditRes.NewValue = aInput + aInsertment;
                        WordEditRes.Result = true;
                        break;
                    case EWordInsertPost.Both:
                        WordEditRes.NewValue = aInsertment + aInput + aInsertment;
                        WordEditRes.Result = true;
                        break;
                    default:
                        break;
                }
                return WordEditRes;
            }
            catch (Exception ex)
            {
                MainWindow.logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 兼容URL，将内容插入特定位置(耗时任务,强烈建议调用时用Task方式.)
        /// </summary>
        /// <param name="aInput">原始文本</param>
        /// <param name="aInsertment">插入文本</param>
        /// <param name="aPost">插入位置:EWordInsertPost.Start-开始</param>
        /// <returns></returns>
        public static WordEditResult WordEditInsertHttp(string aInput, string aInsertment, EWordInsertPost aPost)
        {
            try
            {

                // Http keeps the prefix found at the start of aInput, or stays "" when none
                // matches. The insert below then works on the text after the prefix, and the
                // prefix is put back afterwards.
                string Http = "";
                string UrlNoHttp = aInput;

                if (aInput.StartsWith(Final.HTTPS高安全))
                {
                    Http = Final.HTTPS高安全;
                    UrlNoHttp = aInput.Substring(Http.Length);
                }

                // This check runs after the HTTPS one, so if aInput starts with both prefixes, the
                // Final.HTTP普通 one wins and sets UrlNoHttp.
                if (aInput.StartsWith(Final.HTTP普通))
                {
                    Http = Final.HTTP普通;
                    UrlNoHttp = aInput.Substring(Http.Length);
                }


                WordEditResult WordEditRes = new WordEditResult();
                // Same switch as WordEditInsert but on UrlNoHttp, so a Start insert lands after
                // the prefix rather than in front of it.
                switch (aPost)
                {
                    case EWordInsertPost.Start:
                        WordEditRes.NewValue = aInsertment + UrlNoHttp;
                        WordEditRes.Result = true;
                        break;
                    case EWordInsertPost.End:
                        WordEditRes.NewValue = UrlNoHttp + aInsertment;
                        WordEditRes.Result = true;
                        break;
                    case EWordInsertPost.Both:
                        WordEditRes.NewValue = aInsertment + UrlNoHttp + aInsertment;
                        WordEditRes.Result = true;
                        break;
                    default:
                        break;
                }

                //取Http
                if (!string.IsNullOrEmpty(WordEditRes.NewValue) && !WordEditRes.NewValue.StartsWith(Final.HTTPS高安全) && !WordEditRes.NewValue.StartsWith(Final.HTTP普通))
                {
                    // Reached only when the new value is non-empty and lacks both prefixes: the
                    // original prefix is restored if there was one, else Final.HTTPS高安全 is added,
                    // so an unprefixed input comes back prefixed. Example: Final.HTTP普通 + "a.com"
                    // with "x" at Start gives Final.HTTP普通 + "xa.com". An empty NewValue from the
                    // default case stays "".
                    if (!string.IsNullOrEmpty(Http))
                    {
                        WordEditRes.NewValue = Http + WordEditRes.NewValue;
                    }
                    else
                    {
                        WordEditRes.NewValue = Final.HTTPS高安全 + WordEditRes.NewValue;
                    }
                }
                return WordEditRes;
            }
            catch (Exception ex)
            {
                MainWindow.logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 兼容URL，将将所有复合查找正则表达式重新换为查找文本.(耗时任务,强烈建议调用时用Task方式.)
        /// </summary>
        /// <param name="aInput">查找文本</param>
        /// <param name="aReplacement">替换文本</param>
        /// <param name="aRegex">查找替换聚合对象</param>
        /// <returns></returns>
        public static WordEditResult WordEditReplace(string aInput, string aReplacement, Regex aRegex)
        {
            try
            {
                // Cases in order: when the input and the pattern are both empty, aReplacement is
                // returned with Result true. When only one of them is empty, Result is false.
                // Otherwise the pattern text and options of aRegex are matched and replaced over
                // aInput.
                WordEditResult WordEditRes = new WordEditResult();

                //被替换串为空,则返回替换串
                if (string.IsNullOrEmpty(aInput) && string.IsNullOrEmpty(aRegex.ToString()))
                {
                    WordEditRes.NewValue = aReplacement;
                    WordEditRes.Result = true;
                    return WordEditRes;
                }

                if (string.IsNullOrEmpty(aInput) || string.IsNullOrEmpty(aRegex.ToString()))
                {
                    WordEditRes.Result = false;
                }
                else if (Regex.Match(aInput, aRegex.ToString(), aRegex.Options).Success)
                {
                    // Replace changes every match, not only the first; for example, pattern "a"
                    // with IgnoreCase on "Aba" and replacement "x" gives "xbx". Result is true
                    // even if the replacement equals the matched text.
                    WordEditRes.NewValue = Regex.Replace(aInput, aRegex.ToString(), aReplacement, aRegex.Options);
                    WordEditRes.Result = true;
                }
                else
                {
                    WordEditRes.Result = false;
                }
                return WordEditRes;
            }
            catch (Exception ex)
            {
                MainWindow.logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 兼容URL，将将所有复合查找正则表达式重新换为查找文本.(耗时任务,强烈建议调用时用Task方式.)
        /// </summary>
        /// <param name="aInput">查找文本</param>
        /// <param name="aReplacement">替换文本</param>
        /// <param name="aRegex">查找替换聚合对象</param>
        /// <returns></returns>
        public static WordEditResult WordEditReplaceHttp(string aInput, string aReplacement, Regex aRegex)
        {
            try
            {
                WordEditResult WordEditRes = new WordEditResult();
                // Unlike WordEditReplace, an empty pattern is not checked here. With non-empty
                // input an empty pattern matches at every position, so Replace inserts
                // aReplacement around each character, e.g. "ab" becomes "xaxbx".
                if (string.IsNullOrEmpty(aInput))
                {
                    WordEditRes.Result = false;
                }
                else if (Regex.Match(aInput, aRegex.ToString(), aRegex.Options).Success)
                {
                    WordEditRes.NewValue = Regex.Replace(aInput, aRegex.ToString(), aReplacement, aRegex.Options);
                    // A replace that yields the same text, such as replacing "a" with "a", counts
                    // as no edit and returns Result false, while NewValue still holds the replaced
                    // text.
                    if (WordEditRes.NewValue.Equals(aInput))
                    {
                        WordEditRes.Result = false;
                    }
                    else //新旧字符不等的情况
                    {
                        // A changed value missing both prefixes gets Final.HTTPS高安全 in front; for
                        // example, input "a.com/x", pattern "x" and replacement "y" give
                        // Final.HTTPS高安全 + "a.com/y".
                        if (!WordEditRes.NewValue.StartsWith(Final.HTTPS高安全) && !WordEditRes.NewValue.StartsWith(Final.HTTP普通))
                        {
                            WordEditRes.NewValue = Final.HTTPS高安全 + WordEditRes.NewValue;
                        }

                        if (!WordEditRes.NewValue.Equals(aInput)) //如果替换后,和原来的完全相等.那么不在处理.
                        {
                            WordEditRes.Result = true;
                        }
                    }
                }
                else
                {
                    WordEditRes.Result = false;
                }
                return WordEditRes;
            }
            catch (Exception ex)
            {
                MainWindow.logger.Error(ex);
                return null;
            }
        }


        /// <summary>
        /// 常用的替换，简单文本全部替换(耗时任务,强烈建议调用时用Task方式.)
        /// </summary>
        /// <param name="aInput">查找文本</param>
        /// <param name="aCommonment">新的Url链接</param>
        /// <returns></returns>
        public static WordEditResult WordEditCommon(string aInput, string aCommonment)
        {
            try
            {
                // aCommonment becomes NewValue as given, and Result is true in every case,
                // including an empty or null aCommonment.
                WordEditResult WordEditRes = new WordEditResult()
                {
                    NewValue = aCommonment,
                    Result = true,
                };
                return WordEditRes;
            }
            catch (Exception ex)
            {
                MainWindow.logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 常用的替换，简单文本全部替换(耗时任务,强烈建议调用时用Task方式.)
        /// </summary>
        /// <param name="aInput">查找文本</param>
        /// <param name="aCommonment">新的Url链接</param>
        /// <returns></returns>
        public static WordEditResult WordEditCommonHttp(string aInput, string aCommonment)
        {
            try
            {
                WordEditResult WordEditRes = new WordEditResult();
                WordEditRes.NewValue = aCommonment;
                WordEditRes.Result = true;

                // An empty aCommonment stays "" with Result true. Any other value without either
                // prefix gets Final.HTTPS高安全 added, e.g. "a.com" becomes Final.HTTPS高安全 + "a.com".
                if (!string.IsNullOrEmpty(WordEditRes.NewValue) && !WordEditRes.NewValue.StartsWith(Final.HTTPS高安全) && !WordEditRes.NewValue.StartsWith(Final.HTTP普通))
                {
                    WordEditRes.NewValue = Final.HTTPS高安全 + WordEditRes.NewValue;
                }
                return WordEditRes;
            }
            catch (Exception ex)
            {
                MainWindow.logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取请求关键词的完整正则表达式
        /// </summary>
        /// <param name="aFindString">文本内容</param>
        /// <param name="Opt">修改规则</param>
        /// <returns></returns>
        public static Regex GetWordEditRegex(string aFindString, EWordReplaceOpt Opt)
        {
            // Each character in mList is escaped on its own and every other character is copied as
            // it is, so those characters are matched literally; e.g. "a.b" becomes the pattern
            // "a\.b".
            StringBuilder bsTemp = new StringBuilder();
            foreach (var item in aFindString)
            {
                if (mList.Contains(item))
                {
                    bsTemp.Append(Regex.Escape(item.ToString()));
                }
                else
                {
                    bsTemp.Append(item);
                }
            }
            aFindString = bsTemp.ToString();


            // IgnoreCase is the default, so an Opt value outside the four cases still matches
            // without regard to case and without word boundaries.
            RegexOptions TRegexOptions = RegexOptions.IgnoreCase;
            switch (Opt)
            {
                case EWordReplaceOpt.Case:
                    TRegexOptions = RegexOptions.None;
                    break;
                case EWordReplaceOpt.MatchWord:
                    // Wrapping in \b limits matches to whole words; e.g. "cat" with MatchWord
                    // matches in "a cat" but not inside "cats".
                    aFindString = @"\b" + aFindString + @"\b";
                    break;
                case EWordReplaceOpt.Both:
                    TRegexOptions = RegexOptions.None;
                    aFindString = @"\b" + aFindString + @"\b";
                    break;
                case EWordReplaceOpt.None:
                    TRegexOptions = RegexOptions.IgnoreCase;
                    break;
                default:
                    break;
            }
            return new Regex(aFindString, TRegexOptions);
        }

        /// <summary>
        /// Same escaping as the EWordReplaceOpt overload, without word boundaries. IsCaps true
        /// makes the match case-sensitive, and false ignores case.
        /// </summary>
        public static Regex GetWordEditRegex(string aFindString, bool IsCaps)
        {

            StringBuilder bsTemp = new StringBuilder();
            foreach (var item in aFindString)
            {
                if (mList.Contains(item))
                {
                    bsTemp.Append(Regex.Escape(item.ToString()));
                }
                else
                {
                    bsTemp.Append(item);
                }
            }
            aFindString = bsTemp.ToString();

            return new Regex(aFindString, IsCaps ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        public static WordEditResult BatchWordReplace(string aInput, WordReplaceSeniorModel aEditModel)
        {
            try
            {
                // A null or empty dictionary returns Result false at once, with NewValue "".
                if (aEditModel.Dic == null || aEditModel.Dic.Count == 0)
                {
                    return new WordEditResult()
                    {
                        Result = false
                    };
                }


                string NewValue = aInput;
                // Each pair is applied to the output of the previous one, so earlier replacements
                // can feed later keys; e.g. with "a"→"b" applied before "b"→"c", "a" ends as "c".
                // A pair whose pattern does not match leaves NewValue as it was. If
                // WordEditReplace returns null after an exception, reading Result throws, and the
                // catch below returns Result false.
                foreach (var key in aEditModel.Dic.Keys)
                {
                    //替换也可以采用正则表达是.
                    Regex aRegex = WordEditHelper.GetWordEditRegex(key, aEditModel.ROpt);
                    WordEditResult WordEditRes = WordEditHelper.WordEditReplace(NewValue, aEditModel.Dic[key], aRegex);
                    if (WordEditRes.Result)
                    {
                        NewValue = WordEditRes.NewValue;
                    }
                }

                // Success is judged by the final text only, so a chain that ends where it started
                // returns Result false even if some pairs matched.
                if (NewValue.Equals(aInput))
                {
                    return new WordEditResult()
                    {
                        Result = false
                    };
                }
                else
                {
                    return new WordEditResult()
                    {
                        Result = true,
                        NewValue = NewValue
                    };
                }
            }
            catch (Exception ex)
            {
                // Unlike the single-edit methods, a failure here returns a WordEditResult with
                // Result false instead of null.
                MainWindow.logger.Error("关键词替换出错", ex);
                return new WordEditResult()
                {
                    Result = false
                };
            }
        }

        public static WordEditResult BatchWordReplace(string aInput, System.Collections.Concurrent.ConcurrentDictionary<string, string> aDic)
        {
            try
            {
                bool IsReplaced = false;
                // Keys are matched as plain substrings with string.Contains and string.Replace,
                // which compare ordinally and case-sensitively. Each key replaces every occurrence
                // in the text left by earlier keys.
                foreach (var item in aDic.Keys)
                {
                    if (aInput.Contains(item))
                    {
                        aInput = aInput.Replace(item, aDic[item]);
                        // IsReplaced is set whenever a key is found, even if its value equals the
                        // key, so Result can be true with NewValue equal to the input. An empty
                        // key makes Replace throw, and the catch turns that into Result false.
                        IsReplaced = true;
                    }
                }
                if (!IsReplaced)
                {
                    return new WordEditResult()
                    {
                        Result = false
                    };
                }
                else
                {
                    return new WordEditResult()
                    {
                        Result = true,
                        NewValue = aInput
                    };
                }
            }
            catch (Exception ex)
            {
                MainWindow.logger.Error("关键词替换出错", ex);
                return new WordEditResult()
                {
                    Result = false
                };
            }
        }
    }
}
