/*
 * Lists error messages. Setting the ErrorSource dependency property puts the list into
 * ListView_Error's items, and a null or empty list clears them.
 */
using Prilarix.Editor.BaiduSEM.Model;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    public partial class ErrorControl : UserControl
    {
        /// <summary>
        /// The callback runs only when the new value differs from the old one. Adding items to the
        /// same List instance therefore does not refresh the view; only assigning a new list does.
        /// </summary>
        public static readonly DependencyProperty ErrorSourceProperty = DependencyProperty.Register("ErrorSource", typeof(List<string>), typeof(ErrorControl), new PropertyMetadata(null, new PropertyChangedCallback(ErrorControl.ErrorSourceChangedCallback)));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorControl()
        {
            this.InitializeComponent();
        }

        public List<string> ErrorSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (List<string>)base.GetValue(ErrorControl.ErrorSourceProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.SetValue(ErrorControl.ErrorSourceProperty, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ErrorSourceChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The exact type match means a subclass of ErrorControl is ignored. The new value is
            // read back through ErrorSource rather than from e.
            if (d.GetType() == typeof(ErrorControl))
            {
                ErrorControl errorControl = d as ErrorControl;
                if (errorControl.ErrorSource == null || errorControl.ErrorSource.Count == 0)
                {
                    errorControl.ListView_Error.ItemsSource = null;
                }
                else
                {
                    errorControl.ListView_Error.ItemsSource = errorControl.ErrorSource;
                }
            }
        }
    }
}
