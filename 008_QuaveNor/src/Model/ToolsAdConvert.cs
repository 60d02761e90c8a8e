/*
 * Holds the settings of one conversion record, plus optional paging values, and turns them into a
 * ToolsAdConvertCreateInfo through ToInfo. Every property is a plain settable value, and the class
 * does no validation, so callers fill what they need and read back what they set. ToInfo is the
 * only logic: it copies a fixed subset of the properties across and leaves the ID lists, the
 * paging values and a few app fields behind.
 */
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// Reference-type properties such as the lists and strings stay null until a caller sets them,
    /// because nothing in this class creates them.
    /// </summary>
    public class ToolsAdConvert
    {
        /// <summary>
        /// 转化ID
        /// </summary>
        public long ConvertId { get; set; }

        /// <summary>
        /// ToInfo never reads this list, so values set here never reach the created info object.
        /// </summary>
        public List<long> TargetAdvertiserIds { get; set; }

        /// <summary>
        /// 转化ID数组
        /// </summary>
        public List<long> ConvertIds { get; set; }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 转化名称
        /// </summary>
        public string Name { get; set; }

        public EConvertSourceType ConvertSourceType { get; set; }

        /// <summary>
        /// 转化类型
        /// </summary>
        public EConvertType ConvertType { get; set; }

        public string ActionTrackUrl { get; set; }

        public string DisplayTrackUrl { get; set; }


        public string VideoPlayEffectiveTrackUrl { get; set; }


        public string VideoPlayDoneTrackUrl { get; set; }
        public string VideoPlayTrackUrl { get; set; }

        /// <summary>
        /// ToInfo does not copy this value either.
        /// </summary>
        public string DeepExternalAction { get; set; }

        /// <summary>
        /// 下载链接
        /// </summary>
        public string DownloadUrl { get; set; }

        public string PackageName { get; set; }

        /// <summary>
        /// 转化目标类型
        /// </summary>
        public string ConvertDataType { get; set; }

        /// <summary>
        /// ToInfo drops AppName, although it copies AppType and AppId.
        /// </summary>
        public string AppName { get; set; }

        public EGroupAppDownloadType AppType { get; set; }

        /// <summary>
        /// Xpath表达式
        /// </summary>
        public string ConvertXpathValue { get; set; }

        public string ConvertXpathUrl { get; set; }

        /// <summary>
        /// Xpath称命中参数时，发回转化的URL是否带上投放URl中的监测参数
        /// </summary>
        public List<string> XpathIgnoreParams { get; set; }

        /// <summary>
        /// 外部网址
        /// </summary>
        public string ExternalUrl { get; set; }

        /// <summary>
        /// APP ID
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// 落地页
        /// </summary>
        public string OpenUrl { get; set; }

        public EAdOptStatus OptStatus { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// ToInfo passes on only this list, not XpathIgnoreParams.
        /// </summary>
        public List<string> IgnoreParams { get; set; }

        public string ConvertActivateCallbackUrl { get; set; }

        public string ConvertTrackParams { get; set; }

        public string ConvertBaseCode { get; set; }

        public string ConvertJsCode { get; set; }

        public string ConvertHtmlCode { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// 每页大小
        /// </summary>
        public int? PageSize { get; set; }


        /// <summary>
        /// Each call builds a new info object by assigning properties one by one, and ConvertId
        /// becomes Id. ToInfo does not set ConvertIds, TargetAdvertiserIds, DeepExternalAction,
        /// AppName, XpathIgnoreParams, Page or PageSize on the result. Calling it twice gives two
        /// separate info objects with the same values.
        /// </summary>
        public ToolsAdConvertCreateInfo ToInfo()
        {
            // This object initializer runs the target's parameterless constructor first, then
            // assigns each listed property in the order written.
            return new ToolsAdConvertCreateInfo
            {
                AccountId = AccountId,
                Id = ConvertId,
                Name = Name,
                OptStatus = OptStatus,
                Status = Status,
                ConvertDataType = ConvertDataType,
                AppType = AppType,
                PackageName = PackageName,
                DownloadUrl = DownloadUrl,
                ConvertSourceType = ConvertSourceType,
                ConvertType = ConvertType,
                ActionTrackUrl = ActionTrackUrl,
                DisplayTrackUrl = DisplayTrackUrl,
                VideoPlayEffectiveTrackUrl = VideoPlayEffectiveTrackUrl,
                VideoPlayDoneTrackUrl = VideoPlayDoneTrackUrl,
                VideoPlayTrackUrl = VideoPlayTrackUrl,
                ConvertActivateCallbackUrl = ConvertActivateCallbackUrl,
                AppId = AppId,
                ExternalUrl = ExternalUrl,
                ConvertTrackParams = ConvertTrackParams,
                ConvertBaseCode = ConvertBaseCode,
                ConvertJsCode = ConvertJsCode,
                ConvertHtmlCode = ConvertHtmlCode,
                ConvertXpathUrl = ConvertXpathUrl,
                ConvertXpathValue = ConvertXpathValue,
                OpenUrl = OpenUrl,
                CreateTime = CreateTime,
                ModifyTime = ModifyTime,
                IgnoreParams = IgnoreParams
            };
        }
    }
}
