namespace Prilarix.Data.V3.Baidufeed
{
    /// <summary>
    /// 百度推广人群包
    /// </summary>
    public class MaterialBfCrowdPackage : Table
    {
        /// <summary>
        /// This is one row of the 百度推广 crowd package table. The crowd package table below has the
        /// same status codes but different id and count column names.
        /// </summary>
        private readonly Column _groupId;

        /// <summary>
        /// 人群包Id
        /// </summary>
        public Column GroupId => this._groupId;

        private readonly Column _groupName;

        /// <summary>
        /// 人群包名称
        /// </summary>
        public Column GroupName => this._groupName;

        /// <summary>
        /// The only type the doc comment lists is 1, registered users.
        /// </summary>
        private readonly Column _groupType;

        /// <summary>
        /// 人群包类型 1：注册用户
        /// </summary>
        public Column GroupType => this._groupType;

        /// <summary>
        /// Negative statuses are the deleted states, with -2 for logical delete and -1 for delete.
        /// 0 through 2 are the review states. A filter for live packages has to exclude both
        /// negative codes, not just -1.
        /// </summary>
        private readonly Column _groupStatus;

        /// <summary>
        /// 人群包状态：-2：logic_delete, -1：delete，0：new待平台审核，1：invalid审核失败，2：valid审核成功
        /// </summary>
        public Column GroupStatus => this._groupStatus;

        private readonly Column _groupTypeDesc;

        /// <summary>
        /// 人群包类型描述
        /// </summary>
        public Column GroupTypeDesc => this._groupTypeDesc;

        /// <summary>
        /// This is a count of people, so a value of zero is possible for an empty package.
        /// </summary>
        private readonly Column _groupCount;

        /// <summary>
        /// 人群总数量
        /// </summary>
        public Column GroupCount => this._groupCount;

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
        /// These ids list the packages that are mutually exclusive with this one, not its members.
        /// </summary>
        private readonly Column _groupIds;

        /// <summary>
        /// 互斥人群包ID列表
        /// </summary>
        public Column GroupIds => this._groupIds;
    }
}
