/*
 * Popup for editing a free-text description. `GetValue` trims the text box and wraps it in a
 * reused `Result`, while `SetValue` and `ShowText` write into the same text box.
 */
using System;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleDescriptSet : UserControlPopup, IResultFilter<string>
    {
        public ModuleDescriptSet()
        {
            InitializeComponent();
            InitEvent();
        }

        private void InitEvent()
        {

        }

        #region Result
        /// <summary>
        /// One `Result` instance is returned by every successful call.
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string> GetValue()
        {
            try
            {
                // Leading and trailing whitespace is removed, so `"  abc "` becomes `"abc"`.
                var val = this.TextBox_Descript.Text.Trim();
                return this.Result.Success(val);
            }
            catch (Exception ex)
            {
                // Any exception is logged and yields null rather than a `Result`, so callers of
                // `ResultFilter` must handle null.
                Log.Error("获取描述信息失败", ex);
                return null;
            }
        }

        public void SetValue(string data)
        {
            TextBox_Descript.Text = data;
        }
        #endregion

        /// <summary>
        /// 设置
        /// </summary>
        public void ShowText(AccountItem accountItem)
        {
            TextBox_Descript.Text = accountItem.accountdesc.ToString();
        }

        /// <summary>
        /// 显示已经有的
        /// </summary>
        public void SetShow(int curNum)
        {
            SetDesc("已有文章" + curNum.ToString() + "个");
        }
    }
}
