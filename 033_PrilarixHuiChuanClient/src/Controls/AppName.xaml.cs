/*
 * Popup that passes an account id to its embedded Control_Recommend and returns that control's
 * recommended strings as a successful result when ResultFilter is called. AccId is stored before
 * InitializeComponent, and ControlInit runs after it, because Control_Recommend exists only once
 * the XAML has been loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// AppName.xaml 的交互逻辑
    /// </summary>
    public partial class AppName : UserControlPopup, IResultFilter<List<string>>
    {
        public long AccId { get; set; }

        public AppName(long aAccId)
        {
            AccId = aAccId;
            InitializeComponent();
            ControlInit();
        }

        /// <summary>
        /// Errors while passing the id are logged instead of thrown, so the constructor still
        /// completes.
        /// </summary>
        private void ControlInit()
        {
            try
            {
                Control_Recommend.AccId = AccId;
            }
            catch (Exception ex)
            {
                Program.Log.Error("智能调取素材应用名选择框异常-ControlInit" , ex);
            }
        }

        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();

        /// <summary>
        /// The empty list is replaced by the child's list, so the result carries exactly what
        /// GetRecommendList returns.
        /// </summary>
        public Result<List<string>> GetValue()
        {
            List<string> ret = new List<string>();
            ret = this.Control_Recommend.GetRecommendList();
            return this.Result.Success(ret);
        }
        public void SetValue(List<string> data)
        {

        }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
