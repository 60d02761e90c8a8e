using System;

namespace Prilarix.Login.V3.Model
{
    [Serializable]
    public class AppSetting
    {
        /// <summary>
        ///     关闭窗口
        /// </summary>
        public bool ExitValue { get; set; }

        /// <summary>
        /// A public field, not a property, so a new setting starts with auto login on.
        /// </summary>
        public bool IsAutoLogin = true;

        /// <summary>
        ///     是否开启开机自启
        /// </summary>
        public bool IsAutoSystemStart { get; set; }

        public bool IsBidKeepAlive { get; set; }

        public bool IsAutoBidding { get; set; }

        /// <summary>
        /// 是否开启代理
        /// </summary>
        public bool IsProxyOpen { get; set; }

        /// <summary>
        /// Also a public field that defaults to on, so passwords are remembered unless turned off.
        /// </summary>
        public bool IsRememberPWD = true;
        /// <summary>
        ///     最小化窗口
        /// </summary>
        public bool MinimizeValue { get; set; } = true;

        /// <summary>
        ///     网络协议类型
        /// </summary>
        public int SecurityProtocolType { get; set; } = 0;

        /// <summary>
        ///     提示值
        /// </summary>
        public bool TipsValue { get; set; } = true;
        /// <summary>
        /// 是否开启每日一言
        /// </summary>
        public int DailyWord { get; set; } = 0;
    }
}
