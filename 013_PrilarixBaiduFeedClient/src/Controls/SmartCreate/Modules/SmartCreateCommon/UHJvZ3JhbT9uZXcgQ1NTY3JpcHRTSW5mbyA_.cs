using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon
{
    /// <summary>
    /// 账户+等级名称
    /// </summary>
    public class AccountAndLevelNames
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 等级名称
        /// </summary>
        public List<string> LevelNames { get; set; }
    }
    /// <summary>
    /// 图片路径
    /// </summary>
    public class ImagesPath
    {
        /// <summary>
        /// 创意样式类型
        /// </summary>
        public Enum.EType.EIdeaStyle IdeaStyle { get; set; }
        /// <summary>
        /// 文件路径1
        /// </summary>
        public string Image1Path { get; set; }
        /// <summary>
        /// 文件路径2
        /// </summary>
        public string Image2Path { get; set; }
        /// <summary>
        /// 文件路径3
        /// </summary>
        public string Image3Path { get; set; }
    }
}
