// Written from its caller (LogRegistry: the log holders of the controls library): the log name they write under.
namespace Logging
{
    internal static class ConstS
    {
        /// <summary>
        /// 控件库日志的名称（Logs/ 下的目录）
        /// </summary>
        internal const string LogVSEdit = "VSEdit";
    }
}
