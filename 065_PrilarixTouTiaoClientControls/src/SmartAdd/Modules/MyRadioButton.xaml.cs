/*
 * A radio button that carries three extra dependency properties, an error visibility that starts
 * Collapsed and string Count and AccountId values that start null, so templates and bindings can
 * read and set them like built-in properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    public class MyRadioButton : RadioButton
    {
        public event EventHandler CountChanged;

        public static readonly DependencyProperty ErrorVisibilityProperty = DependencyProperty.Register("ErrorVisibility", typeof(Visibility), typeof(MyRadioButton), new PropertyMetadata(Visibility.Collapsed));

        public Visibility ErrorVisibility
        {
            get { return (Visibility)GetValue(ErrorVisibilityProperty); }
            // WPF bindings and styles call SetValue directly and skip this setter, so logic added
            // here would not run for them.
            set
            {
                SetValue(ErrorVisibilityProperty, value);
            }
        }

        public static readonly DependencyProperty CountProperty = DependencyProperty.Register("Count", typeof(string), typeof(MyRadioButton), new PropertyMetadata(null));

        public string Count
        {
            get { return (string)GetValue(CountProperty); }
            set
            {
                SetValue(CountProperty, value);
            }
        }

        /// <summary>
        /// Held as a string, so code matching it against a numeric account id must convert one side
        /// first.
        /// </summary>
        public static readonly DependencyProperty AccountIdProperty = DependencyProperty.Register("AccountId", typeof(string), typeof(MyRadioButton), new PropertyMetadata(null));

        public string AccountId
        {
            get { return (string)GetValue(AccountIdProperty); }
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
