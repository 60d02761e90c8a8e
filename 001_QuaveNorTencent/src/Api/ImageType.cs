using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 读取图片素材信息
    /// </summary>
    public class ImagesType_getRequest
    {
        /// <summary>
        /// 账户 ID
        /// </summary>
        public long account_id { get; set; }
        /// <summary>
        /// 过滤条件（可以定义多个过滤条件，过滤条件之间是AND的关系）。数据类型object
        /// 如果不传入过滤条件，则返回所有的图片素材信息
        /// 可以定义多个过滤条件，过滤条件之间是AND的关系
        /// </summary>
        public List<Filtering> filtering { get; set; }
        /// <summary>
        /// 分页参数。当前页包含的数据项数量，取值范围：[1,100]，默认为10。 数据类型uint32
        /// </summary>
        public long? page_size { get; set; }
        /// <summary>
        /// 当前所在页的页码编号。默认为 1。注意：如果 page 超出页码范围，则返回第 1 页的数据。 数据类型uint32
        /// </summary>
        public long? page { get; set; }
    }
    /// <summary>
    /// 返回信息
    /// </summary>
    public class ImagesType_getRsponse
    {
        /// <summary>
        /// 文件夹列表（具体字段定义可参考image对象定义）。
        /// </summary>
        public List<ImagesType> list { get; set; }
        /// <summary>
        /// 分页信息（List Page Info对象定义）
        /// </summary>
        public PageInfo page_info { get; set; }
    }
}
