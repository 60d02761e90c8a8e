/*
 * Checks the values submitted for the search big-picture component and reports failures as JSON.
 * ValidColumns passes each column to ValidColumn, keeps every non-null result as a column name and
 * error code pair, and serializes the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Valid
{
    public class ComponentSearchBigPicValid
    {
        /// <summary>
        /// Returns null when the value passes or the column is not checked; only a column named
        /// atpic, in any letter case, is validated, and its value is treated as an image file path.
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue)
        {
            try
            {
                var Key = aColumn.Name;
                switch (Key.ToLower())
                {
                    case "atpic":
                        {
                            var Value = MyConvert.ToString(aValue);
                            // An empty path fails with code 930007.
                            if (string.IsNullOrEmpty(Value))
                                return ValidCommon.GetValidCommon(930007, Key);
             
                            int width;
                            int height;
                            // Only the pixel dimensions are taken, and the bitmap is disposed
                            // before the file length is read.
                            using (Bitmap bp = new Bitmap(Value))
                            {
                                width = bp.Size.Width;
                                height = bp.Size.Height;
                            }
                            FileInfo fi = new FileInfo(Value);
                            // Bytes become kilobytes: 102400 bytes gives exactly 100, which still
                            // passes, while 102401 fails.
                            double Ksize = Convert.ToDouble(fi.Length) / 1024;
                            // Exceeding any one limit, 670 px wide, 310 px high or 100 KB, fails
                            // with code 9300071.
                            if (width > 670 || height > 310 || Ksize > 100)
                            {
                                return ValidCommon.GetValidCommon(9300071, Key);
                            }
                        }
                        break;
                }
                return null;

            }
            catch (Exception ex)
            {
                // An exception is logged and the method returns null, the same result as a passing
                // value.
                AppLogger.Logger.Error("自动列名验证错误", ex);
            }
            return null;
        }

        /// <summary>SQL列验证，搜索大图组件</summary>
        /// <param name="aDic">SQL列集合</param>
        /// <returns>SQL验证结果，例子{"aitext1":"1","aitext2":"1"}</returns>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic)
        {
            var List = new List<LocalStatusModel>();
            foreach (var i in aDic)
            {
                var ValidResult = ValidColumn(i.Key.Column, i.Value);
                if (ValidResult != null)
                {
                    List.Add(new LocalStatusModel()
                    {
                        ColumnName = ValidResult.ColumnName,
                        ErrorCode = ValidResult.ErrorCode
                    });
                }
            }
            // When every column passes, the result is an empty string rather than an empty JSON
            // array.
            if (List.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(List);
        }
    }
}
