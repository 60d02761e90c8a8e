using CsvHelper.Configuration;
using CsvHelper;
using Prilarix.Common;
using System;
using System.Globalization;
using log4net;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public static class CsvConfig
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(CsvConfig));

        /// <summary>
        /// Settings use the invariant culture, so numbers and dates parse the same on any machine.
        /// </summary>
        public static CsvConfiguration GetConfig(string mFileDelimiter = ",")
        {
            var config = new CsvConfiguration(CultureInfo.InvariantCulture);
            // Returning true tells CsvHelper to rethrow the error after it is logged, so a bad row
            // stops the read.
            config.ReadingExceptionOccurred += delegate (ReadingExceptionOccurredArgs x)
            {
                _log.Error("读取excel"+ x.Exception.Message);
                return true;
            };
            config.Delimiter = mFileDelimiter;
            config.HasHeaderRecord = true;
            // A null handler lets rows with fewer fields than the header be read instead of
            // throwing.
            config.MissingFieldFound = null;
            return config;
        }
    }
}
