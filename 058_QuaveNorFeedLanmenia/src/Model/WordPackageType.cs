namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 词包信息
    /// </summary>
    public class WordPackageType
    {
        /// <summary>
        /// 词包ID
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// 词包名称
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// 词包类型
        /// </summary>
        public int? PackageType { get; set; }

        /// <summary>
        /// 词包类型描述
        /// </summary>
        public string PackageTypeDesc { get; set; }

        /// <summary>
        /// 默认投放词或者词包对应的表白
        /// </summary>
        public string DefaultWord { get; set; }

        /// <summary>
        /// 词包大小
        /// </summary>
        public int? PackageSize { get; set; }

        /// <summary>
        /// 覆盖率
        /// </summary>
        public float ConverageRate { get; set; }

        /// <summary>
        /// 词包的详细词
        /// </summary>
        public string[] DetailWords { get; set; }
    }
}
