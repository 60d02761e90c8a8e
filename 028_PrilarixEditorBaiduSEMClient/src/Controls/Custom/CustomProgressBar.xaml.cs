/*
 * Wraps a window holding a progress bar and a content label, so callers never touch the controls
 * directly: every control update, and the show and close calls, are queued through
 * InvokeHelper.BeginInvoke. SetValue stores the values in fields first, so GetValue returns the
 * last value passed in even before the queued update reaches the bar. ShowDialog and Close hide
 * the Window methods with new, so these versions only run when called through a CustomProgressBar
 * reference.
 */
using System;
using System.Windows;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Custom
{
    /// <summary>
    /// CustomProgressBar.xaml 的交互逻辑
    /// </summary>
    public partial class CustomProgressBar : Window
    {
        #region  字段

        private double _currentValue;//当前值
        private double _maxValue;//最大值

        #endregion
        #region  属性

        #endregion

        #region  委托事件

        #endregion

        #region  方法

        #region  初始化

        public CustomProgressBar()
        {
          
            this.InitializeComponent();

        }

        #endregion

        #region  公共方法

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="aCurrentValue">当前值</param>
        /// <param name="aMaxValue">最大值</param>
        public void SetValue(double aCurrentValue, double aMaxValue)
        {
            try
            {
                // The fields are written before the control update is queued, so GetValue already
                // reflects the new value when SetValue returns.
                _currentValue = aCurrentValue;
                _maxValue = aMaxValue;

                InvokeHelper.BeginInvoke(() =>
                {
                    this.progressBar_Center.Value = aCurrentValue;
                    this.progressBar_Center.Maximum = aMaxValue;
                });
            }
            catch (Exception er)
            {
                // Any exception is logged and swallowed, so the caller gets no sign that the
                // update failed.
                LogHelper.Log.Error("CustomProgressBar.SetValue", er);
            }
        }

        public double GetValue()
        {
            return _currentValue;
        }

        /// <summary>
        /// 弹出窗口
        /// </summary>
        public new void ShowDialog()
        {
            // The bool result of the base ShowDialog is discarded, because this method returns
            // void.
            InvokeHelper.BeginInvoke(() =>
            {
                base.ShowDialog();
            });
        }

        public new void Close()
        {
            InvokeHelper.BeginInvoke(() =>
            {
                base.Close();
            });
        }

        public void SetContent(string aContent)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                this.label_Content.Content = aContent;
            });
        }

        #endregion

        #region  保护方法

        #endregion

        #region  私有方法

        #endregion

        #endregion
    }
}
