/*
 * Popup that gives an account id to its embedded Control_Recommend and returns that control's
 * recommended strings as a successful result through ResultFilter. AccId is set before
 * InitializeComponent, and ControlInit runs afterwards, because Control_Recommend exists only
 * after the XAML is loaded.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// UrlRecommend.xaml 的交互逻辑
    /// </summary>
    public partial class UrlRecommend : UserControlPopup, IResultFilter<List<string>>
    {
        public long AccId { get; set; }

        public UrlRecommend(long aAccId)
        {
            AccId = aAccId;
            InitializeComponent();
            ControlInit();
        }

        /// <summary>
        /// An error while passing the id is logged with the message below instead of being thrown,
        /// so construction still finishes.
        /// </summary>
        private void ControlInit()
        {
            try
            {
                Control_Recommend.AccId = AccId;
            }
            catch(Exception ex)
            {
                Program.Log.Error("智能调取素材着陆页选择框异常-ControlInit", ex);
            }
        }

        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();

        /// <summary>
        /// The placeholder list is overwritten by GetRecommendList's return value, so the result
        /// carries that list unchanged.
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
