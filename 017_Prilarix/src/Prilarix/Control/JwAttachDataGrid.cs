/*
 * Defines two attached properties for WPF DataGrid styling. RowIsMouseOver copies each new value
 * from a DataGridRow to that row's item when the item implements IJwDataGridItem. FilterVisible
 * only stores a Visibility that defaults to Visible.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
	public class JwAttachDataGrid
	{
		public static readonly DependencyProperty RowIsMouseOverProperty = DependencyProperty.RegisterAttached(
			"RowIsMouseOver", typeof(bool), typeof(JwAttachDataGrid),
			new PropertyMetadata(ValueBoxes.False,
				delegate (DependencyObject d, DependencyPropertyChangedEventArgs e)
				{
					// The callback does nothing for a target that is not a DataGridRow or whose
					// Item lacks IJwDataGridItem; the value is still stored.
					if (!(d is DataGridRow row))
					{
						return;
					}

					if (!(row.Item is IJwDataGridItem item))
					{
						return;
					}

					item.RowIsMouseOver = (bool)e.NewValue;
				}));

		public static bool GetRowIsMouseOver(DependencyObject obj)
		{
			return (bool)obj.GetValue(RowIsMouseOverProperty);
		}

		public static void SetRowIsMouseOver(DependencyObject obj, bool value)
		{
			obj.SetValue(RowIsMouseOverProperty, value);
		}



		public static readonly DependencyProperty FilterVisibleProperty = DependencyProperty.RegisterAttached(
			nameof(FilterVisibleProperty).Replace("Property", ""), typeof(Visibility), typeof(JwAttachDataGrid),
			new UIPropertyMetadata(Visibility.Visible));
		public static Visibility GetFilterVisible(DependencyObject obj)
		{
			return (Visibility)obj.GetValue(FilterVisibleProperty);
		}

		public static void SetFilterVisible(DependencyObject obj, Visibility value)
		{
			obj.SetValue(FilterVisibleProperty, value);
		}

	}
}
