namespace Prilarix.Baidu.Feed.Model
{
    /// <summary>
    /// 物料文件项
    /// </summary>
    public class MFileItem
    {
        /// <summary>
        /// Plain data record with no notification or validation; any property may be null.
        /// </summary>
        public long AccId { get; set; }
        public long FileId { get; set; }
        /// <summary>
        /// 文件全名(原名称+后缀n：n>=1)
        /// </summary>
        public string FileFullFile { get; set; }
        /// <summary>
        /// 计算后文件的md5; ms5(file)
        /// </summary>		
        public string FileMd5 { get; set; }
        /// <summary>
        /// 百度MD5 编码后的字符串
        /// </summary>
        public string FileBfUrl { get; set; }
        /// <summary>
        /// 计算后的宝典图片名称
        //  11.3.1添加：宝典多账号，文件则以账户名称分目录存储。注:之前为空或没有此数据则给空指针
        /// </summary>
        public string FileBfName { get; set; }
    }
}
