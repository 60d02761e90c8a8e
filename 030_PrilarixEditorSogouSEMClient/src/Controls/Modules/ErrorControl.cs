/*
 * Shows a list of error strings in a WPF user control. The ErrorSource dependency property holds
 * the list, and its change callback binds it to ListView_Error or clears that view when the list
 * is null or empty.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Modules
{
	public partial class ErrorControl : UserControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ErrorControl()
		{
			InitializeComponent();
		}

		public List<string> ErrorSource
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (List<string>)GetValue(ErrorControl.ErrorSourceProperty);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(ErrorControl.ErrorSourceProperty, value);
			}
		}

		/// <summary>
		/// Runs when ErrorSource gets a new value, and handles only an object of exactly the
		/// ErrorControl type, not a subclass. Adding items to the same List instance does not raise
		/// this callback, so a new list must be assigned to refresh the view.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ErrorSourceChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			bool flag = d.GetType() == typeof(ErrorControl);
			if (flag)
			{
				ErrorControl errorControl = d as ErrorControl;
				bool flag2 = errorControl.ErrorSource == null || errorControl.ErrorSource.Count == 0;
				if (flag2)
				{
					errorControl.ListView_Error.ItemsSource = null;
				}
				else
				{
					errorControl.ListView_Error.ItemsSource = errorControl.ErrorSource;
				}
			}
		}

		public static readonly DependencyProperty ErrorSourceProperty = DependencyProperty.Register(Res.Get(190), typeof(List<string>), typeof(ErrorControl), new PropertyMetadata(null, ErrorSourceChangedCallback));

	}
}
