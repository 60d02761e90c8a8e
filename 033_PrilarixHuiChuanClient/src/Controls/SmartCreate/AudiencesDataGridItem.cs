using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// 人群相关联的表格模型
    /// </summary>
    public class AudiencesDataGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// 人群包ID
        /// </summary>
        public long AudiencesPackageId { get; set; }
        /// <summary>
        /// 人群包名称
        /// </summary>
        public string AudiencesName { get; set; }

        /// <summary>
        /// 人群包类型 1自由输入 2USE数据
        /// </summary>
        public int? Mode { get; set; }
        /// <summary>
        /// 混合数量
        /// </summary>
        public long OverCount { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 是否选中。主要用于标识，要不要创建获客方式的推广计划
        /// </summary>
        public bool IsSelected { get; set; }

        public override string GetKey()
        {
            // The package ID is the row key, so two rows with the same package ID count as the
            // same row.
            return AudiencesPackageId.ToString();
        }
    }
}
