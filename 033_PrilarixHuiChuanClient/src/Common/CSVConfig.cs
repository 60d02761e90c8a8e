using CsvHelper;
using CsvHelper.Configuration;
using log4net;
using System;
using System.Globalization;

namespace Prilarix.HuiChuan.Client.Common
{
    public class CSVConfig
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(CSVConfig));

        /// <summary>
        /// CSV配置信息
        /// </summary>
        /// <param name="mFileDelimiter">文件的分割符 默认为","</param>
        /// <returns></returns>
        public static CsvConfiguration GetConfig(string mFileDelimiter = ",")
        {
            // Invariant culture keeps number and date parsing the same on every machine locale.
            var config = new CsvConfiguration(CultureInfo.InvariantCulture);
            //读取发生异常时记录日志
            config.ReadingExceptionOccurred += Config_ReadingExceptionOccurred;
            // A caller reading tab-separated files passes "\t"; the default is a comma.
            config.Delimiter = mFileDelimiter;
            //第一行当成头来处理
            config.HasHeaderRecord = true;
            //不校验数据是否齐全
            config.MissingFieldFound = null;
            //遇到不规范的数据也不处理
            config.BadDataFound = null;

            return config;
        }

        // GetConfig(true) (ModuleBatchAddAction's template writer): the flag taken as HasHeaderRecord, a choice.
        /// <summary>
        /// GetConfig(maxRow) (Idea_TopViewVerVideoControl's export): the default layout; the row limit is the exporter's.
        /// </summary>
        public static CsvConfiguration GetConfig(int maxRow) => GetConfig();

        // GetConfig(out hasHeader) (FastAdd.ImportColumns's header read): the default layout, and whether it takes the first row as the header.
        public static CsvConfiguration GetConfig(out bool hasHeaderRecord)
        {
            var config = GetConfig();
            hasHeaderRecord = config.HasHeaderRecord;
            return config;
        }

        // SetWrite(file, headers) (FastAdd.ImportColumns's CSV import): the header row read from a file, kept under the file's name.
        internal static readonly System.Collections.Generic.Dictionary<string, string[]> WriteHeaders = new System.Collections.Generic.Dictionary<string, string[]>();
        public static void SetWrite(string fileName, string[] headers) => WriteHeaders[fileName] = headers;

        public static CsvConfiguration GetConfig(bool hasHeaderRecord)
        {
            var config = GetConfig();
            config.HasHeaderRecord = hasHeaderRecord;
            return config;
        }

        /// <summary>
        /// Returning true makes CsvHelper rethrow the exception after it is logged, so reading
        /// still stops at the failing row.
        /// </summary>
        private static bool Config_ReadingExceptionOccurred(ReadingExceptionOccurredArgs args)
        {
            Log.Error("CSV配置：读取csv发生异常：" + args.Exception.Message);
            return true;
        }
    }
}
