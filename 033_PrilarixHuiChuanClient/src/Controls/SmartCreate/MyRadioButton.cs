/*
 * Extends the WPF radio button with three dependency properties, each wrapped by a CLR property
 * that reads and writes through GetValue and SetValue, so bindings and styles can set them as well
 * as code.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Drawing.Drawing2D;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
	public class MyRadioButton : System.Windows.Controls.RadioButton
	{
		/// <summary>
		/// Registered with a Visibility.Collapsed default, so this stays hidden until a value is
		/// set.
		/// </summary>
		public static readonly DependencyProperty ErrorVisibilityProperty = DependencyProperty.Register("GHgi0klXokX", typeof(Visibility), typeof(MyRadioButton), new PropertyMetadata(Visibility.Collapsed));

		/// <summary>
		/// Both string properties default to null until set.
		/// </summary>
		public static readonly DependencyProperty CountProperty = DependencyProperty.Register("GHgi01Tca6P", typeof(string), typeof(MyRadioButton), new PropertyMetadata(null));

		public static readonly DependencyProperty AccountIdProperty = DependencyProperty.Register("GHgi0dGqNGS", typeof(string), typeof(MyRadioButton), new PropertyMetadata(null));

		public Visibility ErrorVisibility
		{
			get
			{
				return (Visibility)GetValue(ErrorVisibilityProperty);
			}
			set
			{
				SetValue(ErrorVisibilityProperty, value);
			}
		}

		public event EventHandler CountChanged;

		public string Count
		{
			get
			{
				return (string)GetValue(CountProperty);
			}
			set
			{
				SetValue(CountProperty, value);
			}
		}

		public string AccountId
		{
			get
			{
				return (string)GetValue(AccountIdProperty);
			}
			set
			{
				SetValue(AccountIdProperty, value);
			}
		}

		public MyRadioButton()
		{
		}
	}
}
