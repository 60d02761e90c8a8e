using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 获取产品参数
    /// </summary>
    public class DpaProductAvailables
    {
        /// <summary>
        /// 头条账户编号
        /// </summary>
        public long AccountId { get; set; }
    }

    /// <summary>
    /// 获取产品返回参数
    /// </summary>
    public class ProductItem
    {
        /// <summary>
        /// Platform identifier as a 32-bit integer, while request records carry PlatformId as long;
        /// converting back needs a range check.
        /// </summary>
        public Int32 PlatformId { get; set; }

        public String Name { get; set; }
    }
}
