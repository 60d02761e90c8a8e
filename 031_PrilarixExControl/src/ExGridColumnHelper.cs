using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExGridColumn's column-name step: like JwDataGridColumn, the column carries its bound field
    /// name as its tag, so other code can find the column by that name.
    /// </summary>
    internal static class ExGridColumnHelper
    {
        internal static void SetColumnName(DataGridColumn aColumn, string aColumnName)
        {
            AttachedProperties.TagProperties.SetTag(aColumn, aColumnName);
        }

        /// <summary>
        /// The bound field name the column carries as its tag (ExGridMemory's header filter).
        /// </summary>
        internal static string GetColumnName(DataGridColumn aColumn)
        {
            return AttachedProperties.TagProperties.GetTag(aColumn);
        }
    }
}
