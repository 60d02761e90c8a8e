/*
 * Holds one targeting-package row as an ExGridMemItem. The ApplicableFlow column is not stored. It
 * is built on each read from the ApplicableEFtypes array by mapping every value through
 * GetAttachBinderData and joining the results. GetColumnValue exposes five named columns, and Id
 * serves as the row key.
 */
using System.Linq;

using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class GridTargetPackageItem : ExGridMemItem
    {
        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 百度类型名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 包含用户流量类型
        /// </summary>
        public int[] AppEFtypes { get; set; }
        /// <summary>
        /// 适应用户流量类型
        /// </summary>
        public EFtypes[] ApplicableEFtypes { get; set; }
        /// <summary>
        /// 适用用户流量类型
        /// </summary>
        public string ApplicableFlow
        {
            // A null array gives an empty string. An empty array also ends up empty, because Join
            // over no items returns "". Two values join as "first，second" with the full-width
            // comma.
            get
            {
                if (ApplicableEFtypes != null && ApplicableEFtypes.Length >= 0)
                {
                    return string.Join("，", ApplicableEFtypes.Select(a=>a.GetAttachBinderData()).ToArray());
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// 营销目标
        /// </summary>
        public ESubject MarketingTarget { get; set; }
        /// <summary>
        /// 投放类型
        /// </summary>
        public string DeliveryType { get; set; }
        /// <summary>
        /// AppEFtypes is not one of the column names, and MarketingTarget is returned as the
        /// ESubject value itself, not as text.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "Id": return Id;
                case "Name": return Name;
                case "ApplicableFlow": return ApplicableFlow;
                case "MarketingTarget": return MarketingTarget;
                case "DeliveryType": return DeliveryType;
                default:
                    return null;
            }
        }
        public override string GetKey()
        {
            // Rows whose Id was never set all share the key "0".
            return Id.ToString();
        }
    }
}
