namespace Prilarix.QianChuan.Client.Controls.Models
{
    /// <summary>
    /// 结果状态
    /// </summary>
    public enum ResultState
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// 失败
        /// </summary>
        Fail,
        /// <summary>
        /// 部分成功
        /// </summary>
        PartialFail,
        /// <summary>
        /// 取消操作
        /// </summary>
        Cancel,
        // ImageControl.ButtonDownload and KeywordControl's edit dialogs: a dialog that ended in success.
        OK = Success,
        // PlanDeliverySetting.GetValue (its sub-modules' results, named EState there).
        Successful = Success,
        // GroupCreateControl.GetValue (ModuleSelectBox's result, named ResultEnum there).
        Ok = Success,
        // PlanControl's submit handlers (EResultState.Normal there).
        Normal = Success
    }
}
