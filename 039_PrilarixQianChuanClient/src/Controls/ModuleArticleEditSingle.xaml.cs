/*
 * Collects one text value in a popup, shows a live byte count while the user types, and validates
 * the text before returning it inside a KeyValueItem result. SetTipName sets the mode, the
 * watermark and the limit before the control is used. SetValue loads an existing item, and
 * GetValue later writes the accepted text back into that same instance. ResultFilter sends the
 * popup's result request to GetValue.
 */
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Common;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Prilarix.QianChuan.Client.Controls.Interface;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// ModuleArticleEditSingle.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleArticleEditSingle : UserControlPopup, IResultFilter<KeyValueItem>
    {
        /// <summary>
        /// Replaced by SetValue, so GetValue updates the caller's item in place; without SetValue a
        /// fresh item is returned.
        /// </summary>
        KeyValueItem _data = new KeyValueItem();
        
        int _type = 1;
     
        string _name = "文案名称";

        private readonly Result<KeyValueItem> _result = new Result<KeyValueItem>();

        public ModuleArticleEditSingle()
        {
            InitializeComponent();

            this.JwTextBox_Name.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.JwTextBox_Name_TextChanged);
        }

        private void JwTextBox_Name_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // The count is bytes under Encoding.Default after special characters are replaced, not
            // characters, so the label shows the same measure that GetValue checks.
            string aText = this.JwTextBox_Name.Text.Trim();
            int aReplaceSpecialAfterCount = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(aText));
            JwLabelCount_NameCount.Number = aReplaceSpecialAfterCount;  
        }

        public void SetTipName(int type, string tipName, int limitCount = 0)
        {

            this._type = type;
            // Only type 2 hides the words-package panel; any other value leaves its visibility
            // unchanged.
            if (this._type == 2)
            {
                StackPanel_WordsPackage.Visibility = System.Windows.Visibility.Collapsed;
            }

            if (!string.IsNullOrEmpty(tipName))
            {
                this._name = tipName;
            }

            // A limitCount of zero or less keeps the label's existing Total.
            if (limitCount > 0)
            {
                this.JwLabelCount_NameCount.Total = limitCount;
            }

            this.JwTextBox_Name.Watermark = this._name;

        }

    

        public Result<KeyValueItem> Result
        {
            get
            {
                return _result;
            }
        }

        public Result<KeyValueItem> GetValue()
        {
            string aValue = this.JwTextBox_Name.Text.Trim();
          
            // Text that trims to empty, including text of only spaces, fails here with a message
            // built from _name.
            if (string.IsNullOrEmpty(aValue))
            {
                return Result.Fail("请输入" + this._name);
            }

            int aReplaceSpecialAfterCount = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(aValue));
            // Accepts 12 to 18 bytes inclusive: a count of 11 or 19 fails, while 12 and 18 pass.
            if (aReplaceSpecialAfterCount > 18 || aReplaceSpecialAfterCount < 12)
            {
                return Result.Fail("2020年6月、品牌旗舰店上新了新款婴儿辅食");
            }


            // This second check compares the character length, not bytes, with the label's Total.
            if (aValue.Length > this.JwLabelCount_NameCount.Total)
            {
                return Result.Fail(string.Format("超出{0}字符限制：{1}个", this._name, this.JwLabelCount_NameCount.Total));
            }

            _data.Value = aValue;
            return Result.Success(_data);
        }

        public override Interface.IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(KeyValueItem data)
        {
            _data = data;
            this.JwTextBox_Name.Text = _data.Value;
        }
        
    }
}
