/*
 * A popup for choosing a keyword match type from a group box. The choice is stored and returned as
 * an integer key. SetValue preselects a key, GetValue reads the selected key back, and SetShow
 * writes the linked-ad count into the description.
 */
using Prilarix.Common;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleKeywordMathType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleKeywordMathType : UserControlPopup
    ,Interface.IResultFilter<int>
    {
        /// <summary>
        /// 组件的返回值
        /// </summary>
        public Models.Result<int> Result { get; private set; }

        public ModuleKeywordMathType()
        {
            Result = new Models.Result<int>();
            InitializeComponent();
        }

        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public Models.Result<int> GetValue()
        {
            try
            {
                // The selected key is converted to an int with MyConvert.ToInt.
                int scope = MyConvert.ToInt(JwGroupBox_ModuleKeywordMathType.GetSelectedKey());
                return Result.Success(scope);
            }
            catch (Exception ex)
            {
                Log.Error("获取匹配方式选择失败", ex);
                // The error is logged and then rethrown, so the caller receives the exception
                // rather than a failed Result.
                throw;
            }
        }

        public void SetValue(int data)
        {
            JwGroupBox_ModuleKeywordMathType.SetSelectedByKey(data);
        }

        /// <summary>
        /// 设置显示内容
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // For example, a curNum of 3 shows the description with 3 as the number of linked ads.
            SetDesc("(已关联:" + curNum.ToString() + "个广告)");
        }
    }
}
