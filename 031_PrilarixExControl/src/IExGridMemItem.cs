/*
 * Grid item that reports property changes and returns a column's value by its name.
 */
using System.ComponentModel;
using Prilarix.Common;
using Prilarix.Control;
namespace Prilarix.ExControl
{
	public interface IExGridMemItem : IJwDataGridItem, INotifyPropertyChanged
	{
		object GetColumnValue(string aColumnName);

	}
}
