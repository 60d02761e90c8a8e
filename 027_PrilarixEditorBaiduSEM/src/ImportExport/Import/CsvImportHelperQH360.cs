namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    /// <summary>
    /// The cell parser of QH360CsvImport (written from that caller; no part of the Baidu editor holds it):
    /// each member it calls is the HuiChuan helper's parse of the same cell (pause, numbers, region,
    /// schedule, word lists, match type), under the name QH360CsvImport calls.
    /// </summary>
    public class CsvImportHelperQH360 : CsvImportHelperHuichuan
    {
        internal bool GetPause(string value, out Prilarix.Editor.BaiduSEM.Common.EPause result) => TryParsePause(value, out result);

        internal bool GetBudget(string value, out double result) => TryParseDouble(value, out result);

        internal bool GetPrice(string value, out double result) => TryParseDouble(value, out result);

        internal bool GetPriceRatio(string value, out double result) => TryParseDouble(value, out result);

        internal bool GetKeywordPrice(string value, out double result) => TryParseDouble(value, out result);

        internal bool GetRegionTypeCN(string value, long accId, out string result, out int regionType) => TryParseRegion(value, accId, out result, out regionType);

        internal bool GetSchedule(string value, out string result) => TryParseSchedule(value, out result);

        internal bool GetKeyWords(string value, out string result) => TryParseCoreWords(value, out result);

        internal int GetKeyWordsCount(string value) => CountCoreWords(value);

        internal bool GetMatchType(string value, out int result) => TryParseMatchType(value, out result);
    }
}
