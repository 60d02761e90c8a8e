/*
 * A popup control for editing one description text: callers prefill it with SetValue, and
 * ResultFilter or GetValue later reads the box back, trimmed, into EditItem and a success Result.
 * SetShow builds a display string around a count. Errors are logged rather than thrown.
 */
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.Account
{
    /// <summary>
    /// ModuleDescriptSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDescriptSet : Prilarix.TouTiao.Client.Controls.UserControlPopup, Controls.Interface.IResultFilter<string>
    {

        #region 自定义属性

        /// <summary>
        /// Holds the last trimmed text read by GetValue; it is never written back to the text box.
        /// </summary>
        public string EditItem { get; set; } 
        #endregion
        #region 结构函数
        public ModuleDescriptSet()
        {
            try
            {
                InitializeComponent();
                Result = new Models.Result<string>();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(Prilarix.TouTiao.Client.Entity.NetHelper.GetNetFeed(89761), ex);
            }
        }
        #endregion
        #region 公有方法
        #endregion

        #region 事件

        /// <summary>
        /// 产生的结果
        /// </summary>
        public Models.Result<string> Result { get; private set; }

        public override Controls.Interface.IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// 获取结果
        /// </summary>
        public Models.Result<string> GetValue()
        {
            try
            {
                EditItem = TextBox_Descript.Text.Trim();
                // Trims again instead of reusing EditItem; "  abc " gives "abc" in both.
                return this.Result.Success(TextBox_Descript.Text.Trim());
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(Prilarix.TouTiao.Client.Entity.NetHelper.GetNetFeed(4564), ex);
                // If reading throws, callers get null rather than a failed Result.
                return null;
            }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        public void SetValue(string data)
        {
            // Null or empty input returns early, so the box keeps its current text instead of
            // being cleared.
            if (string.IsNullOrEmpty(data)) { return; };
            TextBox_Descript.Text = data;
        }
        /// <summary>
        /// 设置页面展示数据
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // The count goes between two fetched strings: curNum 3 gives first + "3" + second.
            this.SetDesc(Prilarix.TouTiao.Client.Entity.NetHelper.GetNetFeed(102199) + curNum + Prilarix.TouTiao.Client.Entity.NetHelper.GetNetFeed(28461));
        }
        #endregion

    }
}
