/*
 * Checks single field values of a search three-picture component and collects any failures into
 * one JSON string. ValidColumn picks a rule by the lowercased column name. ID-like columns must be
 * non-empty and pass either a length range or a prefix test, and icon columns must name a readable
 * image file within a pixel and size limit. Each failure becomes a ValidResult built by
 * ValidCommon.GetValidCommon from a numeric code and the column name, and null means pass.
 * ValidColumns runs ValidColumn on every dictionary entry, gathering failures as LocalStatusModel
 * items, and serializes them or returns an empty string when all pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using Prilarix.Common;
using Diagnostics;
using Prilarix.HuiChuan.Common;
using ValidCommon = Prilarix.HuiChuan.Valid.ValidCommon;

namespace Prilarix.LanmeNia.Valid
{
    /// <summary>
    /// 搜索三图组件相关验证
    /// </summary>
    public class ComponentSearchThreePicValid
    {
        /// <summary>
        /// Returns null when the value passes or the column has no rule here, otherwise the
        /// ValidResult for the rule that failed. Each column uses its own pair of codes, one for an
        /// empty value and one for a bad value, so callers can tell which field and which rule
        /// failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue)
        {
            // Any exception inside the switch, for example from MyConvert or from opening an image
            // path, is caught below, logged, and turned into a null result, so the column counts
            // as passing.
            try
            {
                var columnName = aColumn.Name;
                // Only the lowercased name is compared, so a case label matches only if its
                // constant equals that lowercased form; names with no matching label fall through
                // to the null return.
                switch(columnName.ToLower())
                {
                    case ComponentSearchThreePicKey.CategoryId:
                        // MyConvert.ToString turns the raw value into text; a value that yields
                        // null or "" hits the empty-value code.
                        var sCategoryID= MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sCategoryID))
                        {
                            return ValidCommon.GetValidCommon(9300086, columnName);
                        }
                        else
                        {
                            // The value passes when ValidCommon.GetLength gives 4 through 12
                            // inclusive: a result of 3 or 13 returns the second code, while 4 and
                            // 12 pass. The same range check is repeated for the five other ID
                            // columns ahead of CategoryId2.
                            var length = ValidCommon.GetLength(sCategoryID);
                            if (length < 4 || length > 12)
                            {
                                return ValidCommon.GetValidCommon(93000861, columnName);
                            }
                        }
                        break;
                    case ComponentSearchThreePicKey.ChannelId:
                        var sChannelID = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sChannelID))
                        {
                            return ValidCommon.GetValidCommon(9300087, columnName);
                        }
                        else
                        {
                            var length = ValidCommon.GetLength(sChannelID);
                            if (length < 4 || length > 12)
                            {
                                return ValidCommon.GetValidCommon(93000871, columnName);
                            }
                        }
                        break;
                    case ComponentSearchThreePicKey.ChannelId1:
                        var sChannelID1 = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sChannelID1))
                        {
                            return ValidCommon.GetValidCommon(9300088, columnName);
                        }
                        else
                        {
                            var length = ValidCommon.GetLength(sChannelID1);
                            if (length < 4 || length > 12)
                            {
                                return ValidCommon.GetValidCommon(93000881, columnName);
                            }
                        }
                        break;
                    case ComponentSearchThreePicKey.CategoryId1:
                        var sCategoryID1 = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sCategoryID1))
                        {
                            return ValidCommon.GetValidCommon(93000862, columnName);
                        }
                        else
                        {
                            var length = ValidCommon.GetLength(sCategoryID1);
                            if (length < 4 || length > 12)
                            {
                                return ValidCommon.GetValidCommon(93000863, columnName);
                            }
                        }
                        break;
                    case ComponentSearchThreePicKey.ChannelId3:
                        var sChannelID3 = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sChannelID3))
                        {
                            return ValidCommon.GetValidCommon(93000872, columnName);
                        }
                        else
                        {
                            var length = ValidCommon.GetLength(sChannelID3);
                            if (length < 4 || length > 12)
                            {
                                return ValidCommon.GetValidCommon(93000873, columnName);
                            }
                        }
                        break;
                    case ComponentSearchThreePicKey.ChannelId4:
                        var sChannelID4 = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sChannelID4))
                        {
                            return ValidCommon.GetValidCommon(93000882, columnName);
                        }
                        else
                        {
                            var length = ValidCommon.GetLength(sChannelID4);
                            if (length < 4 || length > 12)
                            {
                                return ValidCommon.GetValidCommon(93000883, columnName);
                            }
                        }
                        break;
                    case ComponentSearchThreePicKey.CategoryId2:
                        var sCategoryID2 = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sCategoryID2))
                        {
                            return ValidCommon.GetValidCommon(93000864, columnName);
                        }
                        else
                        {
                            // Instead of a length range, this column and the two channel columns
                            // after it must start with one of two strings read from the message
                            // table by keys 2866 and 2878. StartsWith uses the current culture's
                            // comparison here, and a value matching neither returns the second
                            // code.
                            if (!(sCategoryID2.StartsWith(StringResources.StringLookup.GetMessage(2866)) || sCategoryID2.StartsWith(StringResources.StringLookup.GetMessage(2878))))
                            {
                                return ValidCommon.GetValidCommon(93000865, columnName);
                            }
                        }
                        break;
                    case ComponentSearchThreePicKey.ChannelId5:
                        var sChannelID5 = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sChannelID5))
                        {
                            return ValidCommon.GetValidCommon(93000874, columnName);
                        }
                        else
                        {
                            if (!(sChannelID5.StartsWith(StringResources.StringLookup.GetMessage(2866)) || sChannelID5.StartsWith(StringResources.StringLookup.GetMessage(2878))))
                            {
                                return ValidCommon.GetValidCommon(93000875, columnName);
                            }
                        }
                        break;
                    case ComponentSearchThreePicKey.ChannelId6:
                        var sChannelID6 = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sChannelID6))
                        {
                            return ValidCommon.GetValidCommon(93000884, columnName);
                        }
                        else
                        {
                            if (!(sChannelID6.StartsWith(StringResources.StringLookup.GetMessage(2866)) || sChannelID6.StartsWith(StringResources.StringLookup.GetMessage(2878))))
                            {
                                return ValidCommon.GetValidCommon(93000885, columnName);
                            }
                        }
                        break;
                    // The three icon columns share one rule and differ only in their codes.
                    case ComponentSearchThreePicKey.AppIconUrl:
                        var sAppIconUrl = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sAppIconUrl))
                        {
                            return ValidCommon.GetValidCommon(930008, columnName);
                        }
                        else
                        {
                            // The value is used as a local file path: new Bitmap loads the image
                            // to read its pixel size, and FileInfo gives its byte length. A path
                            // that does not exist or is not an image throws, and the catch below
                            // then returns null.
                            var m = new Bitmap(sAppIconUrl);
                            var mFile = new FileInfo(sAppIconUrl);
                            int width = m.Size.Width;
                            int heith = m.Size.Height;
                            // The bitmap is disposed once its width and height are copied into
                            // locals, releasing the image before the size check.
                            m.Dispose();
                            // The byte count divided by 1024 gives kilobytes as a double, so a
                            // 102400-byte file measures exactly 100 and passes, while 102401 bytes
                            // gives about 100.001 and fails.
                            double mSize = Convert.ToDouble(mFile.Length) / 1024;
                            // Width and height may each be at most 120 pixels; a 120 by 120 image
                            // passes, 121 by 50 fails, and breaking any one limit is enough to
                            // return the second code.
                            if (width > 120 || heith > 120 || mSize > 100)
                            {
                                return ValidCommon.GetValidCommon(9300081, columnName);
                            }
                        }
                        break;
                    case ComponentSearchThreePicKey.AppIconUrl2:
                        var sAppIconUrl2 = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sAppIconUrl2))
                        {
                            return ValidCommon.GetValidCommon(9300082, columnName);
                        }
                        else
                        {
                            var m = new Bitmap(sAppIconUrl2);
                            var mFile = new FileInfo(sAppIconUrl2);
                            int width = m.Size.Width;
                            int heith = m.Size.Height;
                            m.Dispose();
                            double mSize = Convert.ToDouble(mFile.Length) / 1024;
                            if (width > 120 || heith > 120 || mSize > 100)
                            {
                                return ValidCommon.GetValidCommon(9300083, columnName);
                            }
                        }
                        break;
                    case ComponentSearchThreePicKey.AppIconUrl3:
                        var sAppIconUrl3 = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(sAppIconUrl3))
                        {
                            return ValidCommon.GetValidCommon(9300084, columnName);
                        }
                        else
                        {
                            var m = new Bitmap(sAppIconUrl3);
                            var mFile = new FileInfo(sAppIconUrl3);
                            int width = m.Size.Width;
                            int heith = m.Size.Height;
                            m.Dispose();
                            double mSize = Convert.ToDouble(mFile.Length) / 1024;
                            if (width > 120 || heith > 120 || mSize > 100)
                            {
                                return ValidCommon.GetValidCommon(9300085, columnName);
                            }
                        }
                        break;
                }
                // Reached after a passing rule breaks out of the switch or when no case matched.
                return null;
            }
            catch (Exception ex)
            {
                // The message for key 3334 is logged with the exception before returning null.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(3334), ex);
                return null;
            }
        }
        /// <summary>
        /// Validates every entry of aDic and returns "" when none fails, otherwise the JSON text of
        /// the failures. Each SqlColumn key is passed by its Column, so the rule used depends only
        /// on that column's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic)
        {
            //对应列
            List<LocalStatusModel> resuleTList = new List<LocalStatusModel>();
            //遍历集合
            foreach (KeyValuePair<SqlColumn, object> kvp in aDic)
            {
                // A null result means the entry passed; entries are visited in the dictionary's
                // enumeration order, so the JSON list follows that order too.
                var resuleT = ValidColumn(kvp.Key.Column, kvp.Value);
                if (resuleT != null)
                {
                    // Only ColumnName and ErrorCode are copied from the ValidResult into the item
                    // that gets serialized.
                    resuleTList.Add(new LocalStatusModel() { ColumnName = resuleT.ColumnName, ErrorCode = resuleT.ErrorCode });
                }
            }
            // An empty list, including one from an empty dictionary, gives "" rather than an empty
            // JSON array, so callers can test for success with a string emptiness check.
            if (resuleTList.Count == 0)
            {
                return "";
            }
            else
            {
                // MyJson.SerializeObject turns the list into the JSON text returned to the caller.
                return MyJson.SerializeObject(resuleTList);
            }
        }
    }

    
}
