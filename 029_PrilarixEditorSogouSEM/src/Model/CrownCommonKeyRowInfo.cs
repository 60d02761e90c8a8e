namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// One row of a crown keyword package. The eight link slots are separate numbered properties,
    /// not a collection, so code that walks them has to name each col1 to col8 trio itself.
    /// </summary>
    public class CrownCommonKeyRowInfo
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 图片id
        /// </summary>
        public long? picId { get; set; }

        /// <summary>
        /// 图片上传链接
        /// </summary>
        public string picUrl { get; set; }

        /// <summary>
        /// 图片预览链接
        /// </summary>
        public string picVisitUrl { get; set; }

        /// <summary>
        /// 图片预览数据
        /// </summary>
        public byte[] picBytes { get; set; }

        //第一列Id
        public long? col1Id { get; set; }

        //第一列名称
        public string col1Name { get; set; }

        //第一列链接
        public string col1Url { get; set; }

        //第二列Id
        public long? col2Id { get; set; }

        //第二列名称
        public string col2Name { get; set; }

        //第二列链接
        public string col2Url { get; set; }

        //第三列Id
        public long? col3Id { get; set; }

        //第三列名称
        public string col3Name { get; set; }

        //第三列链接
        public string col3Url { get; set; }

        //第四列Id
        public long? col4Id { get; set; }

        //第四列名称
        public string col4Name { get; set; }

        //第四列链接
        public string col4Url { get; set; }

        //第五列Id
        public long? col5Id { get; set; }

        //第五列名称
        public string col5Name { get; set; }

        //第五列链接
        public string col5Url { get; set; }

        //第六列Id
        public long? col6Id { get; set; }

        //第六列名称
        public string col6Name { get; set; }

        //第六列链接
        public string col6Url { get; set; }

        //第七列Id
        public long? col7Id { get; set; }

        //第七列名称
        public string col7Name { get; set; }

        //第七列链接
        public string col7Url { get; set; }

        //第八列Id
        public long? col8Id { get; set; }

        //第八列名称
        public string col8Name { get; set; }

        //第八列链接
        public string col8Url { get; set; }
    }
}
