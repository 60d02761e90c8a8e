/*
 * Checks the values headed for a highlight-image record, one column at a time. ValidColumn returns
 * null when a value passes, or a ValidResult holding the column name and an error code when it
 * fails. ValidColumns runs that check over every column/value pair and gathers the failures into
 * one JSON string.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 高亮图片
    /// </summary>
    public class ComponentHighLightsValid
    {
        /// <summary>
        /// 验证
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue)
        {
            try
            {
                var columnName = aColumn.Name;

                //需特殊处理的值
                switch (columnName.ToLower())
                {
                    #region 素材模块

                    //图片
                    case "src":
                        var columnValue = MyConvert.ToString(aValue);
                        // A null or empty value gives code 930007, before any network call is
                        // made.
                        if (string.IsNullOrEmpty(columnValue))
                            return ValidCommon.GetValidCommon(930007, columnName);

                        if (!columnValue.StartsWith("https://") && !columnValue.StartsWith("http://"))
                            return ValidCommon.GetValidCommon(9300072, columnName);

                        byte[] bytes;
                        // The whole image is downloaded and decoded with Bitmap to read its pixel
                        // size.
                        using (var client = new WebClient())
                            bytes = client.DownloadData(columnValue);
                        var image = new Bitmap(new MemoryStream(bytes));
                        var width = image.Size.Width;
                        var height = image.Size.Height;
                        // Bytes become kilobytes: 102400 bytes gives 100.0 and passes, while
                        // 102401 gives about 100.001 and fails.
                        var size = Convert.ToDouble(bytes.Length) / 1024;

                        // The image must be at most 120×120 pixels and at most 100 KB, or code
                        // 9300071 is returned.
                        if (width > 120 || height > 120 || size > 100)
                            return ValidCommon.GetValidCommon(9300071, columnName);

                        break;
                        #endregion
                }

                return null;
            }
            catch (Exception ex)
            {
                // A failed download or decode is logged and null is returned, so the value counts
                // as valid.
                AppLogger.Logger.Error("ValidColumn", ex);
                return null;
            }
        }

        public static string ValidColumns(Dictionary<SqlColumn, object> aDic)
        {
            var list = new List<LocalStatusModel>();
            foreach (var s in aDic)
            {
                var result = ValidColumn(s.Key.Column, s.Value);
                if (result != null)
                    list.Add(new LocalStatusModel
                    {
                        ColumnName = result.ColumnName,
                        ErrorCode = result.ErrorCode
                    });
            }

            // No failures gives an empty string; otherwise the result is a JSON array of column
            // names and error codes.
            if (list.Count == 0)
                return "";

            return MyJson.SerializeObject(list);
        }
    }
}
