/*
 * Edits a single name string in a text box and checks it against a byte-length limit shown by
 * JwLabelCount_NameCount. SetTipName sets the label text used in the watermark and error messages,
 * the maximum length and whether an empty name is allowed, and SetGroupId and MinLength add
 * further checks. Each edit recounts the bytes of the trimmed, special-character-replaced text,
 * and GetValue applies the same cleanup before validating and returns the cleaned text on success.
 */
using QuaveNor.Feed.Lanmenia;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleName.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleName : UserControlPopup, IResultFilter<string>
    {
        string TipName = MSG.GROUP_NAME;

        /// <summary>
        /// Only SetTipName sets this flag, so until it is called an empty name fails GetValue.
        /// </summary>
        bool isAllowEmpty = false;
        public ModuleName()
        {
            InitializeComponent();
            JwTextBox_Name.TextChanged += S_TextChanged;
        }

        public long Id;

        public int _MinLength = 0;

        /// <summary>
        /// 设置自己的名字
        /// </summary>
        /// <param name="tipName"></param>
        public void SetTipName(string tipName, int limitCount, bool isEmpty = false, bool isShowBatch = false,string type="计划")
        {
            if (!string.IsNullOrEmpty(tipName))
            {
                TipName = tipName;
            }

            // A zero or negative limit keeps whatever Total the counter already has.
            if (limitCount > 0)
            {
                this.JwLabelCount_NameCount.Total = limitCount;
            }

            //增加允许为空的参数
            isAllowEmpty = isEmpty;

            JwTextBox_Name.Watermark = TipName;

            if (isShowBatch)
            {
                JwCheckBox_AllSet.Visibility = Visibility.Visible;
                JwCheckBox_AllSet.Content = "批量设置该分组下" + type;
            }

        }

        private void S_TextChanged(object sender, TextChangedEventArgs e)
        {
            var groupName = JwTextBox_Name.Text.Trim();
            groupName = StringHelper.ReplaceSpecialChar(groupName);
            //计算字节数
            int byteCount = Encoding.Default.GetByteCount(groupName);
            this.JwLabelCount_NameCount.Number = byteCount;
        }

        public Result<string> Result { get; private set; } = new Result<string>();
        public Result<string> GetValue()
        {
            var groupName = JwTextBox_Name.Text.Trim();
            groupName = StringHelper.ReplaceSpecialChar(groupName);

            // Checks run in this order and the first failure is returned: empty, over Total, Id
            // set, then under _MinLength.
            if (!isAllowEmpty && string.IsNullOrEmpty(groupName))
            {
                return Result.Fail(TipName + " 不能为空");
            }

            //计算字节数
            int byteCount = Encoding.Default.GetByteCount(groupName);
            if (byteCount > this.JwLabelCount_NameCount.Total)
            {
                return Result.Fail(TipName + " 的长度不能超过" + this.JwLabelCount_NameCount.Total + "个字节");
            }
            // Any positive Id from SetGroupId makes every call fail here, even for a valid name.
            if (Id > 0)
            {
                return Result.Fail("不支持修改分组");
            }
            // This check also applies when empty is allowed: with _MinLength 4, an empty name or
            // "abc" (3 bytes) fails.
            if (byteCount < _MinLength)
            {
                return Result.Fail(TipName + " 的长度大于等于" + _MinLength + "个字节");
            }

            return Result.Success(groupName);
        }


        public void SetValue(string data)
        {
            if (data == null)
            {
                data = string.Empty;
            }
            this.JwTextBox_Name.Text = data;

            //计算字节数
            int byteCount = Encoding.Default.GetByteCount(data);
            this.JwLabelCount_NameCount.Number = byteCount;
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }


        public void SetGroupId(long id)
        {
            this.Id = id;
        }

        public void MinLength(int minLength)
        {
            _MinLength = minLength;
        }


    }
}
