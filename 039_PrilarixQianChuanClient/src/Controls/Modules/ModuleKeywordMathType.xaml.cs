/*
 * Popup that lets the user pick a keyword match type from a group box and returns it as an int
 * result. GetValue reads the selected key. SetValue selects the group box entry by key. SetShow
 * puts the current keyword count into the description.
 */
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using System;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleKeywordMathType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleKeywordMathType : UserControlPopup, IResultFilter<int>
    {
        public ModuleKeywordMathType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 标准返回
        /// </summary>
        public Result<int> Result { get; private set; } = new Result<int>();

        /// <summary>
        /// 范式过滤器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 范式过滤器
        /// </summary>
        /// <returns></returns>
        public Result<int> GetValue()
        {
            try
            {
                // Converts the selected key with MyConvert.ToInt, passing 0 as its second
                // argument.
                var value = MyConvert.ToInt(JwGroupBox_ModuleKeywordMathType.GetSelectedKey(), 0);
                return Result.Success(value);
            }
            catch (Exception e)
            {
                LogHelper.Error("获取关键词匹配方式时发生错误", e);
                // Logs the error and rethrows it, so the caller of ResultFilter still sees the
                // exception.
                throw;
            }
        }

        /// <summary>
        /// 显示范式
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(int data)
        {
            JwGroupBox_ModuleKeywordMathType.SetSelectedByKey(data);
        }
        /// <summary>
        /// 显示数量
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // For example, 5 gives the text 当前5个关键词.
            SetDesc("当前" + curNum.ToString() + "个关键词");
        }

    }
}
