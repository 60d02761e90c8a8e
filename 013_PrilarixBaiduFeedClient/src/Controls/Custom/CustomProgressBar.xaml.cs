using System;
using System.Windows.Controls;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls.Custom
{
    /// <summary>
    /// CustomProgressBar.xaml 的交互逻辑
    /// </summary>
    public partial class CustomProgressBar : Window
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(CustomProgressBar));

        public CustomProgressBar()
        {
            InitializeComponent();
        }

        private Double mCurrentValue = 0;

        private Double mMaxValue = 0;

        /// <summary>
        /// 设置当前进度
        /// </summary>
        /// <param name="aCurrentValue">当前进度值</param>
        /// <param name="aMaxValue">最大进度值</param>
        public void SetValue(Double aCurrentValue, Double aMaxValue)
        {
            try
            {
                mCurrentValue = aCurrentValue;
                mMaxValue = aMaxValue;

                // The fields are stored on the calling thread so GetValue can read them at once,
                // while the bar itself is updated through InvokeHelper on the UI side.
                InvokeHelper.BeginInvoke(new Action(delegate
                {
                    // Value is set before Maximum, so a value above the old maximum is clamped by
                    // the ProgressBar before the new maximum arrives.
                    this.progressBar_Center.Value = aCurrentValue;
                    this.progressBar_Center.Maximum = aMaxValue;
                }), null, true);
            }
            catch (Exception e)
            {
                log.Error("失败：Prilarix.Baidu.Feed.Client.Controls.Custom.CustomProgressBar.SetValue", e);
            }
        }

        /// <summary>
        /// 获取当前进度值
        /// </summary>
        public Double GetValue()
        {
            // Returns the last value passed to SetValue, even if the UI update has not run yet.
            return mCurrentValue;
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        public new void ShowDialog()
        {
            InvokeHelper.BeginInvoke(new Action(delegate
            {
                base.ShowDialog();
            }), null, true);
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        public new void Close()
        {
            InvokeHelper.BeginInvoke(new Action(delegate
            {
                base.Close();
            }), null, true);
        }


        /// <summary>
        /// The form 013 ExportHelper runs its exports and checks in (CustomProgressBar.Run(title,
        /// text, progress => ...)): hands on to FeedTasks.RunWithProgressDialog, which shows the
        /// progress popup and runs the work on a pool thread.
        /// </summary>
        public static void Run(string aTitle, string aContent, Action<Prilarix.Baidu.Feed.Client.Controls.Progress.CustomProgress> aAction)
        {
            FeedTasks.RunWithProgressDialog(aTitle, aContent, aAction);
        }

        /// <summary>
        /// 设置内容文本
        /// </summary>
        public void SetContent(string aContent)
        {
            InvokeHelper.BeginInvoke(new Action(delegate
            {
                this.label_Content.Content = aContent;
            }), null, true);
        }
    }
}
