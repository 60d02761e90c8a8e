/*
 * Popup module that reads and writes one integer key chosen in the JwGroupBox_HideIfExists group
 * box, with ResultFilter returning the same result that GetValue builds.
 */
using System;
using System.Windows;

using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// 是否隐藏已下载
    /// </summary>
    public partial class ModuleHideIfExists : UserControlPopup, IResultFilter<int>
    {
        private static log4net.ILog Logger => Prilarix.TouTiao.Log.Logger;

        Result<int> _result = new Result<int>();
        public Result<int> Result
        {
            get
            {
                return _result;
            }
            private set => _result = value;
        }
        public ModuleHideIfExists()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ResultFilter returns GetValue's result unchanged, so callers of the base popup get
        /// either the selected key or the failure message.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 面板数据，检查有无错误
        /// </summary>
        /// <returns></returns>
        public Result<int> GetValue()
        {
            // Any exception while reading the selected key is logged and turned into a failed
            // result, so it never reaches the caller.
            try
            {
                return Result.Success(this.JwGroupBox_HideIfExists.GetSelectedKey<int>());
            }
            catch (Exception ex)
            {
                Logger.Error("ModuleHideIfExists GetValue error", ex);
                return Result.Fail("未知错误，请联系作者");
            }
        }
        /// <summary>
        /// 设置数据，检查有无错误
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(int data)
        {
            // The int is used directly as the key to select, with no range check here.
            JwGroupBox_HideIfExists.SetSelectedByKey(data);
        }
    }
}
