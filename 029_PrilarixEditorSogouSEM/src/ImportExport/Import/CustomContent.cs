using QuaveNor.SEM;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public class CustomContent
    {
        /// <summary>
        /// 出价方式
        /// </summary>
        public EPriceType? KeywordPriceType { get; set; } = default(EPriceType);
        /// <summary>
        /// 出价
        /// </summary>
        public double? KeywordPrice { get; set; }
        /// <summary>
        /// 移动URL
        /// </summary>
        public string MobileUrl { get; set; }
        /// <summary>
        /// PC URL
        /// </summary>
        public string PcUrl { get; set; }
    }
}
