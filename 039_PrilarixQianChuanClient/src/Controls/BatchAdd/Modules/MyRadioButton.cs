/*
 * A WPF radio button that carries two string dependency properties, Count and AccountId; changes
 * to Count go through a static property-changed callback that raises the CountChanged event.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    public class MyRadioButton : RadioButton
    {
        /// <summary>
        /// CountProperty
        /// </summary>
        public static readonly DependencyProperty CountProperty =
            DependencyProperty.Register("Count", typeof(String), typeof(MyRadioButton), new PropertyMetadata(null, OnCountPropertyChanged));

        /// <summary>
        /// Registered without a change callback, so setting AccountId raises no event.
        /// </summary>
        public static readonly DependencyProperty AccountIdProperty =
            DependencyProperty.Register("AccountId", typeof(String), typeof(MyRadioButton), new PropertyMetadata(null));

        /// <summary>
        /// 数量值
        /// </summary>
        public String Count
        {
            // Bindings and styles set the value without calling this wrapper, so change handling
            // lives in the callback, not here.
            get { return (String)GetValue(CountProperty); }
            set { SetValue(CountProperty, value); }
        }

        /// <summary>
        /// 账户Id
        /// </summary>
        public String AccountId
        {
            get { return (String)GetValue(AccountIdProperty); }
            set { SetValue(AccountIdProperty, value); }
        }


        public MyRadioButton()
        {
        }

        /// <summary>
        /// WPF calls this only when Count's value actually changes.
        /// </summary>
        private static void OnCountPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MyRadioButton button = (MyRadioButton)d;
            // Copying the delegate to a local keeps the null check and the call on the same
            // handler list.
            EventHandler handler = button.CountChanged;
            if (handler != null)
            {
                handler(button, EventArgs.Empty);
            }
        }
        

        /// <summary>
        /// 数量值 数据变化
        /// </summary>
        public event EventHandler CountChanged;
    }
}
