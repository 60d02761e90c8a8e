/*
 * A WPF radio button carrying an extra integer, PublishStatus, kept in a dependency property so
 * XAML can bind or style against it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls
{
	public class MyRadioButton : RadioButton
	{
		/// <summary>
		/// The default is 0, which the getter returns until a value is set.
		/// </summary>
		public static readonly DependencyProperty PublishStatusProperty = DependencyProperty.Register(nameof(PublishStatus), typeof(int), typeof(MyRadioButton), new PropertyMetadata(0));

		public int PublishStatus
		{
			get
			{
				return (int)GetValue(PublishStatusProperty);
			}
			set
			{
				SetValue(PublishStatusProperty, value);
			}
		}

		public MyRadioButton()
		{
		}
	}
}
