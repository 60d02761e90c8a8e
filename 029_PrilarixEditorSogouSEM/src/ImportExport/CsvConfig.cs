/*
 * Builds a CsvHelper configuration that reads with invariant culture, expects a header row and
 * splits on the given delimiter (comma by default), logging each read exception.
 */
using CsvHelper.Configuration;
using System.Globalization;
namespace Prilarix.Editor.SogouSEM.ImportExport
{
    /// <summary>
    /// Csv配置
    /// </summary>
    public static class CsvConfig
    {
        /// <summary>
        /// 获取配置
        /// </summary>
        /// <param name="mFileDelimiter"></param>
        /// <returns></returns>
        public static CsvConfiguration GetConfig(string mFileDelimiter = ",")
        {
            CsvConfiguration config = new CsvConfiguration(CultureInfo.InvariantCulture);
            config.ReadingExceptionOccurred += (e) =>
            {
                LogHelper.Error("Csv读取错误:" + e.Exception.Message);
                return true;
            };
            config.Delimiter = mFileDelimiter;
            config.HasHeaderRecord = true;
            // Null handlers stop CsvHelper from raising errors for missing fields or malformed
            // data.
            config.MissingFieldFound = null;
            config.BadDataFound = null;
            return config;
        }
    }
}
