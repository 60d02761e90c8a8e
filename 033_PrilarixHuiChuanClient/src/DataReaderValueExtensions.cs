using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// A cell's pause text in the form ComponentShortChainItem calls it (this[...].GetPauseDesc()),
    /// as QuaveNor's CommonTypeManager.GetPauseDesc of the cell's value.
    /// </summary>
    internal static class DataReaderValueExtensions
    {
        internal static string GetPauseDesc(this DataReaderValue value) => QuaveNor.CommonTypeManager.GetPauseDesc(value.Value);

        // The forms BaseReport_AccountHour's export calls on a cell's text (value.GetPauseDesc(), value.ToInt(0).GetBdStatusDesc()).
        internal static string GetPauseDesc(this string value) => QuaveNor.CommonTypeManager.GetPauseDesc(value);
        internal static string GetBdStatusDesc(this int value) => QuaveNor.CommonTypeManager.GetBdStatusDesc(value);
    }
}
