using System;

namespace Prilarix.Login.V4
{
    [Serializable]
    public class AppSetting
    {
        /// <summary>
        /// These defaults also apply whenever stored settings are missing or unreadable, see
        /// Config.GetAppSetting.
        /// </summary>
        public AppSetting()
        {

            IsAutoLogin = true;
            IsRememberPWD = true;

            TipsValue = true;
            MinimizeValue = true;
            SecurityProtocolType = 0;
        }
        /// <summary>
        /// These are public fields, not properties. A serializer that handles only properties would
        /// drop them.
        /// </summary>
        public bool IsAutoLogin;
        public bool IsRememberPWD;
        public bool ExitValue { get; set; }

        public bool TipsValue { get; set; }

        public bool MinimizeValue { get; set; }

        public bool IsAutoSystemStart { get; set; }

        public bool IsProxyOpen { get; set; }
        public int SecurityProtocolType { get; set; }
        public bool IsBidKeepAlive { get; set; }
        public bool IsAutoBidding { get; set; }
        public int DailyWord { get; set; }//每日字数
    }
}
