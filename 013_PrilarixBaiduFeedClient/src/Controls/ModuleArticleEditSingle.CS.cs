/*
 * A popup editor for one text value, such as a creative text, held in a KeyValueItem. SetTipName
 * sets the mode, the label and the length limit. SetValue loads an item and shows its Value, and
 * GetValue trims the edited text and checks it. A valid text is written back into that same item,
 * which GetValue then returns. A live counter shows the trimmed length against the limit.
 */
namespace Prilarix.Baidu.Feed.Client.Controls
{
    using Prilarix.Common;
    using System;
    using System.Windows;
    using Prilarix.Control;

    public partial class ModuleArticleEditSingle : UserControlPopup,
        IResultFilter<KeyValueItem>
    {
        /// <summary>
        /// 当前编辑值
        /// </summary>
        private KeyValueItem SdtCurrent = new KeyValueItem();

        /// <summary>
        /// 1一般添加、编辑，2包
        /// </summary>
        private int type = 1;

        /// <summary>
        /// 显示提示语
        /// </summary>
        private string tipName = "创意文本";

        #region 自定义控件 编辑区域-创意文本

        public ModuleArticleEditSingle()
        {
            this.InitializeComponent();

            this.JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
        }

        //长度限制
        private void JwTextBox_Name_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            string value = this.JwTextBox_Name.Text.Trim();

            // The trimmed length is counted, the same measure GetValue checks, so the counter
            // agrees with validation.
            this.JwLabelCount_NameCount.Number = value.Length;
        }
        #endregion

        /// <summary>
        /// 设置提示语
        /// </summary>
        public void SetTipName(int type, string tipName, int limitCount)
        {
            this.type = type;

            // Only type 2 hides the words-package panel, and nothing here shows it again.
            if (this.type == 2)
            {
                StackPanel_WordsPackage.Visibility = Visibility.Collapsed;
            }

            // An empty tipName keeps the previous label, which starts as 创意文本.
            if (!string.IsNullOrEmpty(tipName))
            {
                this.tipName = tipName;
            }

            // A limitCount of 0 or less keeps the counter's existing Total.
            if (limitCount > 0)
            {
                this.JwLabelCount_NameCount.Total = limitCount;
            }

            // The watermark is set on every call, even when the label was not changed.
            this.JwTextBox_Name.Watermark = this.tipName;
        }

        private readonly Result<KeyValueItem> result = new Result<KeyValueItem>();
        public Result<KeyValueItem> Result => this.result;

        public Result<KeyValueItem> GetValue()
        {
            string name = this.JwTextBox_Name.Text.Trim();

            if (string.IsNullOrEmpty(name))
            {
                return this.Result.Fail("请输入" + this.tipName);
            }

            // With Total 50, a 50-character name passes and a 51-character name fails.
            if (name.Length >this.JwLabelCount_NameCount.Total)
            {
                return this.Result.Fail(string.Format("{0}{1}个字符限制", this.tipName,this.JwLabelCount_NameCount.Total));
            }

            // SdtCurrent is the same object that was passed to SetValue, so this changes the
            // caller's item in place.
            this.SdtCurrent.Value = name;


            // The returned item keeps the Key it had when it was loaded and gets only the new
            // Value.
            return this.Result.Success(this.SdtCurrent);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(KeyValueItem data)
        {
            // The reference is stored rather than copied, which is what lets GetValue update the
            // caller's item.
            this.SdtCurrent = data;

            this.JwTextBox_Name.Text = this.SdtCurrent.Value;

        }
    }
}
