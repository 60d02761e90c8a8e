namespace QuaveNor.Model
{
    /// <summary>
    /// The int and long fields default to zero when absent from the JSON, so a zero crowdId cannot
    /// be told apart from a missing one.
    /// </summary>
    public class MCrowd
    {
        /// <summary>
        /// 平台ID
        /// </summary>
        public int platId { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountId { get; set; }
        /// <summary>
        /// 人群包ID
        /// 若上传中的人群包ID为空、“undefined”等异常值，则该条数据无法进入处理流程，需要在人群包信息中补充该信息
        /// </summary>
        public long crowdId { get; set; }
        /// <summary>
        /// 人群包数据类型
        /// 0：设备ID
        /// 5：其他ID
        /// 11：手机号码
        /// </summary>
        public int crowdType { get; set; }
        /// <summary>
        /// 人群包名称
        /// 若上传中的人群包名称为空、“undefined”等异常值，则该条数据无法进入处理流程，需要在人群包信息中补充该信息
        /// </summary>
        public string crowdName { get; set; }
        /// <summary>
        /// 人群包类型描述
        /// </summary>
        public string crowdTypeDesc { get; set; }
        /// <summary>
        /// 人群包状态
        /// 0：生效中
        /// 1：已过期
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// 人群包数据量
        /// 人群包内码数量，批量上传数据时已做去重
        /// </summary>
        public long crowdCount { get; set; }
        /// <summary>
        /// 创建时间
        /// 表征人群包内码数据最后一次创建的时间，格式为yyyy-MM-dd HH:mm:ss，采用北京时间
        /// </summary>
        public long createTime { get; set; }
        /// <summary>
        /// 过期时间
        /// 表征过期的国内时间
        /// </summary>
        public long expireTime { get; set; }
        /// <summary>
        /// 发起方账户ID
        /// </summary>
        public long fromUserId { get; set; }
        /// <summary>
        /// 被共享方账户ID数组（该功能预计2月份上线）
        /// </summary>
        public long[] toUserIds { get; set; }
    }
}
