/*
 * Builds CsvHelper configurations with invariant culture, a header row and a chosen delimiter. The
 * code-page overload starts from the comma default and only sets a text encoding on it.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Diagnostics;
using System;
using System.Globalization;

namespace Prilarix.HuiChuan.ImportExport
{
    public static class CSVConfig
    {
        public static CsvConfiguration GetConfig(string mFileDelimiter = ",")
        {
            CsvConfiguration mConfig = new CsvConfiguration(CultureInfo.InvariantCulture);

            mConfig.ReadingExceptionOccurred += (a) =>
            {
                AppLogger.Logger.Error("解析CSV文件失败" + a.Exception.Message);
                // Returning true lets CsvHelper rethrow the reading error after it is logged.
                return true;
            };
            mConfig.Delimiter = mFileDelimiter;
            mConfig.HasHeaderRecord = true;
            // Null handlers let missing fields and bad data pass without an exception.
            mConfig.MissingFieldFound = null;
            mConfig.BadDataFound = null;

            return mConfig;
        }

        /// <summary>
        /// The form AccountExport calls: the comma config above, its Encoding the writer's code page.
        /// </summary>
        public static CsvConfiguration GetConfig(int aCodePage)
        {
            CsvConfiguration mConfig = GetConfig();
            // An unsupported code page makes GetEncoding throw, so no config is returned.
            mConfig.Encoding = System.Text.Encoding.GetEncoding(aCodePage);
            return mConfig;
        }
    }
}
