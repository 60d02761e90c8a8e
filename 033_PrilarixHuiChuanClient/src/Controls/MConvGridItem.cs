/*
 * Holds one conversion record as a grid row, with the raw values loaded into its settable
 * properties. The V-prefixed properties turn each nullable enum, or the ConvertTypes array, into
 * display text on every read. The grid reads a cell by passing a column name to GetColumnValue,
 * and it identifies the row through GetKey.
 */
using Prilarix.Common.Extensions;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 转化表格控件数据对象
    /// </summary>
    public class MConvGridItem : ExControl.ExGridMemItem
    {
        #region 原数据字段

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// 转化ID
        /// </summary>
        public long? ConvId { get; set; }

        /// <summary>
        /// 转化名称
        /// </summary>
        public string ConvName { get; set; }

        /// <summary>
        /// 目标对象类型
        /// </summary>
        public ECobject? Object { get; set; }
        /// <summary>
        /// The display text comes from passing the nullable Object value through
        /// GetAttachBinderData; the same pattern is used for ConvType, DeepConvType, PostbackType
        /// and Status.
        /// </summary>
        public string VObject => Object.GetAttachBinderData();

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccName { get; set; }

        /// <summary>
        /// 转化类型
        /// </summary>
        public EConvertType? ConvType { get; set; }
        public string VConvType => ConvType.GetAttachBinderData();

        /// <summary>
        /// 转化途径
        /// </summary>
        public EDeepConvertType? DeepConvType { get; set; }
        public string VDeepConvType => DeepConvType.GetAttachBinderData();

        /// <summary>
        /// 转化方式（线索类型）
        /// </summary>
        public ETrackMode? PostbackType { get; set; }
        public string VPostbackType => PostbackType.GetAttachBinderData();

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 转化状态
        /// </summary>
        public ECStatus? Status { get; set; }
        public string VStatus => Status.GetAttachBinderData();

        /// <summary>
        /// 包含转化
        /// </summary>
        public ConvertTypeInfo[] ConvertTypes { get; set; }

        public string VConvertTypes
        {
            get
            {
                string convTypes = "";
                // A null array gives an empty string, and so does an empty array, because the loop
                // adds nothing.
                if (ConvertTypes == null)
                    return "";
                foreach (ConvertTypeInfo typeInfo in ConvertTypes)
                {
                    // Every name gets a trailing "、", which TrimEnd removes at the end: names A
                    // and B build "A、B、", which becomes "A、B".
                    convTypes += typeInfo.ConvertName + "、";
                }
                return convTypes.TrimEnd('、');
            }
        }

        /// <summary>
        /// 转化链名称;
        /// </summary>
        public string ConvertChainName { get; set; }

        #endregion

        #region 公共方法
        /// <summary>
        /// 根据表格列名获取值
        /// </summary>
        /// <param name="aColumnName"></param>
        /// <returns></returns>
        public override object GetColumnValue(string aColumnName)
        {
            // A null or blank column name yields null, while an unknown name falls through to
            // string.Empty below.
            if (string.IsNullOrWhiteSpace(aColumnName))
                return null;
            switch (aColumnName)
            {
                case "ConvId":
                    return ConvId;
                case "ConvName":
                    return ConvName;
                case "AccName":
                    return AccName;
                // Status and Object are returned as their raw nullable enums, not as their V
                // display text like the type columns below.
                case "Status":
                    return Status;
                case "Object":
                    return Object;
                case "ConvertChainName":
                    return ConvertChainName;
                case "VConvType":
                    return VConvType;
                case "VDeepConvType":
                    return VDeepConvType;
                case "VPostbackType":
                    return VPostbackType;
                case "VConvertTypes":
                    return VConvertTypes;
            }
            return string.Empty;
        }
        /// <summary>
        /// 返回主键准备作为dynamic对象的key
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // A null ConvId formats as an empty string, so every row without an ID gets the same
            // key.
            return ConvId.ToString();
        }
        #endregion
    }
}
