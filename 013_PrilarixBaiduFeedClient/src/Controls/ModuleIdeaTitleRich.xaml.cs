/*
 * A popup editor for a list of idea titles, one per line, in a rich text box. Two buttons open
 * modal pickers: the paper-work picker appends chosen article names as new lines, and the
 * word-package picker inserts 【插入内容key】 markers at the caret. Each text change copies the box's
 * line count into a counter label. GetValue checks every line and returns the first failure it
 * finds, or the full list; ResultFilter returns that same result.
 */
using Prilarix.Baidu.Feed.Client.Controls.Common;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleIdeaTitleRich.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaTitleRich : UserControlPopup, IResultFilter<List<string>>
    {
        public List<string> _IdeaTitle;
        public List<string> _TextItem = new List<string>();
        public int _Num;
        /// <summary>
        /// Prefix put in front of every failure message that GetValue builds.
        /// </summary>
        private string _ResultFilterErrPreText = "*创意标题：";
        private bool _ToSouceChanged = false;
        private Result<List<string>> _Result = new Result<List<string>>();
        public int _MinLength;
        public ModuleIdeaTitleRich()
        {
            /////////////关键步骤/////////////
            InitializeComponent();
            ////////////////////////////////
            this.JwTextBoxRich_IdeaTitleList.TextChanged += TextChanged;
            JwButton_WordPackage.Click += Btn_WordPackage_Click;
            JwButton_PaperWork.Click += Btn_PaperWork_Click;
        }

        private void Btn_PaperWork_Click(object sender, RoutedEventArgs e)
        {
            ModulePaperWork pp = new ModulePaperWork(System.Windows.Controls.DataGridSelectionMode.Extended);
            // A false return means the dialog was not confirmed, so nothing is added.
            var ret = ShellWindow.PopupShowDialog("试题库", pp, Window.GetWindow(this));
            if (!ret)
                return;
            var data = pp.Result.Data;
            if (data != null)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    // This is checked again on every pass, because each appended name changes the
                    // text. The first name goes in with no leading newline only if the box yields
                    // no lines; each later name starts a new line.
                    if (this.JwTextBoxRich_IdeaTitleList.GetLinesText(true).Count > 0)
                    {
                        this.JwTextBoxRich_IdeaTitleList.Text += "\n" + data[i].ArticleName.ToString();
                    }
                    else
                    {
                        this.JwTextBoxRich_IdeaTitleList.Text += data[i].ArticleName.ToString();
                    }
                }
            }                      
        }

        /// <summary>
        /// Wired to the box's TextChanged event in the constructor, so the counter follows every
        /// edit, including text set by the two buttons.
        /// </summary>
        private void TextChanged(object sender, EventArgs e)
        {
            try
            {
                int count = this.JwTextBoxRich_IdeaTitleList.LineCount;
                this.JwLabelCount_NameCount.Number = count;

            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failed update leaves the label
                // unchanged.
                Log.Error("TextChanged:", ex);
            }
        }

        private void Btn_WordPackage_Click(object sender, RoutedEventArgs e)
        {
            ModuleSelectBox ctrl = new ModuleSelectBox { Width = 360, Height = 400 };
            ctrl.SelectBox.Title = "请选择话术：";
            ctrl.SelectBox.SetStyle = JwSelectBoxStyleTag.只读白底灰字右下角红色三级联动水平;
            ctrl.SelectBox.ShowCount = true;
            ctrl.SelectBox.ShowSearch = true;
            ctrl.SelectBox.SelectionMode = SelectionMode.Multiple;
            ctrl.SetItemsSource(CommonDataSource.WordPackageSource, true);

            if (ShellWindow.PopupShowDialog("话术选择器", ctrl, Window.GetWindow(this)))
            {
                var data = ctrl.Result.Data;
                if (data != null && data.Count > 0)
                {
                    foreach (var item in data)
                    {
                        // Items with a null or empty key are skipped, so they add no empty marker.
                        if (!string.IsNullOrEmpty(item.Key?.ToString()))
                        {
                            string insertText = $"【插入内容";
                            string keyText = item.Key.ToString() + "】";
                            insertText = insertText + keyText;
                            // Each marker is spliced into the text at SelectionStart as read on
                            // that pass. For example, key "A" inserts 【插入内容A】.
                            this.JwTextBoxRich_IdeaTitleList.Text = this.JwTextBoxRich_IdeaTitleList.Text.Insert(JwTextBoxRich_IdeaTitleList.SelectionStart, insertText);
                        }

                    }

                }
            }
        }

        #region Result

        /// <summary>
        /// 获取验证结果
        /// </summary>
        /// <returns>错误信息或查询结果</returns>
        public Result<List<string>> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        #endregion

        #region GetValue

        /// <summary>
        /// 获取验证对象
        /// </summary>
        /// <returns></returns>
        public Result<List<string>> GetValue()
        {
            // A new list is made on each call, so a list returned by an earlier call is not
            // changed.
            _IdeaTitle = new List<string>();
            foreach (var item in JwTextBoxRich_IdeaTitleList.GetLinesText(true))
            {
                // An empty line stops the check at once, so a blank line anywhere fails the whole
                // list.
                if (string.IsNullOrEmpty(item))
                    return Result.Fail(this._ResultFilterErrPreText + "不能有空值,若删除行请按【END】至行尾再删除本行");
                // The length is measured in bytes of Encoding.Default, not in characters, so it
                // depends on the platform's default encoding; for example "abc" counts as 3 bytes.
                var count = Encoding.Default.GetByteCount(item);
                if (count > 70)
                    return Result.Fail(this._ResultFilterErrPreText + "每条标题不能超过" + (70).ToString() + "字节（英文1，汉字2）");
                if (count < 1)
                    return Result.Fail(this._ResultFilterErrPreText + "每条标题不能少于" + (1).ToString() + "字节（英文1，汉字2）");
                _IdeaTitle.Add(item);
            }
            return Result.Success(_IdeaTitle);
        }

        /// <summary>
        /// 设置话术项
        /// </summary>
        public void SetValue(List<string> data)
        {
            _TextItem= data;
        }



        /// <summary>
        /// Returns the same result as GetValue, so the host's filter gets the validation failure or
        /// the list of titles.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #endregion
        public void MinLength(int minLength)
        {
            _MinLength = minLength;
        }
    }
}
