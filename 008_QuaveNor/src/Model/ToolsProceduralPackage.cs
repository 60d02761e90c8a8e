using System;
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 定制化分包接口类（主动打包获取已生成的包，支持指定广告ID）
    /// </summary>
    public class ToolsProceduralPackage
    {
        /// <summary>
        /// 广告主账号ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 广告组ID，不传不筛选
        /// </summary>
        public long? AdId { get; set; }
        /// <summary>
        /// 分包名称（拆出来的包的名称），不传不筛选
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 页数，>0，如果不填，默认取第一页，首页是1
        /// </summary>
        public int? Page { get; set; }
        /// <summary>
        ///每页数量，默认为 20，取值范围为[10, 100]
        /// </summary>
        public int? PageSize { get; set; }

    }

    /// <summary>
    /// 定制化分包列表的返回类
    /// </summary>
    public class ToolsProceduralPackageGetRsp
    {
        /// <summary>
        /// 分包列表
        /// </summary>
        public List<PackageItem> list { get; set; }
        /// <summary>
        /// 页码信息
        /// </summary>
        public PageInfo PageInfo { get; set; }
    }
    /// <summary>
    /// 输出列表展示的分包结果对象类
    /// </summary>
    public class PackageItem
    {
        /// <summary>
        /// 分包ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 分包名称，定制后的包名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 任务创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 分包使用的广告组ID列表
        /// </summary>
        public List<string> Advertisers { get; set; }
        /// <summary>
        /// 分包状态
        /// </summary>
        public int? Status { get; set; }
    }
}
