using QuaveNor.Toutiao;
using Newtonsoft.Json;
using System;

namespace Prilarix.TouTiao.Client.Controls.Models
{
    /// <summary>
    /// 创意样式
    /// </summary>
    public class ModelIdeaStyle
    {
        /// <summary>
        /// 创意来源
        /// </summary>
        public Nullable<ECreativeMaterialMode> _CreativeMaterialMode { get; set; }

        /// <summary>
        /// 投放方式
        /// </summary>
        public ModelDeliveryType _DeliveryType { get; set; }

        /// <summary>
        /// ModelIdeaStyle
        /// </summary>
        public ModelIdeaStyle()
        {
            // Created here so _DeliveryType is never null on a new style, while
            // _CreativeMaterialMode starts unset as null.
            _DeliveryType = new ModelDeliveryType();
        }
    }
}
