/*
 * Turns either one typed link or a list of lines into exactly _Num strings for a popup. A selector
 * switches between a single-entry grid and a batch grid. GetValue reads whichever mode is selected
 * and returns a failed result when the input is empty or, in batch mode, when the line count
 * differs from _Num. SetValue(int) must set _Num before GetValue runs, because both the repeat
 * count and the expected line count come from it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleObjectLinkSelector : UserControlPopup, IResultFilter<List<string>>
    {
        public  long AccId { get; set; }
        public int _Num { get; set; }
        public ModuleObjectLinkSelector()
        {
            this.InitializeComponent();
            InitView();
        }

        #region 初始化
        private void InitView()
        {
            // The handler keeps the two grids mutually exclusive after this starting state, which
            // shows the single-entry grid.
            JwLinkBox_EditType.SelectionChanged += JwLinkBox_EditType_SelectionChanged;
            Grid_One.Visibility = Visibility.Visible;
            Grid_Batch.Visibility = Visibility.Collapsed;
            JwLabelCount_NameBatch.Total = _Num;

        }

        private void JwLinkBox_EditType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Key 0 shows the single-entry grid; any other key shows the batch grid.
                if (JwLinkBox_EditType.GetSelectedKey<int>() == 0)
                {
                    Grid_One.Visibility = Visibility.Visible;
                    Grid_Batch.Visibility = Visibility.Collapsed;
                }
                else
                {
                    Grid_One.Visibility = Visibility.Collapsed;
                    Grid_Batch.Visibility = Visibility.Visible;
                }
               
            }
            catch (Exception ex)
            {
                // Errors raised while switching grids are logged and swallowed, so the visibility
                // is left as it was before the failure.
                Log.Error(Common.Err.RequestError, ex);
            }
        }
        #endregion
        public Result<List<string>> Result
        {
            get;
            private set;
        } = new Result<List<string>>();


        public Result<List<string>> GetValue()
        {
            //获取选择编辑类型
            int mEdittype = JwLinkBox_EditType.GetSelectedKey<int>();

            List<string> namelist = new List<string>();
            // Example: with _Num = 3 and text " x ", assuming x has no special characters, the
            // result is ["x","x","x"]; with _Num = 0 the list is empty but still a success.
            if (mEdittype == 0)//单一模式
            {
                var onename = JwTextBox_Link.Text.Trim();
                onename = StringHelper.ReplaceSpecialChar(onename);
                // The check runs on the trimmed and replaced text, not on the raw text box value.
                if (string.IsNullOrEmpty(onename))
                {
                    return Result.Fail(TextLibrary.CENTER.C7057);
                }
                for (int i = 0; i < _Num; i++)
                {
                    namelist.Add(onename);
                }

            }
            else
            {
                var mlines = JwTextBox_NameBatch.GetLinesText(true);
                if (mlines == null || mlines.Count == 0)
                {
                    return Result.Fail(TextLibrary.CENTER.C7057);
                }
                // Batch lines must match _Num exactly: 2 lines with _Num = 3 fails, and the
                // message states the required total.
                if (mlines.Count != _Num)
                {
                    return Result.Fail("批量创作的内容数量必须和计划数量对应，总计" + _Num.ToString() + "！");
                }
                namelist = mlines;
            }
            return Result.Success(namelist);
        }
        public void SetValue(List<string> data)
        {

        }
        public void SetValue(int num)
        {
            _Num = num;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
