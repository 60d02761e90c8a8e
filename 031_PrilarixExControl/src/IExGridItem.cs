namespace Prilarix.ExControl
{
    using System.ComponentModel;

    /// <summary>
    /// Row contract for the grid: change notification plus a lookup of any column's value by name.
    /// It is also the grid's row (IJwDataGridItem), so ExGridMemory and ExGridTemplate bind their rows
    /// to JwDataGrid.
    /// </summary>
    public interface IExGridItem : INotifyPropertyChanged, Prilarix.Control.JwDataGrid.iRow, Prilarix.Control.IJwDataGridItem
    {
        object GetColumnValue(string aColumnName);

        // The key and the check mark stand in both row contracts; declared here, a call through
        // IExGridItem names one member.
        new string GetKey();

        new bool ProSelected { get; set; }
    }
}
