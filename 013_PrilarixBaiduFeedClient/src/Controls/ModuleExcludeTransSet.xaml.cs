/*
 * Popup control for choosing how exposure and conversion rules are ignored, using a single group
 * box. Selection changes reach SelectionChanged subscribers as an int key. GetValue, and
 * ResultFilter through it, reports the selected key as a string. SetValue goes the other way: it
 * maps a description to its code and then selects that code.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 曝光&转化规则忽略
    /// </summary>
    public partial class ModuleExcludeTransSet : UserControlPopup, IResultFilter<string>
    {
        public event Action<int> SelectionChanged;

        /// <summary>
        /// 初始化
        /// </summary>
        public ModuleExcludeTransSet()
        {
            InitializeComponent();

            this.JwGroupBox_Ex.SelectionChanged += JwGroupBox_Link_SelectionChanged;
        }

        private void JwGroupBox_Link_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The key is read as an int, so subscribers get the numeric code and not the display
            // text.
            var Value = this.JwGroupBox_Ex.GetSelectedKey<int>();

            SelectionChanged?.Invoke(Value);
        }

        /// <summary>
        /// 修改序号情况
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            this.SetDesc("已选：" + curNum.ToString() + "个,忽略转化规则");
        }

        readonly Result<string> result = new Result<string>();

        public Result<string> Result
        {
            get
            {
                return result;
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string> GetValue()
        {
            var Type = this.JwGroupBox_Ex.GetSelectedKey<string>();

            return this.Result.Success(Type);
        }

        public void SetValue(string data)
        {
            // The incoming text is a description, not a key. It is turned into its numeric code in
            // the BIND_PIXEL_TYPE table, and the group box selects that code as a string.
            int id = BaiduFeedEnumManager.GetCodeByDesc(BaiduFeedEnum.BIND_PIXEL_TYPE, data);

            this.JwGroupBox_Ex.SetSelectedByKey(id.ToString());
        }
    }
}
