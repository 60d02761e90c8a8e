/*
 * A popup editor for one title string, where the user types the text, appends an article name
 * picked in a single-selection dialog, or inserts tags for word packages picked in a multi-select
 * box. Every text change recounts the title's size in bytes under the default encoding and shows
 * it in a counter label. GetValue trims the text and rejects it if it is empty or over the label's
 * Total, otherwise returning it as a success. The ResultFilter override delegates to GetValue, and
 * SetValue only replaces the text.
 */
using Prilarix.Baidu.Feed.Client.Controls.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleIdeaTitle : UserControlPopup, IResultFilter<string>
    {
        private Result<string> _Result = new Result<string>();
        public Result<string> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        #region 初始化

        public ModuleIdeaTitle()
        {
            InitializeComponent();

            #region 事件

            //值改变事件
            JwTextBox_Title.TextChanged += JwTextBox_Title_TextChanged;

            //添加字节包事件
            JwButton_WordPackage.Click += JwButton_WordPackage_Click;


            //添加纸物事件
            JwButton_PaperWork.Click += JwButton_TitlePaperWork_Click;

            #endregion


        }

        private void JwButton_TitlePaperWork_Click(object sender, RoutedEventArgs e)
        {
            //加载纸物对话框
            ModulePaperWork JwControl = new ModulePaperWork(System.Windows.Controls.DataGridSelectionMode.Single);
            // If the dialog is cancelled, the method returns early and the title stays unchanged.
            if (ShellWindow.PopupShowDialog("纸物", JwControl, Window.GetWindow(this)) == false)
            {
                return;
            }

            //对话框返回数据不为空
            List<Models.ModuleArctile> JwReturnData = JwControl.Result.Data;
            // Only the first returned row is used, matching the single-selection mode; its
            // ArticleName goes at the end of the text, not at the caret.
            if (JwReturnData != null)
            {
                //标题添加纸物名称
                JwTextBox_Title.Text = JwTextBox_Title.Text + JwReturnData[0].ArticleName;
            }


        }

        /// <summary>
        /// 添加字节包按钮
        /// </summary>
        private void JwButton_WordPackage_Click(object sender, RoutedEventArgs e)
        {
            //字节包选择框
            ModuleSelectBox JwControl = new ModuleSelectBox()
            {
                Width = 360,
                Height = 400
            };
            //基础属性设置
            JwControl.SelectBox.Title = "字节包";
            JwControl.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.Custom;
            JwControl.SelectBox.ShowCount = true;
            JwControl.SelectBox.ShowSearch = true;
            JwControl.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            JwControl.SetItemsSource(CommonDataSource.WordPackageSource, true);
            //打开对话框
            if (ShellWindow.PopupShowDialog("字节包", JwControl, Window.GetWindow(this)))
            {
                List<Prilarix.Common.KeyValueItem> list = JwControl.Result.Data;
                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        // Selected items with a null or empty key add nothing.
                        if (string.IsNullOrEmpty(item.Key?.ToString()) == false)
                        {
                            string itemStr = "【字节包#" + item.Key?.ToString() + "】";//字节包格式
                            // Each tag is built from the key, so key 12 gives 【字节包#12】, and is
                            // inserted at SelectionStart, which is read again on every loop pass.
                            JwTextBox_Title.Text = JwTextBox_Title.Text.Insert(JwTextBox_Title.SelectionStart, itemStr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 标题字符长度
        /// </summary>
        private void JwTextBox_Title_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                //获得对话框值
                string name = JwTextBox_Title.Text;
                //设置字符数量
                JwLabelCount_NameCount.Number = Encoding.Default.GetByteCount(name);
            }
            catch (Exception ex)
            {
                // A counting failure is only logged, so typing goes on with the previous count
                // still shown.
                LogHelper.Log4Default.Error("字符计数错误", ex);
            }
        }

        #endregion

        #region 取值|赋值

        /// <summary>
        /// 取值
        /// </summary>
        public Result<string> GetValue()
        {
            // The text is trimmed before checking, so leading and trailing whitespace neither
            // counts toward the limit nor stays in the result.
            string title = JwTextBox_Title.Text.Trim();
            if (string.IsNullOrEmpty(title))
            {
                return Result.Fail("标题不能为空！");
            }

            // The limit is the counter label's Total, measured the same way as the displayed
            // count, though that count includes untrimmed whitespace.
            if (Encoding.Default.GetByteCount(title) > JwLabelCount_NameCount.Total)
            {
                return Result.Fail("标题长度超过：" + JwLabelCount_NameCount.Total.ToString() + "字符！");
            }

            return Result.Success(title);
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public void SetValue(string data)
        {
            JwTextBox_Title.Text = data;
        }

        #endregion

        #region 接口实现

        public override IResult ResultFilter()
        {
            // Validation failures come back as a failed result with a message, not as an
            // exception.
            return GetValue();
        }


        #endregion
    }
}
