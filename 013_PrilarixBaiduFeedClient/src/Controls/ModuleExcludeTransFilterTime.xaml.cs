/*
 * Popup holding a single integer choice from a group box: `GetValue` returns the selected key as
 * an int, and `SetValue` selects the matching key.
 */
using QuaveNor;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 排除信源发送时间
    /// </summary>
    public partial class ModuleExcludeTransFilterTime : UserControlPopup, IResultFilter<int>
    {
        /// <summary>
        /// Reused for every `GetValue` call.
        /// </summary>
        readonly Result<int> _result = new Result<int>();
        public ModuleExcludeTransFilterTime()
        {
            InitializeComponent();
        }
 

        /// <summary>
        /// 显示已经有的
        /// </summary>
        public void SetShow(int curNum)
        {
            SetDesc("已有文章" + curNum.ToString() + "篇");
        }

        #region Result
        public Result<int> Result { get { return _result; } }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<int> GetValue()
        {
            // The selected key is read as an int and returned unchanged as the filter value.
            var val = this.JwGroupBox_ExcludeTransFilterTime.GetSelectedKey<int>();
            return this.Result.Success(val);
        }

        public void SetValue(int data)
        {
            // The single value is wrapped in an array to select that one key.
            this.JwGroupBox_ExcludeTransFilterTime.SetSelectedByKey(new int[] { data });
        }
        #endregion
    }
}
