namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// A crown keyword package for one ad group and plan. Every field is nullable or a reference,
    /// so a new instance carries no values until they are set.
    /// </summary>
    public class MCrownCommonKey
    {
        /// <summary>
        /// 皇冠词包主键.为输入索引值，方便批量修改时区分具体是哪条皇冠词包
        /// </summary>
        public long? crownCommonKeyId { get; set; }

        /// <summary>
        /// 推广组Id
        /// </summary>
        public long? cpcGrpId { get; set; }

        /// <summary>
        /// 推广计划Id
        /// </summary>
        public long? cpcPlanId { get; set; }

        /// <summary>
        /// 皇冠图片上传链接
        /// </summary>
        public string picUploadUrl { get; set; }

        /// <summary>
        /// 皇冠图片预览链接
        /// </summary>
        public string picVisitUrl { get; set; }

        /// <summary>
        /// 是否暂停该皇冠词包
        /// </summary>
        public int? isPause { get; set; }
 
        /// <summary>
        /// 出价设备
        /// </summary>
        public int? deviceType { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int? status { get; set; }

        /// <summary>
        /// Plain string with no default; stays null until assigned.
        /// </summary>
        public string refuseReason { get; set; }
 
        /// <summary>
        /// 皇冠词包行列表
        /// </summary>
        public CrownCommonKeyRowInfo[] crownCommonKeyRowList { get; set; } = new CrownCommonKeyRowInfo[4];

        /// <summary>
        /// Nullable int like isPause and status; null means the value was never set.
        /// </summary>
        public int? updateNotEffect { get; set; }
    }
}
