/*
 * Submits ad group additions or edits through Group and retries once without some keywords, when
 * the first failure names keywords marked by one of three bracketed tags. IsRegainKey decides
 * whether a failure message is of that kind. Edit and Add follow the same flow and differ only in
 * which Group call they make. With isgo true a message box asks the user before the retry; with
 * isgo false the marked keywords are dropped without asking. Any exception is returned as an Error
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WPF = System.Windows;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using GroupInfo = QuaveNor.Model.GroupBfInfo;
using Group = QuaveNor.Baidu.Feed.Group;
using QuaveNor;
using log4net.Util;
using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Helper
{
    public class GroupHelper
    {


        /// <summary>
        /// Expects the message to be a JSON array of strings; a null list or a parse exception
        /// yields false.
        /// </summary>
        private static bool IsRegainKey(string errorMessage)
        {
            string[] cn = new string[3] {
                "（含特殊字符）",
                "（含港澳台及境外地区）",
                "（含敏感字符）"
            };

            int errorChar = 0;
            try
            {
                List<string> list = MyJson.Deserialize<List<string>>(errorMessage);
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        // Each position is checked for the start of a tag several characters long, and
                        // the loop stops before the last character.
                        for (int m = 0; m < item.Length - 1; m++)
                        {
                            for (int k = 0; k < 3; k++)
                            {
                                if (string.CompareOrdinal(item, m, cn[k], 0, cn[k].Length) == 0)
                                {
                                    errorChar++;
                                }
                            }
                        }
                        // Only the first string in the list is scanned, because this break ends
                        // the foreach after it.
                        break;
                    }

                    // True only when at least one tag was found.
                    if (errorChar < 1)
                    {
                        return false;
                    }
                    else
                        return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Returns the first Group.Edit result unless it failed with a tagged first message and the
        /// retry is approved; then the second call's result is returned as it comes.
        /// </summary>
        public static ReturnArray<GroupInfo> Edit(long accountId, GroupEdit[] datas, bool isgo = true)
        {
            try
            {
                bool isIg = false;
                ReturnArray<GroupInfo> aRet = null;
                aRet = Group.Edit(accountId, datas);
                if (aRet.Status == EStatus.Success)
                {
                    return aRet;
                }
                // An empty Fails collection throws here and is reported through the catch as an
                // Error result.
                if (!string.IsNullOrWhiteSpace(aRet.Fails[0].Message))
                {
                    if (!IsRegainKey(aRet.Fails[0].Message))
                    {
                        return aRet;
                    }
                    HashSet<string> hs = new HashSet<string>();
                    if (isgo)
                    {
                        // While isgo is set, a Yes answer in this dialog is the only way isIg
                        // becomes true.
                        InvokeHelper.Invoke(delegate
                        {
                            if (JwMessageBox.Show("发现问题关键词名单，可立即重试提交。是否同意不提交问题关键词，只提交其他关键词继续操作。", "提示", JwMessageBoxButton.YesNo) == WPF.MessageBoxResult.Yes)
                            {
                                isIg = true;
                            }
                        });
                    }
                    if (!isgo)
                    {
                        isIg = true;
                    }
                    if (isIg)
                    {
                        var bb = MyJson.Deserialize<List<string>>(aRet.Fails[0].Message);
                        foreach (var item in bb)
                        {
                            // Each item is read as text with a ':' followed by a keyword and a
                            // full-width bracket; for example "x:foo （tag）" yields "foo". An item
                            // without ':' or the bracket throws and ends in the catch.
                            var ls = item.ToString().Split(':');
                            var nn = ls[1].ToString().Substring(0, ls[1].ToString().IndexOf("（"));
                            hs.Add(nn.Trim());
                        }
                        // Only the keywords of datas[0] are filtered, compared after trimming, so
                        // " foo" is dropped too. The other elements of datas are sent unchanged.
                        datas[0].Audience.Keywords = datas[0].Audience.Keywords.FindAll(o => !hs.Contains(o.Trim())).ToArray();
                        // The request is retried once; a second failure is not inspected.
                        return Group.Edit(accountId, datas);
                    }
                    return aRet;
                }
                return aRet;
            }
            catch (Exception ex)
            {
                // The exception text, stack trace included, becomes the Message, so callers get a
                // result instead of a throw.
                ReturnArray<GroupInfo> aRet = new ReturnArray<GroupInfo>();
                aRet.Status = EStatus.Error;
                aRet.Message = ex.ToString();
                return aRet;
            }
        }

        /// <summary>
        /// Follows the same flow as Edit, but calls Group.Add for both the first submission and the
        /// retry.
        /// </summary>
        public static ReturnArray<GroupInfo> Add(long accountId, GroupEdit[] datas, bool isgo = true)
        {
            try
            {
                bool isIg = false;
                ReturnArray<GroupInfo> aRet = Group.Add(accountId, datas);
                if (aRet.Status == EStatus.Success)
                {
                    return aRet;
                }
                if (!string.IsNullOrWhiteSpace(aRet.Fails[0].Message))
                {

                    if (!IsRegainKey(aRet.Fails[0].Message))
                    {
                        return aRet;
                    }

                    // Collects trimmed keyword names from every item in the message, although only
                    // the first item was checked for tags.
                    HashSet<string> hs = new HashSet<string>();
                    if (isgo)
                    {
                        InvokeHelper.Invoke(delegate
                        {
                            if (JwMessageBox.Show("发现问题关键词名单，可立即重试提交。是否同意不提交问题关键词，只提交其他关键词继续操作。", "提示", JwMessageBoxButton.YesNo) == WPF.MessageBoxResult.Yes)
                            {
                                isIg = true;
                            }
                        });
                    }
                    if (!isgo)
                    {
                        isIg = true;
                    }
                    if (isIg)
                    {
                        var bb = MyJson.Deserialize<List<string>>(aRet.Fails[0].Message);
                        foreach (var item in bb)
                        {
                            var ls = item.ToString().Split(':');
                            var nn = ls[1].ToString().Substring(0, ls[1].ToString().IndexOf("（"));
                            hs.Add(nn.Trim());
                        }
                        // The filtered array replaces the keywords on the caller's datas[0], so
                        // the change stays visible after the method returns.
                        datas[0].Audience.Keywords = datas[0].Audience.Keywords.FindAll(o => !hs.Contains(o.Trim())).ToArray();
                        return Group.Add(accountId, datas);
                    }
                    return aRet;
                }
                return aRet;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed parse on the retry path, is turned into an
                // Error result here.
                ReturnArray<GroupInfo> aRet = new ReturnArray<GroupInfo>();
                aRet.Status = EStatus.Error;
                aRet.Message = ex.ToString();
                return aRet;
            }
        }
    }
}
