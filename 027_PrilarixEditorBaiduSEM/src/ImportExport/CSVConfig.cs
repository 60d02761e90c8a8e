/*
 * Builds the CsvHelper configuration used to read delimited files, with invariant culture, a
 * header row and a caller-chosen delimiter that defaults to a comma.
 */
using System.Globalization;
using CsvHelper;
using CsvHelper.Configuration;

namespace Prilarix.Editor.BaiduSEM.ImportExport {
	public static class CSVConfig {
		public static CsvConfiguration GetConfig(string mFileDelimiter = ",") {
			CsvConfiguration csvConfiguration = new CsvConfiguration(CultureInfo.InvariantCulture);
			csvConfiguration.ReadingExceptionOccurred += (ReadingExceptionOccurredArgs e) => {
				Ln.Error("数据有误：" + e.Exception.Message);
				return true;
			};
			csvConfiguration.Delimiter = mFileDelimiter;
			csvConfiguration.HasHeaderRecord = true;
			// Setting these handlers to null stops CsvHelper from throwing on missing fields or
			// bad data, so such rows are still read.
			csvConfiguration.MissingFieldFound = null;
			csvConfiguration.BadDataFound = null;
			return csvConfiguration;
		}
	}
}
