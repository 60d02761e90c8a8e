/*
 * A grid row model that pairs an account's id and name with the fields of one custom audience
 * package: name, data, time, type and a selection flag. It derives from the grid item base type,
 * and its key comes from the audience name rather than the account.
 */
using System;
using Prilarix.Control;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// 推广账户
    /// </summary>
    public class MDataGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        #region 千川账户ID

        /// <summary>
        /// 千川账户ID
        /// </summary>
        public long AccountId{ get; set; }

        #endregion

        #region 千川账户名

        /// <summary>
        /// 千川账户名
        /// </summary>
        public String AccountName { get; set; }

        #endregion

        #region 自定义人群包名称

        /// <summary>
        /// 自定义人群包名称
        /// </summary>
        public String AudienceName { get; set; }

        #endregion

        #region 自定义人群包数据

        /// <summary>
        /// 自定义人群包数据
        /// </summary>
        public String AudienceData { get; set; }
        

        #endregion

        #region 自定义人群包中的时间

        /// <summary>
        /// 自定义人群包中的时间
        /// </summary>
        public String AddAudienceTime { get; set; }
        

        #endregion


        #region 自定义人群包类型

        /// <summary>
        /// 自定义人群包类型
        /// </summary>
        public String AudienceType { get; set; }
        


        #endregion


        /// <summary>
        /// Two rows with the same AudienceName produce the same key even when their AccountId
        /// values differ, and a row with no name set has a null key.
        /// </summary>
        public override string GetKey()
        {
            return this.AudienceName;
        }

        #region 是否被选中

        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsSelected { get; set; }

        #endregion
    }
}
