using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 图片的信息类
    /// </summary>
    public class ImagesType
    {
        /// <summary>
        /// 图片ID
        /// BODY参数
        /// </summary>
        public string image_id { get; set; }

        /// <summary>
        /// 图片宽度（仅图片返回）
        /// BODY参数
        /// </summary>
        public long? width { get; set; }

        /// <summary>
        /// 图片高度（仅图片返回）
        /// BODY参数
        /// </summary>
        public long? height { get; set; }

        /// <summary>
        /// 图片大小，单位“字节”
        /// BODY参数
        /// </summary>
        public long? file_size { get; set; }

        /// <summary>
        /// 图片格式，如GIF、JPEG、PNG等
        /// BODY参数
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 图片签名
        /// BODY参数
        /// </summary>
        public string signature { get; set; }

        /// <summary>
        /// 图片描述
        /// BODY参数
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// 来源图片的签名
        /// BODY参数
        /// </summary>
        public string source_signature { get; set; }

        /// <summary>
        /// 预览地址
        /// BODY参数
        /// </summary>
        public string preview_url { get; set; }

        /// <summary>
        /// 图片来源类型，USER_UPLOAD:用户上传，SYSTEM_GENERATED: 系统截图
        /// BODY参数
        /// </summary>
        public string source_type { get; set; }

        /// <summary>
        /// 素材创建时间，Unix 时间戳格式
        /// BODY参数
        /// </summary>
        public long? created_time { get; set; }

        /// <summary>
        /// 素材修改时间，Unix 时间戳格式
        /// BODY参数
        /// </summary>
        public long? last_modified_time { get; set; }

        /// <summary>
        /// 商品目录ID
        /// BODY参数
        /// </summary>
        public long? product_catalog_id { get; set; }

        /// <summary>
        /// 商品目录商品ID。
        /// BODY参数
        /// </summary>
        public string product_outer_id { get; set; }

        /// <summary>
        /// 该图片上传时，来源图片的标识
        /// BODY参数
        /// </summary>
        public string source_reference_id { get; set; }

    }


    /// <summary>
    /// 新增图片
    /// 请求数据的结构
    /// 请求URL： https://api.e.qq.com/v1.2/dmp_images/add?access_token=XXX&timestamp=XXX&nonce=XXX 
    /// </summary>
    public class addImagesRequest
    {
        /// <summary>
        /// 广告主账户ID
        /// BODY参数
        /// </summary>
        public long account_id { get; set; }

        /// <summary>
        /// 素材类型，FILE_UPLOAD:文件上传（用到file或bytes参数）
        /// BODY参数
        /// </summary>
        public string upload_type { get; set; }

        /// <summary>
        /// 图片签名
        /// BODY参数
        /// </summary>
        public string signature { get; set; }

        /// <summary>
        /// 图片数据的file 路径
        /// BODY参数
        /// </summary>
        public string file { get; set; }

        /// <summary>
        /// 图片数据，使用base64编码，图片数据最大限制为16M
        /// BODY参数
        /// </summary>
        public string bytes { get; set; }

        /// <summary>
        /// 图片描述
        /// BODY参数
        /// </summary>
        public string description { get; set; }

    }

    /// <summary>
    /// 新增图片 
    /// Response结构体
    /// </summary>
    public class addImagesResponse
    {
        /// <summary>
        /// 图片ID
        /// </summary>
        public string image_id { get; set; }

        /// <summary>
        /// 图片宽度（仅图片返回）
        /// </summary>
        public long width { get; set; }

        /// <summary>
        /// 图片高度（仅图片返回）
        /// </summary>
        public long height { get; set; }

        /// <summary>
        /// 图片大小，单位“字节”
        /// </summary>
        public long file_size { get; set; }

        /// <summary>
        /// 图片格式，如GIF、JPEG、PNG等
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 图片签名
        /// </summary>
        public string signature { get; set; }

        /// <summary>
        /// 预览链接
        /// </summary>
        public string preview_url { get; set; }

        /// <summary>
        /// 图片描述
        /// </summary>
        public string description { get; set; }

    }

    /// <summary>
    /// 修改图片 
    /// 请求数据的结构
    /// 请求URL： https://api.e.qq.com/v1.2/dmp_images/update?access_token=XXX&timestamp=XXX&nonce=XXX
    /// </summary>
    public class updateImagesRequest
    {
        /// <summary>
        /// 广告主账户ID
        /// BODY参数
        /// </summary>
        public long account_id { get; set; }

        /// <summary>
        /// 图片ID
        /// BODY参数
        /// </summary>
        public string image_id { get; set; }

        /// <summary>
        /// 图像描述
        /// BODY参数
        /// </summary>
        public string description { get; set; }
    }

    /// <summary>
    /// 修改图片 
    /// Response结构体
    /// </summary>
    public class updateImagesResponse
    {
        /// <summary>
        /// 图片ID
        /// </summary>
        public string image_id { get; set; }

    }

}
