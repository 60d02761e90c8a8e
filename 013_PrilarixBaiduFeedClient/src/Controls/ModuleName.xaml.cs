/*
 * Popup editor for a plan name. It shows a byte count of the typed text against a limit, and when
 * the host asks for a result it returns the trimmed, optionally reformatted name or a failure
 * message. SetTipName sets the watermark and the limit, and SetValue fills the box. GetValue, also
 * reached through ResultFilter, does the validation, and the counter is refreshed on each text
 * change.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;

// StringHelper is in Prilarix.Control and the client's Common: ReplaceSpecialChar is the client's.
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleName.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleName : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Optional hook applied to the trimmed text inside GetValue before the checks, so the
        /// length limit is tested on its output.
        /// </summary>
        public Func<string, string> CustomFormatResultFunc;
        string TipName = "请输入计划名称, 如: 化纤毛毯60x120";
        bool _isEmpty = false;
        public long? Id = 0;
        public ModuleName()
        {
            InitializeComponent();

            JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
        }

        /// <summary>
        /// An empty tipName keeps the current watermark text, and a limit of zero or less keeps the
        /// current Total; the watermark is reassigned on every call.
        /// </summary>
        public void SetTipName(string tipName, int limitCount, bool isEmpty = false)
        {
            if (!string.IsNullOrEmpty(tipName))
            {
                TipName = tipName;
            }

            if (limitCount > 0)
            {
                JwLabelCount_NameCount.Total = limitCount;
            }

            _isEmpty = isEmpty;
            JwTextBox_Name.Watermark = TipName;
        }

        private void JwTextBox_Name_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The live counter trims and runs ReplaceSpecialChar first, whereas GetValue counts
            // the trimmed, custom-formatted text, so the two figures can differ for the same
            // input.
            var txt = JwTextBox_Name.Text.Trim();
            txt = StringHelper.ReplaceSpecialChar(txt);
            var number = Encoding.Default.GetByteCount(txt);
            JwLabelCount_NameCount.Number = number;
        }

        public void SetShow(int curNum)
        {
            SetDesc("【" + curNum + "】批量编辑计划名称");
        }

        public void SetPlanId(long? id)
        {
            Id = id;
        }

        /// <summary>
        /// IResult<string>接口
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();

        public Result<string> GetValue()
        {
            var txt = JwTextBox_Name.Text.Trim();
            if(CustomFormatResultFunc != null)
            {
                txt = CustomFormatResultFunc(txt);
            }

            if (Id > 0)
            {
                return Result.Fail("名称校验失败");
            }
            // Bytes under Encoding.Default, not characters, are compared with Total, so a
            // character the encoding stores in several bytes uses up several units.
            if (Encoding.Default.GetByteCount(txt) > JwLabelCount_NameCount.Total)
            {
                return Result.Fail("名称长度不能超过" + JwLabelCount_NameCount.Total.ToString() + "个字符(中文一个字，英文一个字符)");
            }
            return Result.Success(txt);
        }

        public void SetValue(string data)
        {
            if (data == null) data = string.Empty;
            JwTextBox_Name.Text = data;

            int num = Encoding.Default.GetByteCount(data);
            JwLabelCount_NameCount.Number = num;
        }

        public void SetCheckBoxContent(string content)
        {
            JwCheckBox_url.Content = content;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
