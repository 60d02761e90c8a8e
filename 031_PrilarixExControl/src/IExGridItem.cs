namespace Prilarix.ExControl
{
    using System.ComponentModel;

    /// <summary>
    /// Row contract for the grid: change notification plus a lookup of any column's value by name.
    /// </summary>
    public interface IExGridItem : INotifyPropertyChanged, Prilarix.Control.JwDataGrid.iRow
    {
        object GetColumnValue(string aColumnName);
    }
}
