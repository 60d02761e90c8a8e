/*
 * Checks the image column of a row: for the column named imgn in any letter case, a missing value
 * is an error, and every other column passes.
 */
using System;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Valid
{
    public class ImageValid
    {
        #region 单元格校验
        public static ValidResult ValidColumn(Prilarix.Data.V3.Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                if (aColumn.Name.ToLower() == "imgn")
                {
                    // Null, blank, "-" and the 未获取 placeholder all count as missing.
                    if (aValue == null || aValue.ToString() == "未获取" || string.IsNullOrEmpty(aValue.ToString().Trim()) || aValue.Equals("-") || aValue.Equals("未获取"))
                    {
                        return ValidCommon.GetValidCommon(9251153, aColumn.Name);
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }
        #endregion
    }
}
