/*
 * Lets the user choose pause or resume for a batch of selected items and returns the choice as a
 * `Result<bool>`. The `JwGroupBox_Pause` selector stores the choice as key "1" for paused and "0"
 * for not paused. `SetValue` and `SetShow` write those keys, and `GetValue` reads them back, so a
 * value set and then read round-trips unchanged.
 */
using System;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModulePause.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePause : UserControlPopup, IResultFilter<bool>
    {
        public ModulePause()
        {
            Result = new Result<bool>();
            InitializeComponent();
        }
        /// <summary>
        /// Result模式  返回 Result&lt;bool&gt;
        /// </summary>
        public Result<bool> Result { get; private set; }
        /// <summary>
        /// IResult模式  返回 IResult
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Result模式  返回 Result&lt;bool&gt;
        /// </summary>
        /// <returns></returns>
        public Result<bool> GetValue()
        {

            try
            {
                // Only key "1" yields `true`; any other key yields `false`. An exception raised
                // while reading the selection is caught below.
                bool ty =string.Equals( this.JwGroupBox_Pause.GetSelectedKey().ToString(), "1");
                    return this.Result.Success(ty);
            }
            catch (Exception ex)
            {
                // The exception is logged and turned into a failed result, so callers never see it
                // thrown.
                Log.Error("ModulePause.GetValue error:", ex);
                return this.Result.Fail("获取暂停选项信息失败");
            }
        }
        /// <summary>
        /// 设置控件默认值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(bool data)
        {
            if (data)
            {
                this.JwGroupBox_Pause.SetSelectedByKey("1");
            }
            else
            {
                this.JwGroupBox_Pause.SetSelectedByKey("0");
            }
        }
        /// <summary>
        /// 设置控件默认值
        /// </summary>
        /// <param name="pause"></param>
        /// <param name="curNum"></param>
        public void SetShow(bool pause, int curNum)
        {
            this.SetDesc($"批量设置，已选中**{curNum}**个");
            if (pause)
            {
                this.JwGroupBox_Pause.SetSelectedByKey("1");
            }
            else
            {
                this.JwGroupBox_Pause.SetSelectedByKey("0");
            }
        }
    }
}
