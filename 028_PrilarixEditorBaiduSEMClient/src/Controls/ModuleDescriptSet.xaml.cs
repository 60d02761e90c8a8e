/*
 * Popup control for entering a description. GetValue trims the text in TextBox_Descript and
 * reports it as success through the shared _Result object, which ResultFilter passes on. ShowText
 * fills the box from an AccountItem's accountdesc, and SetShow writes the selected count into the
 * description.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleDescriptSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDescriptSet : UserControlPopup, IResultFilter<string>
    {

        #region 结果过滤类

        private Result<string> _Result = new Result<string>();

        #endregion

        public ModuleDescriptSet()
        {
            InitializeComponent();
            UIInit();
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        void UIInit()
        {
        }
        #region IResult<string> 成员
        public Result<string> Result
        {
            get
            {
                return _Result;
            }
            private set
            {
                _Result = value;
            }
        }

        #endregion

        #region IResultFilter 成员

        /// <summary>
        /// 用于将 GetValue() 的结果暴露
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取当前值
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            try
            {
                // Leading and trailing whitespace is removed, so input of only spaces succeeds as
                // an empty string.
                return this.Result.Success(TextBox_Descript.Text.Trim());
            }
            catch (Exception ex)
            {
                StaticLog.DBLog.Error("描述文本输入异常", ex);
                // On an exception, the error is logged and null is returned instead of a Fail
                // result, so callers of GetValue or ResultFilter receive null.
                return null;
            }
        }


        /// <summary>
        /// 设置当前值
        /// </summary>
        public void SetValue(string data)
        {
        }
        #endregion

        /// <summary>
        /// 显示账户描述
        /// </summary>
        /// <param name="accountItem"></param>
        public void ShowText(AccountItem accountItem)
        {
            // Overwrites whatever the user typed with the account's description, calling ToString
            // directly on accountdesc.
            TextBox_Descript.Text = accountItem.accountdesc.ToString();
        }

        #region 设置调价模式

        public void SetShow(int curNum)
        {
            // For example, curNum 2 produces 当前已选中2条.
            SetDesc("当前已选中" + curNum.ToString() + "条");
        }
        #endregion
    }
}
