/*
 * Wraps a nested fan-targeting control behind a two-option group box, where key 0 means no limit
 * and any other key means a specific selection. GetValue reads the group box first and either
 * returns a no-limit marker or forwards the nested control's data. SetValue does the reverse by
 * selecting key 0 or 1 and pushing the data down. SetAccountId only passes the account through to
 * the nested control.
 */
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using System;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public partial class ModuleAwemeFanSelect : UserControlPopup, IResultFilter<AwemeFanReturnData>
    {
        #region [初始化]
        public ModuleAwemeFanSelect()
        {
            InitializeComponent();
            JwControlEvent();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void JwControlEvent()
        {
            // Visibility follows the selection as soon as it changes, so the nested control is
            // hidden exactly when GetValue will ignore it.
            JwGroupBox_AwemeFanSelect.Selected += delegate (Prilarix.Common.KeyValueItem aSelectItem)
            {
                //不限
                if (aSelectItem.Key == "0")
                {
                    ModuleAwemeFan.Visibility = System.Windows.Visibility.Collapsed;
                    return;
                }
                //选择
                ModuleAwemeFan.Visibility = System.Windows.Visibility.Visible;
            };
        }
        #endregion

        #region [结果集]

        private Result<AwemeFanReturnData> _Result = new Result<AwemeFanReturnData>();

        public Result<AwemeFanReturnData> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取UI参数
        /// </summary>
        /// <returns></returns>
        public Result<AwemeFanReturnData> GetValue()
        {
            AwemeFanReturnData returnData = new AwemeFanReturnData();
            try
            {
                //不限
                if (JwGroupBox_AwemeFanSelect.GetSelectedKey<int>() == 0)
                {
                  // The nested control's values are ignored here, and only IsNoLimit is set, on a
                  // fresh data object.
                  return new Result<AwemeFanReturnData>() {Data=new AwemeFanReturnData() { IsNoLimit = true} };
                  
                }
                else
                {
                    // GetSelectedKey is read as an int, so any key other than 0 takes this branch
                    // and returns whatever the nested control produces.
                    return Result.Success(ModuleAwemeFan.GetValue().Data);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("抖音粉丝 - 获取结果", ex);
                // Any exception, whether from reading the key or from the nested GetValue, is
                // logged and turned into a failure result instead of propagating.
                return Result.Fail("获取失败");
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(AwemeFanReturnData data)
        {
            if (data.IsNoLimit)
            {
                JwGroupBox_AwemeFanSelect.SetSelectedByKey(new int[] { 0 });
            }
            else
            {
                // Key 1 stands for every limited case, and the nested control then receives the
                // whole data object.
                JwGroupBox_AwemeFanSelect.SetSelectedByKey(new int[] { 1 });
                ModuleAwemeFan.SetValue(data);
            }
        }

        /// <summary>
        /// 设置Id
        /// </summary>
        /// <param name="accountId"></param>
        public void SetAccountId(long accountId)
        {
            ModuleAwemeFan.SetAccountId(accountId);
        }
        #endregion
    }
}
