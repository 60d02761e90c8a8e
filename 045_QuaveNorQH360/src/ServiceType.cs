namespace QuaveNor.QH360
{
    /// <summary>
    /// API服务类型
    /// </summary>
    public class ServiceType
    {
        // 账户服务
        public const string account = "account";
        // 推广计划服务
        public const string campaign = "campaign";
        // 推广组服务
        public const string group = "group";
        // 关键词服务
        public const string keyword = "keyword";
        // 创意服务
        public const string creative = "creative";
        // 蜂舞服务
        public const string fengwu = "fengwu";
        // 移动服务
        public const string mobile = "mobile";
        // 图库服务
        public const string pichouse = "pichouse";
        // 数据服务
        public const string report = "report";
        // 工具服务
        public const string tool = "tool";
        // 文本链
        public const string sublink = "sublink";
        // 标签服务
        public const string tag = "tag";
    }
}
