/*
 * Holds one conversion-tracking record for a grid row. Plain properties carry the account,
 * conversion and link data. Two read-only properties turn enum arrays into joined display text.
 * The overrides let the grid fetch a cell by column-name constant and identify the row by its
 * conversion ID. GetColumnValue reads TransTypes and DeepTransTypes, so that text is rebuilt on
 * each call rather than stored.
 */
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls.Materials.Conv
{
    public class MConvGridItem : ExGridMemItem
    {
        /// <summary>
        /// 账号ID
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// 转化ID
        /// </summary>
        public long? AppTransId { get; set; }

        /// <summary>
        /// 转化链条
        /// </summary>
        public ETransFrom TransFrom { get; set; }

        /// <summary>
        /// 账户名
        /// </summary>
        public string AccName { get; set; }

        /// <summary>
        /// 转化名称
        /// </summary>
        public string TransName { get; set; }

        /// <summary>
        /// 转化目标 
        /// </summary>
        public ETransTypes[] VTransTypes { get; set; }

        /// <summary>
        /// Display text for VTransTypes: each enum value is mapped through GetAttachBinderData and
        /// the results are joined with Constants.SEMICOLON, so targets A and B give A's text, the
        /// separator, then B's text; a null or empty array yields an empty string.
        /// </summary>
        public string TransTypes
        {
            get
            {
                if(VTransTypes != null && VTransTypes.Length > 0)
                {
                    return string.Join(Constants.SEMICOLON, VTransTypes.Select(a => a.GetAttachBinderData()).ToArray());
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 监控用分析链接 
        /// </summary>
        public string MonitorUrl { get; set; }

        /// <summary>
        /// 产品类型
        /// </summary>
        public EAppType? AppType { get; set; }

        /// <summary>
        /// 下载链接 
        /// </summary>
        public string DownloadUrl { get; set; }

        /// <summary>
        /// 曝光链接 
        /// </summary>
        public string ExposureUrl { get; set; }

        /// <summary>
        /// 推广连接
        /// </summary>
        public string LpUrl { get; set; }

        /// <summary>
        /// 转化回传方式 
        /// </summary>
        public EMode Mode { get; set; }

        /// <summary>
        /// 关联链接，多个使用“;”分割
        /// </summary>
        public string[] RelatedUrls { get; set; }

        /// <summary>
        /// 转化状态 
        /// </summary>
        public ETransStatus TransStatus { get; set; }

        /// <summary>
        /// 深度转化类型 
        /// </summary>
        public EDeepTransTypes[] DeppTran { get; set; }

        /// <summary>
        /// Joins DeppTran the same way TransTypes joins VTransTypes; a null array returns an empty
        /// string, and an empty array also joins to an empty string.
        /// </summary>
        public string DeepTransTypes
        {
            get
            {
                if(DeppTran != null && DeppTran.Length >= 0)
                {
                    return string.Join(Constants.SEMICOLON, DeppTran.Select(a => a.GetAttachBinderData()).ToArray());

                }
                return string.Empty;
            }
        }

        public string Docid { get; set; }

        public string AppName { get; set; }

        public string ApkName { get; set; }

        public long? ChannelId { get; set; }

        #region override

        /// <summary>
        /// Maps a grid column name to the matching property. A null, empty or whitespace name
        /// returns null, while a name matching none of the listed constants returns an empty
        /// string, so callers can tell the two cases apart.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }
            switch (aColumnName)
            {
                case Constants.APP_TRANS_ID:
                    return this.AppTransId;
                case Constants.TRANS_NAME:
                    return this.TransName;
                case Constants.ACC_NAME:
                    return this.AccName;
                case Constants.TRANS_STATUS:
                    return this.TransStatus;
                // The type columns return the joined text properties, not the raw enum arrays.
                case Constants.TRANS_TYPE:
                    return this.TransTypes;
                case Constants.APP_TYPE:
                    return this.AppType;
                case Constants.DEEP_TRANS_TYPES:
                    return this.DeepTransTypes;
                case Constants.TRANS_FROM:
                    return this.TransFrom;
            }
            return string.Empty;
        }

        /// <summary>
        /// The row key is the conversion ID as text; when AppTransId has no value, Nullable's
        /// ToString gives an empty string, so all such rows get that same key.
        /// </summary>
        public override string GetKey()
        {
            return AppTransId.ToString();
        }
        #endregion
    }
}
