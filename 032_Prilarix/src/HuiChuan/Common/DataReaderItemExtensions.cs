using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Edits of a row already read, written from their caller (BSEMSeniorAtlas.CopyCut's cut, which
    /// validates a row after changing one of its cells).
    /// </summary>
    public static class DataReaderItemExtensions
    {
        /// <summary>
        /// Replaces the cell of aColumn in the row read; a column the row does not hold is left
        /// alone.
        /// </summary>
        public static void UpdateValue(this DataReaderItem aItem, SqlColumn aColumn, object aValue)
        {
            int index = aItem.Header.GetIndex(string.IsNullOrEmpty(aColumn.AsName) ? aColumn.Name : aColumn.AsName);
            if (index >= 0)
            {
                aItem.Data[index] = new DataReaderValue(aValue);
            }
        }
    }
}
