/*
 * Checks an image column's value, a file path, by loading the file as a bitmap and comparing its
 * pixel size and byte length with fixed limits, and turns a batch of column values into a JSON
 * list of failures. ValidColumns runs ValidColumn on each dictionary entry, keeps the column name
 * and error code of every non-null ValidResult, and serialises them. Columns other than the image
 * name pass unchecked.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using static Prilarix.HuiChuan.Helper.DBKeyHelper;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 单图组建验证
    /// </summary>
    public class ComponentSingleValid
    {
        /// <summary>
        /// 用于单个的验证，根据名称判断是什么元素
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue)
        {
            try
            {
                var data = aColumn.Name;
                // The name is lower-cased, so "ImgName" and "IMGNAME" both match; a null name
                // throws here and ends in the outer catch, which passes the value.
                switch (data.ToLower())
                {
                    case "imgname":
                        var str = MyConvert.ToString(aValue);
                        if (string.IsNullOrEmpty(str))
                        {
                            // An empty or null path gets its own code, unlike the load and limit
                            // failures below, and the column name goes with it.
                            return ValidCommon.GetValidCommon(930006, data);

                        }
                        // A missing or unreadable file fails the image. The Bitmap is disposed
                        // once it has been measured.
                        int width, height;
                        try
                        {
                            using (Bitmap img = new Bitmap(str))
                            {
                                width = img.Size.Width;
                                height = img.Size.Height;
                            }
                        }
                        catch (Exception loadEx)
                        {
                            AppLogger.Logger.Error("ValidColumn", loadEx);
                            return ValidCommon.GetValidCommon(9300061, data);
                        }
                        FileInfo file = new FileInfo(str);
                        // Size is in kilobytes as a double, so 102400 bytes gives 100.0 and
                        // passes, while 102401 bytes gives about 100.001 and fails.
                        var size = (double)(file.Length) / 1024;
                        // Limits are inclusive: a 120 by 120 image passes, and 121 pixels on
                        // either side fails with the same code a load failure returns.
                        if (width>120||height>120||size>100)
                        {
                            return ValidCommon.GetValidCommon(9300061, data);
                        }
                        else
                        {
                            return null;
                        }
                    default: 
                        return null;
                }

            }
            catch (Exception ex)
            {
                // Other failures are logged and reported as valid.
                AppLogger.Logger.Error("ValidColumn", ex);
                return null;
            }

        }


        /// <summary>
        /// 批量验证
        /// </summary>
        /// <param name="aDic"></param>
        /// <returns></returns>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic)
        {
            List<LocalStatusModel> result = new List<LocalStatusModel>();
            foreach (var aItem in aDic)
            {
                // Only the Column wrapped by each SqlColumn key decides which check runs.
                ValidResult aValidResult = ComponentSingleValid.ValidColumn(aItem.Key.Column, aItem.Value);

                if (aValidResult != null)
                {
                    result.Add(new LocalStatusModel
                    {
                        ColumnName = aValidResult.ColumnName,
                        ErrorCode = aValidResult.ErrorCode
                    });
                }
            }
            // An empty string, not an empty JSON array, stands for every column passing.
            if (result.Count == 0)
            {
                return "";
            }
            // Failures are serialised in the dictionary's enumeration order.
            return MyJson.SerializeObject(result, "");
        }
    }
}
