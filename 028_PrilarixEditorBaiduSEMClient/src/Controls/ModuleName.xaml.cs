/*
 * Edits a batch of text lines in a popup and validates them when the hosting window asks for a
 * result. SetValue and SetImageName fill the text box, and getImageName reads it back unchecked.
 * ResultFilter goes through GetValue, which returns the distinct lines as a success or the first
 * validation failure.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;


namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleName.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleName : UserControlPopup, IResultFilter<List<string>>
    {
        public ModuleName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 接口返回
        /// </summary> 
        public Result<List<string>> Result
        {
            get { return _List; }
            private set { _List = value; }
        }

        /// <summary>
        /// ExWindow 返回 Result<T> 需要实现的方法
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Routes the window's request through GetValue's validation.
            return GetValue();
        }

        /// <summary>
        /// 限制字符
        /// </summary>
        private string ItemName = "核心词";

        /// <summary>
        /// 界面显示数据
        /// </summary>
        public List<string> _TextItem = new List<string>();

        Result<List<string>> _List = new Result<List<string>>();
       
        /// <summary>
        /// 获取修改名字返回值
        /// </summary>
        /// <returns></returns>
        public Result<List<string>> GetValue()
        {
            List<string> _valueData = new List<string>();
            List<string> _dataline = JwTextBox_NameBatch.GetLinesText(true);
            foreach (var item in _dataline)
            {
                // Length is counted in bytes of Encoding.Default, not in characters, so a
                // character that encodes to several bytes uses up more of the 60-byte limit.
                int _mCharacterNumber = System.Text.Encoding.Default.GetByteCount(item);
                if (_mCharacterNumber > 60)
                {
                    return this.Result.Fail(ItemName + "字符:" + "请保证每行在" + 60 + "个字符以内");
                }
                else if (_dataline.Count > 20)
                {
                    return this.Result.Fail(ItemName + "字符:" + "请保证总行数在" + 20 + "行以内");
                }
                else if (_mCharacterNumber == 0)
                {
                    return this.Result.Fail(ItemName + "字符:" + "不允许为空");
                }
                _valueData.Add(item);
            }
            // Duplicates are removed only after every line has passed validation, so repeated
            // lines still count toward the 20-line limit.
            _valueData = _valueData.Distinct().ToList();
            return this.Result.Success(_valueData);
        }

        /// <summary>
        /// 批量填充模式
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<string> data)
        {
            // data must not be null, since its Count is read. The list is kept in _TextItem and
            // shown one item per line, joined by \n.
            _TextItem = data;
            if (data.Count == 0)
            {
                this.JwTextBox_NameBatch.Text = string.Empty;
            }
            else
            {
                this.JwTextBox_NameBatch.Text = string.Join("\n", data);
            }
        }
        /// <summary>
        /// 设置内容
        /// </summary>
        /// <param name="data"></param>
        public void SetImageName(string data)
        {
            // A null or empty string leaves the current text unchanged.
            if (!string.IsNullOrEmpty(data))
            {
                this.JwTextBox_NameBatch.Text = data;

            }
        }

        /// <summary>
        /// 获取内容
        /// </summary>
        /// <returns></returns>
        public string getImageName()
        {
            return this.JwTextBox_NameBatch.Text;
        }
    }
}
