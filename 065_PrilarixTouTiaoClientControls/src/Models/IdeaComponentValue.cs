using System;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls.Models
{
    /// <summary>
    /// 创意组件返回值
    /// </summary>
    public class IdeaComponentValue
    {
        /// <summary>
        /// 创意组件ID
        /// </summary>
        public Nullable<long> ComponentId { get; set; }

        /// <summary>
        /// 创意组件名称
        /// </summary>
        public string ComponentName { get; set; }

        /// <summary>
        /// ProductSellingPoints
        /// </summary>
        public List<string> ProductSellingPoints { get; set; }

        /// <summary>
        /// ComponentImageId
        /// </summary>
        public string ComponentImageId { get; set; }

        /// <summary>
        /// 创意卡片标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 行动按钮
        /// </summary>
        public string ButtonText { get; set; }

        /// <summary>
        /// EnablePersonalAction
        /// </summary>
        public Nullable<int> EnablePersonalAction { get; set; }

    }
}
