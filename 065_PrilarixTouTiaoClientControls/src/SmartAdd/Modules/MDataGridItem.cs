using Prilarix.Common;
using Prilarix.Control;
using System;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// Listbox 子项
    /// </summary>
    public class MDataGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        public string Guid { get; set; }

        /// <summary>
        /// 父账户
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 父账户名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string AudienceName { get; set; }
        /// <summary>
        /// 内包
        /// </summary>
        public string AudienceData { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public string AddAudienceTime { get; set; }
        /// <summary>
        /// 定向类型
        /// </summary>
        public string AudienceType { get; set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Items are keyed by audience name, so two audiences with the same name share a key even
        /// though each has its own Guid.
        /// </summary>
        public override string GetKey()
        {
            return this.AudienceName;
        }

        public MDataGridItem()
        {
            // A new Guid is made for every instance, including copies that carry the same audience
            // name.
            this.Guid = MyGuid.NewGuid();
        }



    }

}
