using Prilarix.Common;
using log4net;
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {


        #region 批量素材上传
        /// <summary>
        /// 批量素材上传
        /// </summary>
        public partial class AsyncTaskGetReq
        {
            /// <summary>
            /// 获取任务列表, 每页数量, 范围1-100
            /// </summary>
            public int? page_size { get { return pageSize; } set { pageSize = value; } }
        }

        /// <summary>
        /// 批量素材上传
        /// </summary>
        public class AsyncTaskGetFilter
        {
            /// <summary>
            /// 任务列表过滤-任务id
            /// </summary>
            public List<long> task_ids { get; set; }
            /// <summary>
            /// 任务列表过滤-任务名称
            /// </summary>
            public string task_name { get; set; }
            /// <summary>
            /// 任务列表过滤-任务创建时间
            /// </summary>
            public string create_time { get; set; }
        }

        /// <summary>
        /// 批量素材上传
        /// </summary>
        public class AsyncTaskGetRsp
        {
            /// <summary>
            /// 任务列表
            /// </summary>
            public List<AsyncTaskGetRspItem> list { get; set; }

        }
        /// <summary>
        /// 任务列表
        /// </summary>
        public class AsyncTaskGetRspItem
        {
            /// <summary>
            /// 任务ID
            /// </summary>
            public long task_id { get; set; }

            /// <summary>
            /// 任务名称
            /// </summary>
            public string task_name { get; set; }

            /// <summary>
            /// 任务创建时间, %Y-%m-%d %H:%M:%S, 例: 2018-09-01 09:30:02
            /// </summary>
            public string create_time { get; set; }
            /// <summary>
            /// 任务状态: success-任务运行成功; failed-任务运行失败; irrelevant-上传文件格式不合法; to_be_executed-任务等待执行; running-任务运行中
            /// </summary>
            public string task_status { get; set; }

            /// <summary>
            /// 任务运行失败的原因
            /// </summary>
            public string err_msg { get; set; }

            /// <summary>
            /// 任务结果包的大小, 以字节为单位
            /// </summary>
            public int file_size { get; set; }
        }
        #endregion

        #region 任务文件下载
        /// <summary>
        /// 任务文件下载
        /// </summary>
        public class AsyncTaskDownloadReq
        {

            /// <summary>
            /// 广告主id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 素材文件下载-任务ID
            /// </summary>
            public long task_id { get; set; }

            /// <summary>
            /// 数据下载起始位置
            /// </summary>
            public long? range_from { get; set; }
            /// <summary>
            /// 数据下载终止位置
            /// </summary>
            public long? range_to { get; set; }
        }


        #endregion

        #region 图片上传
        /// <summary>
        /// 图片上传
        /// </summary>
        public class FileImageAdvertiserReq
        {

            /// <summary>
            /// 广告主id
            /// </summary>
            public long advertiser_id { get; set; }


            /// <summary>
            /// 上传方式: DIRECT-直接上传; URL-第三方链接上传; LOCAL-本地文件路径, modal模式下LOCAL的方式无法上传, 默认值DIRECT
            /// </summary>
            public string upload_type { get; set; }


            /// <summary>
            /// 图片md5值
            /// </summary>
            public string image_signature { get; set; }

            /// <summary>
            /// 上传的图片文件
            /// </summary>
            public string image_file { get; set; }

            /// <summary>
            /// 第三方图片地址, image_file和image_url只能选其中之一
            /// </summary>
            public string image_url { get; set; }

            /// <summary>
            /// 本地文件路径, 该路径是图片文件在客户端的位置
            /// </summary>
            public string upload_to { get; set; }
        }

        /// <summary>
        /// 图片上传-返回结果
        /// </summary>
        public class ImageInfo
        {
            public string id { get; set; }
            /// <summary>
            /// Nullable, so an absent size stays null rather than 0; VideoInfo.size is not nullable
            /// and would read 0 in the same case.
            /// </summary>
            public long? size { get; set; }
            /// <summary>
            /// Width and height are doubles, so whole-pixel values come through as, for example,
            /// 1280.0.
            /// </summary>
            public double? width { get; set; }
            public double? height { get; set; }
            public string url { get; set; }
            public string format { get; set; }
            /// <summary>
            /// Under the same name as image_signature in the upload request, which is documented
            /// there as the image md5 value.
            /// </summary>
            public string signature { get; set; }
            /// <summary>
            /// Unlike the other fields here, this is parsed as a DateTime rather than kept as text,
            /// so a missing value stays null; a value that cannot be read as a date is not held as
            /// a string.
            /// </summary>
            public DateTime? create_time { get; set; }
            public string filename { get; set; }
            /// <summary>
            /// Not nullable, unlike the other numeric fields, so it reads 0 whenever the response
            /// carries no material id.
            /// </summary>
            public long material_id { get; set; }
        }


        /// <summary>
        /// 广告主图片上传(废弃，请使用最新的，目前还保留)
        /// </summary>
        public class FileImageAdReq
        {

            /// <summary>
            /// 代理商id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 上传方式: DIRECT-直接上传; URL-第三方链接上传; LOCAL-本地文件路径, modal模式下LOCAL的方式无法上传, 默认值DIRECT
            /// </summary>
            public string upload_type { get; set; }
            /// <summary>
            /// 图片md5值
            /// </summary>
            public string image_signature { get; set; }
            /// <summary>
            /// 上传的图片文件
            /// </summary>
            public string image_file { get; set; }
            /// <summary>
            /// 第三方图片地址, image_file和image_url只能选其中之一
            /// </summary>
            public string image_url { get; set; }
            /// <summary>
            /// File name sent with the deprecated advertiser image upload; FileImageAdvertiserReq
            /// has no such field.
            /// </summary>
            public string filename { get; set; }
        }

        #endregion

        #region 视频上传



        /// <summary>
        /// 广告主视频上传
        /// </summary>
        public class FileVideoAdReq
        {
            /// <summary>
            /// 广告主id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 视频md5值
            /// </summary>
            public string video_signature { get; set; }
            /// <summary>
            /// 上传的视频文件
            /// </summary>
            public string video_file { get; set; }
            /// <summary>
            /// File name sent with the video upload, alongside video_file and video_signature.
            /// </summary>
            public string filename { get; set; }
        }
        public partial class VideoInfo
        {
            /// <summary>
            /// Private fields are not public properties, so a serializer that maps only public
            /// properties will not fill or write them.
            /// </summary>
            private double? height9;
            private string url4;
            /// <summary>
            /// Not nullable, so it holds 0 until it is assigned.
            /// </summary>
            private double duration3;
            private string format3;
            private string signature3;
            private string filename4;
            /// <summary>
            /// Nullable, so an unset bit rate stays null instead of 0.
            /// </summary>
            private int? bitRateValue;
            private string formatValue;
            /// <summary>
            /// Not nullable, so it holds 0 until it is assigned; the public size property is a
            /// separate auto-property.
            /// </summary>
            private long fileSize;
            private string sourceValue;
            /// <summary>
            /// Creation time is held as text in this class, whereas ImageInfo.create_time is a
            /// DateTime?.
            /// </summary>
            private string createTimeValue;
            /// <summary>
            /// A second string holding a creation time, distinct from createTimeValue; keep the two
            /// apart when changing either.
            /// </summary>
            private string createTime;

            /// <summary>
            /// 视频ID
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// 视频大小
            /// </summary>
            public long size { get; set; }
            /// <summary>
            /// 视频宽度
            /// </summary>
            public double? width { get; set; }
        }



        #endregion

    }
}
