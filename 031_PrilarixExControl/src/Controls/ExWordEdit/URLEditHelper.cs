/*
 * Applies one edit to a URL string, chosen by the URLOpt of a URLEditModel: replace it with
 * aModel.Str, append aModel.Str, remove the query parameter named by aModel.Str, or clear it.
 * URLEdit and URLEditHttp differ only in the replace case, where URLEditHttp keeps or adds a
 * scheme prefix through URLEditURLHttp. Every path returns a URLEditResult whose Result says
 * whether the edit counts as done, and exceptions are logged and turned into null.
 * RemoveQueryFromUrl does the string work for parameter removal and is public on its own.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.ExControl.Controls.ExWordEdit
{
    /// <summary>
    /// Outcome of one URL edit. NewValue starts as an empty string, so a result that was never
    /// filled in, such as a failed removal or an unknown option, carries "" with Result false.
    /// </summary>
    public class URLEditResult
    {
        /// <summary>
        /// 修正后的名称
        /// </summary>
        public string NewValue;

        /// <summary>
        /// 修正是否成功(如果是false,数据进入修正失败的列表)
        /// </summary>
        public bool Result;

        public URLEditResult()
        {
            NewValue = "";
        }
    }

    /// <summary>
    /// 批量修改URL工具类.使用静态方法，无语句.
    /// </summary>
    public class URLEditHelper
    {
        /// <summary>
        /// 修改URL(耗时任务,强烈建议调用时用Task方式.)
        /// </summary>
        /// <param name="aInput">原始地址</param>
        /// <param name="aModel">修改方式</param>
        /// <returns></returns>
        public static URLEditResult URLEdit(string aInput, URLEditModel aModel)
        {
            try
            {
                URLEditResult WordEditRes = new URLEditResult();
                // An URLOpt that matches no case falls to default and returns the fresh result,
                // with NewValue "" and Result false. A null aModel throws here and is logged, so
                // callers must check for null as well as for Result.
                switch (aModel.URLOpt)
                {
                    case EURLEditOpt.URL:
                        WordEditRes = URLEditURL(aInput, aModel.Str);
                        break;
                    case EURLEditOpt.Append:
                        // Plain concatenation, so a null aInput acts as empty and yields just
                        // aModel.Str; this case never fails.
                        WordEditRes.NewValue = aInput + aModel.Str;
                        WordEditRes.Result = true;
                        break;
                    case EURLEditOpt.Parameter:
                        WordEditRes = RemovePar(aInput, aModel.Str);
                        break;
                    case EURLEditOpt.Delete:
                        WordEditRes.NewValue = "";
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
        /// 修改URL(耗时任务,强烈建议调用时用Task方式.)仅限Http地址来修改
        /// </summary>
        /// <param name="aInput">原始地址</param>
        /// <param name="aModel">修改方式</param>
        /// <returns></returns>
        public static URLEditResult URLEditHttp(string aInput, URLEditModel aModel)
        {
            try
            {
                URLEditResult WordEditRes = new URLEditResult();
                switch (aModel.URLOpt)
                {
                    case EURLEditOpt.URL:
                        // Only this case differs from URLEdit: the new address gets a scheme
                        // prefix if it has none.
                        WordEditRes = URLEditURLHttp(aInput, aModel.Str);
                        break;
                    case EURLEditOpt.Append:
                        WordEditRes.NewValue = aInput + aModel.Str;
                        WordEditRes.Result = true;
                        break;
                    case EURLEditOpt.Parameter:
                        WordEditRes = RemovePar(aInput, aModel.Str);
                        break;
                    case EURLEditOpt.Delete:
                        WordEditRes.NewValue = "";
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
        /// 修改URL为新的地址(耗时任务,强烈建议调用时用Task方式.)
        /// </summary>        
        ///<param name="aInput">原始地址</param>
        /// <param name="aInsertment">新的地址</param>
        /// <returns></returns>
        private static URLEditResult URLEditURL(string aInput, string aInsertment)
        {
            try
            {
                // aInput is ignored; the new address is returned as given, even when empty or
                // null, and always counts as success.
                URLEditResult WordEditRes = new URLEditResult()
                {
                    NewValue = aInsertment,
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
        /// 修改URL为新的地址(耗时任务,强烈建议调用时用Task方式.)
        /// </summary>        
        ///<param name="aInput">原始地址</param>
        /// <param name="aInsertment">新的地址</param>
        /// <returns></returns>
        private static URLEditResult URLEditURLHttp(string aInput, string aInsertment)
        {
            try
            {
                URLEditResult WordEditRes = new URLEditResult();
                //源数据为空,直接返回新数据
                if (string.IsNullOrEmpty(aInput))
                {
                    WordEditRes.NewValue = aInsertment;
                    WordEditRes.Result = true;
                    return WordEditRes;
                }

                string Http = "";

                // Remember which prefix the old address uses; Http stays "" when there is none.
                if (aInput.StartsWith(Final.HTTPS高安全))
                {
                    Http = Final.HTTPS高安全;
                }

                // This check runs second, so it wins if the input starts with both prefixes.
                if (aInput.StartsWith(Final.HTTP普通))
                {
                    Http = Final.HTTP普通;
                }

                WordEditRes.NewValue = aInsertment;
                WordEditRes.Result = true;


                //取Http
                if (!string.IsNullOrEmpty(WordEditRes.NewValue) && !WordEditRes.NewValue.StartsWith(Final.HTTPS高安全) && !WordEditRes.NewValue.StartsWith(Final.HTTP普通))
                {
                    // A non-empty new address without either prefix borrows the old address's
                    // prefix, or gets Final.HTTPS高安全 when the old one had none. Example: old
                    // Final.HTTP普通 + "a.com/x" and new "b.com/y" give Final.HTTP普通 + "b.com/y". A
                    // new address that already has a prefix, or is empty, is kept as is.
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
        /// 移除特定参数
        /// </summary>
        ///<param name="aInput">原始地址</param>
        /// <param name="delPar">这里传入的值,需要传入所有的查询参数</param>
        /// <returns></returns>
        private static URLEditResult RemovePar(string aInput, string delPar)
        {
            try
            {
                URLEditResult WordEditRes = new URLEditResult();                

                // Any unchanged return counts as failure: no query part, no matching parameter or
                // an empty delPar all give Result false with NewValue left as "".
                string NewUrl = RemoveQueryFromUrl(aInput, delPar);

                //原来的Url没有参数,所以不会修改.
                if (NewUrl == aInput)
                {
                    WordEditRes.Result = false;
                    return WordEditRes;
                }
                WordEditRes.NewValue = NewUrl;
                WordEditRes.Result = true;
                return WordEditRes;
            }
            catch (Exception ex)
            {
                MainWindow.logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 移除特定参数
        /// </summary>
        ///<param name="url">原始地址</param>
        /// <param name="delPar">这里传入的值,需要传入所有的查询参数</param>
        /// <returns></returns>
        public static string RemoveQueryFromUrl(string url, string delPar)
        {
            // Nothing to remove, so the URL comes back untouched; past this point a null url
            // throws.
            if (string.IsNullOrEmpty(delPar))
            {
                return url;
            }

            //先找问号的位置
            int index = -1;
            // Only the first separator counts. The ASCII '?' is searched first, and the full-width
            // '？' only when no ASCII one exists.
            if (url.Contains("?"))
            {
                index = url.IndexOf('?');
            }
            else if (url.Contains("？"))
            {
                index = url.IndexOf('？');
            }

            //原来的Url没有参数,所以不会修改.
            if (index == -1 || index == url.Length - 1)  //表示没有参数.
            {
                // No separator, or a separator as the last character, means there is no query to
                // edit.
                return url;
            }

            string link = url.Substring(0, index);

            // Everything after the separator is split on '&' into name=value pieces.
            List<string> listPar = url.Substring(index + 1).Split('&').ToList<string>();

            for (int i = 0; i < listPar.Count; i++)
            {
                string[] arr = listPar[i].Split('=');
                // A piece without exactly one '=', such as "flag" or "a=b=c", is kept untouched
                // and never removed.
                if (arr.Length != 2)
                    continue;
                // Names compare exactly and case-sensitively. Every matching pair is removed, and
                // i-- keeps the loop from skipping the piece that slides into slot i.
                if (arr[0].Equals(delPar))  //准备去除指定的参数
                {
                    listPar.RemoveAt(i);//将需要去除的参数在ListPar集合中移除
                    i--;
                }
            }

            //说明去除掉参数后只剩下不带参数的地址.
            if (listPar.Count == 0)
            {
                // Every piece was removed, so the address goes back without any separator.
                return link;
            }

            //有剩余的参数,则要形成新的Url需要的参数区部分.
            string newPar = "";
            // The query is rebuilt with an ASCII '?' even if the input used '？'. Example:
            // "p?x=1&y=2&x=3" with delPar "x" leaves ["y=2"] and returns "p?y=2". TrimEnd also
            // drops trailing empty pieces, so "p?x=1&y=2&" gives "p?y=2".
            foreach (string item in listPar)
            {
                newPar += item + "&";
            }

            newPar = newPar.TrimEnd('&');//移除参数最后的&.
            return link + "?" + newPar;
        }

    }
}
