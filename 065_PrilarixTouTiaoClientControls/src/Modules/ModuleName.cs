/*
 * Popup module for one text value with a byte-count limit. SetTipName sets three things: the label
 * used in the watermark and in messages, the limit stored in JwLabelCount_NameCount.Total, and
 * whether empty input is allowed. The text-changed handler updates the counter's Number as the
 * user types. GetValue trims the text, passes it through StringHelper.ReplaceSpecialChar, and
 * checks it against those settings.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// 文本
    /// </summary>
    public partial class ModuleName : UserControlPopup, IResultFilter<string>
    {
        Result<string> _result = new Result<string>();
        /// <summary>
        /// 结果
        /// </summary>
        public Result<string> Result
        {
            get
            {
                return _result;
            }
            private set => _result = value;
        }
        string tipName = "名称";//提示的提示信息
        /// <summary>
        /// When true, GetValue accepts empty text; when false, the value is required.
        /// </summary>
        bool IsEmpty = false;//是否为空，默认不能为空
        /// <summary>
        /// 构造
        /// </summary>
        public ModuleName()
        {
            InitializeComponent();
            this.JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
        }
        /// <summary>
        /// 设置提示信息
        /// </summary>
        /// <param name="tipName"></param>
        /// <param name="limitCount"></param>
        /// <param name="isEmpty"></param>
        public void SetTipName(string tipName, int limitCount, bool isEmpty = false)
        {
            // A null or empty tipName keeps the previous label, and a limit of zero or less keeps
            // the current Total, but isEmpty is applied on every call.
            if (!string.IsNullOrEmpty(tipName))
            {
                this.tipName = tipName;//设置提示信息名称
            }
            if (limitCount > 0)
            {
                JwLabelCount_NameCount.Total = limitCount;
            }
            IsEmpty = isEmpty;
            this.JwTextBox_Name.Watermark = this.tipName;//设置水印
        }
        /// <summary>
        /// 更新提示信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBox_Name_TextChanged(object sender, TextChangedEventArgs e)
        {
            var value = ((TextBox)sender).Text.Trim();
            value = StringHelper.ReplaceSpecialChar(value);
            // Length is counted in bytes under Encoding.Default, so the number depends on that
            // encoding and can be larger than the character count.
            int len = Encoding.Default.GetByteCount(value);//获取字符长度
            this.JwLabelCount_NameCount.Number = len;
        }
        /// <summary>
        /// 面板数据，检查有无错误
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            // The text is cleaned the same way as in the text-changed handler, so the counter
            // shown and the limit check measure the same string.
            string value = this.JwTextBox_Name.Text.Trim();
            value = StringHelper.ReplaceSpecialChar(value);
            if (!IsEmpty && string.IsNullOrEmpty(value))
            {
                return Result.Fail(tipName + "必填");
            }
            // Bytes are compared with Total, and a value of exactly Total bytes is still accepted.
            if (Encoding.Default.GetByteCount(value) > JwLabelCount_NameCount.Total)
            {
                return Result.Fail(tipName + "不能超过" + JwLabelCount_NameCount.Total.ToString() + "字");
            }
            return Result.Success(value);
        }

        /// <summary>
        /// 设置数据，检查有无错误
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(string data)
        {
            // Null is stored as empty text, and here the counter is set from the data as given,
            // without trimming or replacement.
            if (data == null)
            {
                data = string.Empty;
            }
            this.JwTextBox_Name.Text = data;
            int len = Encoding.Default.GetByteCount(data);//获取字符长度
            this.JwLabelCount_NameCount.Number = len;
        }
        /// <summary>
        /// 面板数据，检查有无错误
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // ResultFilter returns GetValue's result, which carries the cleaned text or the
            // failure message.
            return GetValue();
        }
    }
}
