using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Model
{
    /// <summary>
    /// Edit-side counterpart of MInfoBaiduFeed. It drops the read-only status code and adds platId
    /// and position. Unlike the info model, groupId is nullable here, so a group that has no ID yet
    /// can be described. The other fields repeat the info model's names and types one for one, so a
    /// change to either class should be mirrored in the other. Nullable fields such as pause,
    /// bidtype, bid and atpFeedId can stay unset, unlike the plain numeric fields, which always
    /// carry a value and default to zero.
    /// </summary>
    public class MEditorBaiduFeed
    {
        #region 单元拓展设置 原有字段

        /// <summary>
        /// 端类型:1-pc,4-wise 下同
        /// </summary>
        public int platId { get; set; }
        /// <summary>
        /// 账户ID(来源于API getUserAccount接口返回值中的accountId字段)
        /// </summary>
        public long accountId { get; set; }
        /// <summary>
        /// 加载位置的数据位置(具体值根据上层平台所在端对应):
        /// </summary>
        public int position { get; set; }
        /// <summary>
        /// 单元ID(来源于API getGroupList接口返回值中的groupId字段)
        /// </summary>
        public long? groupId { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long planId { get; set; }
        /// <summary>
        /// 单元名称
        /// </summary>
        public string groupName { get; set; }
        /// <summary>
        /// 投放设备,包含: 110 - iphone 120 - ipad ; 210 - android ; 0 - pc;
        /// </summary>
        public int[] ftypes { get; set; }
        /// <summary>
        /// 投放产品类型,包含: 1 - 网页搜索;2 - 信息流
        /// </summary>
        public int[] producttypes { get; set; }
        /// <summary>
        /// true表示单元暂停
        /// </summary>
        public bool? pause { get; set; }
        /// <summary>
        /// 定向维度, 若带LOWCOST_BID后缀为低成本投放，建议低成本投放时，bid填写为-1，后台会按照低成本出价.
        /// </summary>
        public AudienceType audience { get; set; }
        /// <summary>
        /// 关键词匹配方式，1-精确匹配，2-短语匹配。语法【根路径】/rest/3.0/keyword/addkeyword："bidtype":1
        /// </summary>
        public int? bidtype { get; set; }
        /// <summary>
        /// 关键词出价,单位:人民币元.定向维度为现金时URL成本模式后续变化而不再生效，URL成本模式时建议低成本投放时，bid填写为-1，由后台自动出价.
        /// </summary>
        public double? bid { get; set; }
        /// <summary>
        /// 是否启用oCPC, 0-不使用,1-转化出价,2-展现出价,3-激活出价,4-表单提交出价.需要设置oCPC转化目标url, 若设置, 该单元为oCPC计费单元,校验必须包含bid出价.
        /// </summary>
        public OCPCType ocpc { get; set; }
        /// <summary>
        /// 若为oCPC或智能出价场景，需要设置可优化方式：1-表示可优化, 0-表示不可优化.
        /// </summary>
        public AutoOptType autoOpt { get; set; }
        /// <summary>
        /// 小流量ID, 来源于进入平台-程序化投放模块灰度上传的id.
        /// </summary>
        public long? atpFeedId { get; set; }
        /// <summary>
        /// oCPC优化数据转化追踪URL.换行符“\n”用%0A替代，如果设置URL请先urlencode，参考参数示例代码
        /// </summary>
        public string optOcpcUrl { get; set; }
        #endregion
    }
}
