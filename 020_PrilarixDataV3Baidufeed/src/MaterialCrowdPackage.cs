namespace Prilarix.Data.V3.Baidufeed
{
    /// <summary>
    /// 百度feed人群包
    /// </summary>
    public class MaterialCrowdPackage : Table
    {
        private readonly Column _crowdId;

        /// <summary>
        /// 人群包ID
        /// </summary>
        public Column CrowdId => this._crowdId;

        private readonly Column _crowdName;

        /// <summary>
        /// 人群包名
        /// </summary>
        public Column CrowdName => this._crowdName;

        private readonly Column _crowdTypeDesc;

        /// <summary>
        /// 人群包类型描述
        /// </summary>
        public Column CrowdTypeDesc => this._crowdTypeDesc;

        /// <summary>
        /// The types are 1, 3 and 4. No code 2 is listed, so don't assume the codes are contiguous.
        /// </summary>
        private readonly Column _crowdType;

        /// <summary>
        /// 人群包类型 1：注册用户，3：幻影人群扩展，4：行业定向扩展
        /// </summary>
        public Column CrowdType => this._crowdType;

        /// <summary>
        /// The status codes match GroupStatus in the 百度推广 crowd package table. The negative values
        /// mean deleted, and only 2 means approved.
        /// </summary>
        private readonly Column _status;

        /// <summary>
        /// 人群包状态：-2：logic_delete，-1：delete，0：new待平台审核，1：invalid审核失败，2：valid审核成功
        /// </summary>
        public Column Status => this._status;

        private readonly Column _crowdCount;

        /// <summary>
        /// 人群包大小
        /// </summary>
        public Column CrowdCount => this._crowdCount;

        private readonly Column _createTime;

        /// <summary>
        /// 创建时间
        /// </summary>
        public Column CreateTime => this._createTime;

        private readonly Column _expireTime;

        /// <summary>
        /// 到期时间
        /// </summary>
        public Column ExpireTime => this._expireTime;

        /// <summary>
        /// FromUserId is the single creating account. ToUserIds lists the accounts the package is
        /// circled for.
        /// </summary>
        private readonly Column _fromUserId;

        /// <summary>
        /// 创建人账户ID
        /// </summary>
        public Column FromUserId => this._fromUserId;

        /// <summary>
        /// This is one string of account ids separated by commas. A split needs to handle an empty
        /// value and a trailing comma.
        /// </summary>
        private readonly Column _toUserIds;

        /// <summary>
        /// 需要圈选的账户ID列表.多个账户以逗号分割
        /// </summary>
        public Column ToUserIds => this._toUserIds;

        /// <summary>
        /// These are mutually exclusive crowd package ids, as in the 百度推广 crowd package table.
        /// </summary>
        private readonly Column _groupIds;

        /// <summary>
        /// 互斥人群包ID列表
        /// </summary>
        public Column GroupIds => this._groupIds;
    }
}
