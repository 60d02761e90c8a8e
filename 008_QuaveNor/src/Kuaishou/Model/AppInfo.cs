using System;

namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 程序信息
    /// </summary>
    public class AppInfo
    {
        /// <summary>
        /// 程序ID
        /// </summary>
        public long AppId { get; set; }

        /// <summary>
        /// 推广目标网址、应用宝URL、苹果商店URL
        /// </summary>
        public String Url { get; set; }

        /// <summary>
        /// 应用宝版本
        /// </summary>
        public String AppVersion { get; set; }

        /// <summary>
        /// 应用宝应用名称
        /// </summary>
        public String AppName { get; set; }

        /// <summary>
        /// 应用宝图标
        /// </summary>
        public String AppIconUrl { get; set; }

        /// <summary>
        /// 应用图标ImageToken
        /// </summary>
        public String ImageToken { get; set; }

        /// <summary>
        /// 包名
        /// </summary>
        public String PackageName { get; set; }

        /// <summary>
        /// 应用平台：安卓(2)、IOS(3)
        /// </summary>
        public EPlat Platform { get; set; }

        /// <summary>
        /// 更新时间（单位秒）
        /// </summary>
        public long UpdateTime { get; set; }

        /// <summary>
        /// 0:未接入SDK 1:已接入SDK
        /// </summary>
        public int UseSdk { get; set; }

        /// <summary>
        /// 采集的URL（用户完成授权前会被弹窗展示）
        /// </summary>
        public String AppPrivacyUrl { get; set; }
    }
}
