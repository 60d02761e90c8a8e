namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Success = 0 is the default value, so an IResult whose State is never set reads as
    /// successful. PartialFail means some items failed and others succeeded.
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
        /// 部分失败
        /// </summary>
        PartialFail,
        /// <summary>
        /// 取消
        /// </summary>
        Cancel,
        // KeywordAdd's EResultType.OK: success under that name.
        OK = Success,
        // The senior/component screens' name for success.
        Succeed = Success,
        // ComponentServiceBookingControl's paste: success under that spelling.
        Sucess = Success,
        // ModuleComponentPhoneAdd's name for the state a fresh result holds (and a tree selection answers when it
        // succeeds): the default, Success (an alias).
        Unknown = Success,
        // ComponentShortChainControl's paste: success under that name.
        Successful = Success,
        // ModuleIdeaContent's title check: success under that spelling.
        Ok = Success,
        // ComponentSearchThreePicControl's paste: success under that name.
        成功 = Success,
        // 033 IdeaControl's and IdeaCreateControl's names for the success state (through their EResultState alias).
        Complete = Success,
        SUCCESS = Success,
        // 033 BatchAddMain's name for success (through its ESate alias).
        Susses = Success,
        // 033 SmartCreateMain's spelling of success.
        Succeess = Success
    }
}
