/*
 * Holds video material records and passes batches of them to handler delegates that other code
 * assigns. Each List overload checks its input, then forwards the whole array to its matching
 * static delegate and returns that delegate's count.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.v3;
using log4net;
using Newtonsoft.Json;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 表示视频素材信息
    /// </summary>
    public class VideoMaterial
    {

        /// <summary>
        /// 压缩后的视频地址
        /// </summary>
        public string SUrl { get; set; }
        /// <summary>
        /// 原始视频地址
        /// </summary>
        public string TUrl { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 平台类型
        /// </summary>
        public int Plat { get; set; }
    }

    /// <summary>
    /// xiaolu视频文件
    /// </summary>
    public class UploadVideo
    {
        /// <summary>
        /// Stays null until other code assigns a handler; while null, List returns 0 for every
        /// batch.
        /// </summary>
        public static Func<UploadVideoMaterial[], int> UploadVideoEvent;
        public static Func<VideoMaterial[], int> VideoEvent;
        #region 公共接口函数

        
        /// <summary>
        /// 批量上传视频
        /// </summary>
        /// <param name="datas">上传信息列表</param>
        /// <returns>成功上传数量</returns>
        public static int List(params UploadVideoMaterial[] datas)
        {
            // A null or empty batch returns 0 without calling the handler.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            // If no handler is set, the null-conditional call yields null, and ?? turns that into
            // 0.
            return UploadVideoEvent?.Invoke(datas) ?? 0;
        }

        /// <summary>
        /// Same pattern as the overload above, but routes VideoMaterial batches to VideoEvent.
        /// </summary>
        public static int List(params VideoMaterial[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            return VideoEvent?.Invoke(datas) ?? 0;
        }
        #endregion
    }
}
