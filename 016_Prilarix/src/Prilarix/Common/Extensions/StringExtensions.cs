/*
 * String helpers: HasValue tests for non-blank text, and a Replace overload masks an inclusive
 * index range with one repeated character, logging the error and returning null if anything
 * throws.
 */
using System;
using App.Logging;

namespace Prilarix.Common.Extensions
{

    public static class StringExtensions
    {
        /// <summary> Whether the text holds anything but white space (013 ExportHelper.SmartExportGrid). </summary>
        public static bool HasValue(this string data) => !string.IsNullOrWhiteSpace(data);

        /// <summary>
        /// Example: "13812345678".Replace(3, 6, '*') keeps "138" before index 3, keeps "5678" after
        /// index 6, and fills len = 6 - 3 + 1 = 4 stars, giving "138****5678".
        /// </summary>
        public static string Replace(this string data, int startIndex, int endIndex, char newChar)
        {
            try
            {
                // Null or empty text, or a start past the end, returns the input unchanged.
                if (string.IsNullOrEmpty(data) || startIndex >= data.Length)
                {
                    return data;
                }
                // An end past the last index is clamped, so the mask runs to the end of the text.
                if (endIndex >= data.Length)
                {
                    endIndex = data.Length - 1;
                }

                var strA = string.Empty;
                var strC = string.Empty;
                if (startIndex > 0)
                {
                    strA = data.Substring(0, startIndex);
                }

                if (endIndex + 1 < data.Length)
                {
                    strC = data.Substring(endIndex + 1, data.Length - endIndex - 1);
                }

                var len = endIndex - startIndex + 1;
                var strcenter = new System.Text.StringBuilder();
                for (int i = 0; i < len; i++)
                {
                    strcenter.Append(newChar);
                }
                return $"{strA}{strcenter}{strC}";
            }
            catch (Exception ex)
            {
                LogHolder.GeneralLog.Error($"替换字符串子段发生异常Replace", ex);
                // Callers get null instead of an exception and must handle it.
                return null;
            }

        }
    }

}
