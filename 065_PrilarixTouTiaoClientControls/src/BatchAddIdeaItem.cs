/*
 * Holds the settings of one creative entry in a batch add: its type, video entry flag, component
 * ID, derived-ad flag, the title and creative lists and the abstract materials. Each instance gets
 * its own identifier when it is created.
 */
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using System.Collections.Generic;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;

namespace Prilarix.TouTiao.Client.Controls
{
    public class BatchAddIdeaItem
    {
        #region 通用属性

        /// <summary>
        /// Assigned once per instance by the field initialiser and exposed only through the
        /// read-only Guid property, so no two instances share it, copies included.
        /// </summary>
        private string _guid = MyGuid.NewGuid();

        /// <summary>
        /// 唯一
        /// </summary>
        public string Guid { get { return this._guid; } }

        /// <summary>
        /// 类型
        /// </summary>
        public EBatchAddIdeaType IdeaType { get; set; }

        /// <summary>
        /// 视频呈现(有无视频入口)
        /// </summary>
        public int IsPresentedVideo { get; set; }
        /// <summary>
        /// 创意ID
        /// </summary>
        public long? ComponentId { get; set; }

        /// <summary>
        /// 派生广告
        /// </summary>
        public int GenerateDerivedAd { get; set; }

        /// <summary>
        /// 广告名称
        /// </summary>
        public List<TitleList> IdeaProgramTitle { get; set; }

        /// <summary>
        /// 广告创意
        /// </summary>
        public List<IdeaGridItem> IdeaProgramList { get; set; }

        /// <summary>
        /// 创意标题
        /// </summary>
        public List<IdeaGridItem> IdeaCustomList { get; set; }

        #endregion 通用属性

        public List<AbstractMaterials> AbstractLists { get; set; }

        /// <summary>
        /// Only ComponentId is carried over. Type, flags and lists stay at their defaults, and the
        /// new object gets a fresh Guid.
        /// </summary>
        public BatchAddIdeaItem Copy()
        {
            return new BatchAddIdeaItem()
            {
                ComponentId = this.ComponentId
            };
        }
    }
}
