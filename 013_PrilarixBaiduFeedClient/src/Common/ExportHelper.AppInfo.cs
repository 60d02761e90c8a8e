/*
 * Translates app-channel settings between stored code strings and display labels, and turns image
 * fields into cropped images, all through static helpers with no shared state. GetAppInfoArray
 * reads a code string such as "mo;pc|interest,tik;ios" into labels, and the first GetAppInfoString
 * overload rebuilds that format from label arrays. The App overload builds a readable summary
 * instead. GetBTimeNumber and GetBTimeString map start-time strings to small integers and back.
 * GetMaterialImage wraps an account and field value into a Baidu URI, smart-crops it, and logs a
 * warning with the row number when a row is given.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Thumbnail;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {
        /// <summary>
        /// 获取渠道信息数组
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        private static string[] GetAppInfoArray(string app)
        {
            List<string> list = new List<string>();
            // An empty value or the None resource gives a one-element array holding
            // StringResources.No, which GetAppInfoString treats as "nothing selected".
            if (string.IsNullOrEmpty(app) || StringResources.None.Equals(app))
            {
                list.Add(StringResources.No);
            }
            else
            {
                // With several '|' segments only the one starting with "interest" is read: for
                // "mo;pc|interest,tik;ios" the prefix is stripped to "tik;ios", which yields
                // ["抖音", "app store"]. A single segment is split as it stands.
                string[] ary = app.Split('|');
                if (ary.Length > 0)
                {
                    string[] aryItems = null;
                    if (ary.Length > 1)
                    {
                        //行为兴趣包信息
                        string item = ary.Find(o => o.StartsWith("interest"));
                        if (!string.IsNullOrEmpty(item))
                        {
                            item = item.Replace("interest,", "");
                            aryItems = item.Split(';');
                        }
                    }
                    else
                    {
                        //独立流量包信息
                        aryItems = ary[0].Split(';');
                    }

                    // Codes with no label, such as "mo" or "pc", are dropped, so the array can be
                    // shorter than the code list.
                    foreach (string item in aryItems)
                    {
                        if ("tik".Equals(item))
                        {
                            list.Add("抖音");
                        }
                        else if ("ks".Equals(item))
                        {
                            list.Add("快手");
                        }
                        else if ("ios".Equals(item))
                        {
                            list.Add("app store");
                        }
                        else if ("googplay".Equals(item))
                        {
                            list.Add("googleplay");
                        }
                        else if ("dev".Equals(item))
                        {
                            list.Add("开发者商店");
                        }
                        else if ("other".Equals(item))
                        {
                            list.Add("其他应用市场");
                        }
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 获取渠道字符串
        /// </summary>
        /// <param name="webTerminals"></param>
        /// <param name="ksTerminals"></param>
        /// <returns></returns>
        private static string GetAppInfoString(string[] webTerminals, string[] ksTerminals)
        {
            StringBuilder sb = new StringBuilder();
            string ret = null;
            // A first element equal to StringResources.No marks the array as empty, matching what
            // GetAppInfoArray returns for no channel.
            if (webTerminals != null && webTerminals.Length > 0 && !StringResources.No.Equals(webTerminals[0]))
            {
                // "mo" is always written first, so ["电脑"] gives "mo;pc" and ["手机"] gives "mo;mo".
                sb.Append("mo;");
                foreach (var item in webTerminals)
                {
                    if ("手机".Equals(item))
                    {
                        sb.Append("mo;");
                    }
                    else if ("电脑".Equals(item))
                    {
                        sb.Append("pc;");
                    }
                    else if ("全部终端".Equals(item))
                    {
                        sb.Append("all;");
                    }
                    else if ("平板".Equals(item))
                    {
                        sb.Append("pad;");
                    }
                    else if ("抖音".Equals(item))
                    {
                        sb.Append("tik;");
                    }
                    else if ("快手".Equals(item))
                    {
                        sb.Append("ks;");
                    }
                }
                // ret keeps the terminal segment without its trailing ';' before the builder is
                // reused.
                ret = sb.ToString().TrimEnd(';');
            }
            if (ksTerminals != null && ksTerminals.Length > 0 && !StringResources.No.Equals(ksTerminals[0]))
            {
                // When a terminal segment was written, the builder restarts with "|" and the
                // interest part is added to ret. For example, web ["电脑"] with ks ["抖音","app
                // store"] gives "mo;pc|interest,tik;ios". With no web part, ret is null and +=
                // yields just "interest,tik;ios". If both arrays are empty, the result is null.
                if (sb.Length > 0)
                {
                    sb.Clear();
                    sb.Append("|");
                }
                sb.Append("interest,");
                foreach (var item in ksTerminals)
                {
                    if ("抖音".Equals(item))
                    {
                        sb.Append("tik;");
                    }
                    else if ("快手".Equals(item))
                    {
                        sb.Append("ks;");
                    }
                    else if ("app store".Equals(item))
                    {
                        sb.Append("ios;");
                    }
                    else if ("googleplay".Equals(item))
                    {
                        sb.Append("googplay;");
                    }
                    else if ("开发者商店".Equals(item))
                    {
                        sb.Append("dev;");
                    }
                    else if ("其他应用市场".Equals(item))
                    {
                        sb.Append("other;");
                    }
                }
                ret += sb.ToString().TrimEnd(';');
            }

            return ret;
        }

        /// <summary>
        /// 获取App字符串
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        private static string GetAppInfoString(QuaveNor.Baidu.Feed.Model.App app)
        {
            // A null app or type "no" gives the None resource, which GetAppInfoArray reads back as
            // no channel.
            if (app == null || "no".Equals(app.Type))
            {
                return StringResources.None;
            }

            StringBuilder sb = new StringBuilder();
            // Types other than the two known ones add no type label but still get the behaviour
            // and list parts.
            if ("user_interest".Equals(app.Type))
            {
                sb.Append("行为兴趣包;");
            }
            else if ("independent".Equals(app.Type))
            {
                sb.Append("独立流量包;");
            }

            // Only the presence of 2 in Behavior matters; any other contents give "主动行为" or "主动搜索"
            // in the same way.
            if (app.Behavior.Contains(2))
            {
                sb.Append("主动行为;");
            }
            else
            {
                sb.Append("主动搜索;");
            }

            if ("user_interest".Equals(app.Type))
            {
                // Builds a lookup of all interest categories from the KS_USER_INTEREST source,
                // keyed by the string form of each key. Parent is set only for entries below level
                // 1.
                var kws = new List<KeyValueUnionItem>();
                var dsp = BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.KS_USER_INTEREST);
                foreach (var item in dsp)
                {
                    var kw = new KeyValueUnionItem();
                    kw.Key = item.Key.ToString();
                    kw.Value = item.Value.desc;
                    if (item.Value.level != 1)
                    {
                        kw.Parent = item.Value.pId.ToString();
                    }
                    kws.Add(kw);
                }

                foreach (var item in app.List)
                {
                    // Ids with no matching key are skipped silently, so the summary lists only
                    // known interests.
                    var kw = kws.Find(o => o.Key.Equals(item.Id));
                    if (kw != null)
                    {
                        sb.Append(kw.Value + ";");
                    }
                }
            }
            else
            {
                // For independent or unrecognised types, item names are listed as given.
                foreach (var item in app.List)
                {
                    sb.Append(item.Name + ";");
                }
            }

            // For example, a user_interest app with behaviour 2 and one known id gives
            // "行为兴趣包;主动行为;<desc>".
            return sb.ToString().TrimEnd(';');
        }

        /// <summary>
        /// 返回 投放开始时间 数字
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private static int? GetBTimeNumber(string time)
        {
            // Only these exact strings match. Anything else, including null, gives null.
            switch (time)
            {
                case "0":
                    return 0;
                case "0-7":
                    return 1;
                case "7-9":
                    return 2;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 返回 投放开始时间 字符串
        /// </summary>
        /// <param name="bTime"></param>
        /// <returns></returns>
        private static string GetBTimeString(int? bTime)
        {
            // This inverts GetBTimeNumber, but null, 0 and unknown numbers all give "0", so "0"
            // round-trips to 0 and back.
            if (bTime != null)
            {
                switch (bTime)
                {
                    case 1:
                        return "0-7";
                    case 2:
                        return "7-9";
                }
            }
            return "0";
        }

        /// <summary>
        /// Builds a Baidu URI from the account and field value, crops it with no target size, and
        /// returns the result through its explicit string conversion.
        /// </summary>
        private static string GetMaterialImage(long accountId, string xField, int imageType, int row = -1, string fileName = null)
        {
            return (string)GetMaterialImage(new MyUriEx(EPlatform.Baidu, accountId, xField), imageType, row, fileName, null);
        }

        private static ImageSmartCropResult GetMaterialImage(MyUriEx uri, int imageType, int row = -1, string fileName = null, Size? size = null)
        {
            // An empty URI fails before any cropping. A row of -1 means no row context, so nothing
            // is logged.
            if (string.IsNullOrEmpty((string)uri))
            {
                if (row != -1)
                {
                    Logger.Warn(new string[] { row.ToString(), GetImageTypeName(imageType) + "行不存在图片", fileName });
                }
                return new ImageSmartCropResult(null, EImageSmartCropStatus.Fail);
            }

            // The crop result is passed through unchanged only on Success.
            var ret = MaterialStyleHelper.SmartCropImage(uri, imageType, null, size);
            if (ret.Status == EImageSmartCropStatus.Success)
            {
                return ret;
            }

            if (row != -1)
            {
                Logger.Warn(new string[] {
                    row.ToString(),
                    string.Format("{0}行裁剪失败 URI:{1}", GetImageTypeName(imageType), uri),
                    fileName
                });
            }

            // On failure a new result with no image is returned instead of the crop output, so
            // callers always see a null image with Fail.
            return new ImageSmartCropResult(null, EImageSmartCropStatus.Fail);
        }
    }
}
