using Prilarix.Control;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.ComponentModel;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// 描述设置
    /// </summary>
    public partial class ModuleDescriptSet : UserControlPopup, IResultFilter<string>
    {
        public ModuleDescriptSet()
        {
            this.Result = new Result<string>();
            InitializeComponent();
            // _Init does nothing yet and always returns true.
            _Init();
        }
        private Boolean _Init()
        {
            return true;
        }

        /// <summary>
        /// 结果函数
        /// </summary>
        /// <value>The result.</value>
        public Result<string> Result { get; private set; }
        /// <summary>
        /// 结果过滤
        /// </summary>
        /// <returns>IResult.</returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <returns>Result&lt;string&gt;.</returns>
        public Result<string> GetValue()
        {
            try
            {
                // Leading and trailing spaces are trimmed, so text made only of spaces comes back
                // as an empty string and still counts as success.
                return this.Result.Success(TextBox_Descript.Text.Trim());
            }
            catch (Exception ex)
            {
                "获取描述".LogError(ex);
                // If an exception occurs, callers get null rather than a failed Result and must
                // handle both.
                return null;
            }
        }
        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SetValue(string data)
        {
        }
        /// <summary>
        /// Sets the show.
        /// </summary>
        /// <param name="curNum">The current number.</param>
        public void SetShow(int curNum)
        {
            SetDesc("已选[" + curNum.ToString() + "]条 ");
        }
    }
}
