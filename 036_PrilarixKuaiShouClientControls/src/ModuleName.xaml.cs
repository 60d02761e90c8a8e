/*
 * Edits a single name text field and checks it against a length limit. TextChanged keeps a counter
 * label up to date, and GetValue enforces the same rules when the value is read. Both places
 * normalize the text the same way: trim, replace special characters, then measure by character
 * count or by StringHelper.GetCount rounded up. SetTipName sets the label, the limit, the
 * measuring mode and whether empty text is allowed. Until it is called, the name is required and
 * measured by string length against the label's existing Total.
 */
using Prilarix.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Kuaishou;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleName.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleName : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Default label, used in the watermark and in both failure messages.
        /// </summary>
        string tipName = "视频名称";
        /// <summary>
        /// When true, an empty name passes GetValue; the default false makes the field required.
        /// </summary>
        bool isEmpty;
        /// <summary>
        /// 名称检验类型：0表示字数检验，1表示字符长度检验
        /// </summary>
        int limitVerifyType;//名称检验类型：0表示字数检验，1表示字符长度检验
        Result<string> result;
        public ModuleName()
        {
            result = new Result<string>();
            this.InitializeComponent();
            JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
        }
        /// <summary>
        /// 设置标签名称
        /// </summary>
        /// <param name="tipName"></param>
        /// <param name="limitCount">字数限制</param>
        /// <param name="limitVerifyType"></param>
        /// <param name="isEmpty"></param>
        public void SetTipName(string tipName, int limitCount,int limitVerifyType=0,bool isEmpty=false)
        {
            if (!string.IsNullOrEmpty(tipName))
                this.tipName = tipName;
            // A limit of zero or less leaves the counter's current Total in place.
            if(limitCount>0)
                JwLabelCount_NameCount.Total = limitCount;
            this.isEmpty = isEmpty;
            this.limitVerifyType = limitVerifyType;
            // The watermark is always refreshed, falling back to the previous label when tipName
            // is null or empty.
            JwTextBox_Name.Watermark = this.tipName;
        }
        private void JwTextBox_Name_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            var str = JwTextBox_Name.Text.Trim(); //去前后空格
            str = StringHelper.ReplaceSpecialChar(str);
            // In mode 1, Math.Ceiling rounds a fractional count up, so a count of 2.5 shows as 3.
            int strLength = this.limitVerifyType == 0 ? str.Length : Prilarix.Common.MyConvert.ToInt(Math.Ceiling(StringHelper.GetCount(str)), 0);
            JwLabelCount_NameCount.Number = strLength;
        }
        public Result<string> Result { get => result; private set => result = value; }

        public Result<string> GetValue()
        {
            var str = JwTextBox_Name.Text.Trim(); //去前后空格
            str = StringHelper.ReplaceSpecialChar(str);
            // The emptiness check runs after trimming and replacement, so whitespace-only input
            // counts as empty.
            if (!isEmpty && string.IsNullOrEmpty(str))
                return this.Result.Fail(this.tipName + "不能为空");
            int strLength = this.limitVerifyType == 0 ? str.Length : Prilarix.Common.MyConvert.ToInt(Math.Ceiling(StringHelper.GetCount(str)), 0);
            // The limit is read from the counter label's Total, the value SetTipName sets.
            if (strLength > JwLabelCount_NameCount.Total)
                return this.Result.Fail(this.tipName + "不能超过" + JwLabelCount_NameCount.Total + "个字符");
            // The normalized string is returned, not the raw text box content.
            return this.Result.Success(str);
        }
        public void SetValue(string data)
        {
            // Null is stored as empty text so the text box never receives null.
            if (data == null) data = string.Empty;
            JwTextBox_Name.Text = data;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
