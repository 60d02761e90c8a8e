/*
 * Popup for editing an optional monitoring link. Typing updates a character counter, and SetValue
 * pre-fills the text. GetValue, which ResultFilter calls, trims the text, runs
 * StringHelper.ReplaceSpecialChar on it, and then either accepts it or returns a failed Result
 * with a message.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Bll;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// PreviewMonitorUrlEdit.xaml 的交互逻辑
    /// </summary>
    public partial class PreviewMonitorUrlEdit : UserControlPopup, IResultFilter<string>
    {
        public Result<string> Result { get; private set; }
        public PreviewMonitorUrlEdit()
        {
            this.Result = new();
            InitializeComponent();

            this.JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
        }

        private void JwTextBox_Name_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Uses the same trim and replacement as GetValue, so the count shown matches the
            // length checked against 1024.
            int length = StringHelper.ReplaceSpecialChar(JwTextBox_Name.Text.Trim()).Length;
            this.JwLabelCount_NameCount.Number = length;
        }

        public new Result<string> GetValue()
        {
            string txt = this.JwTextBox_Name.Text.Trim();
            txt = StringHelper.ReplaceSpecialChar(txt);
            // Text that is empty after cleaning skips every check and succeeds as an empty string,
            // which makes the link optional.
            if (string.IsNullOrEmpty(txt) == false)
            {
                if (txt.StartsWith("http") == false)
                {
                    return this.Result.Fail("请输入以http开头的检测链接");
                }
                if (txt.Length > 1024)
                {
                    return this.Result.Fail("检测链接不能超过1024个字符");
                }
                // The count stops at 1 on the first placeholder found, so zero means none of
                // BIdea.PlaceHolders appears in the text.
                int count = 0;
                foreach (var item in BIdea.PlaceHolders)
                {
                    if (txt.Contains(item))
                    {
                        count++;
                        break;
                    }
                }
                if (count == 0)
                {
                    return this.Result.Fail("请包含A.IMEI号、B.ANDROIDID、C.OAID占位符中的任意一个");
                }
            }
            return this.Result.Success(txt);
        }

        public new void SetValue(string data)
        {
            // Null is treated as empty, so the text box is cleared and the counter shows 0.
            if (data == null)
            {
                data = string.Empty;
            }
            this.JwTextBox_Name.Text = data;
            int length = data.Length;
            this.JwLabelCount_NameCount.Number = length;
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
