/*
 * Holds one conversion record as a flat, mutable set of public properties. These cover account and
 * record ids, statuses, app and package details, tracking and callback URLs, conversion code
 * snippets, timestamps and a list of ignored parameters. It has no validation or logic, so callers
 * must check the values themselves.
 */
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;
namespace QuaveNor.Model
{

    public class ToolsAdConvertCreateInfo
    {
        public long AccountId { get; set; }

        public long Id { get; set; }

        public string Name { get; set; }

        public EAdOptStatus OptStatus { get; set; }

        /// <summary>
        /// Unlike OptStatus, this status is a plain string, so no enum limits which values it can
        /// hold.
        /// </summary>
        public string Status { get; set; }

        public string ConvertDataType { get; set; }

        public EGroupAppDownloadType AppType { get; set; }

        public string PackageName { get; set; }

        public string DownloadUrl { get; set; }

        public EConvertSourceType ConvertSourceType { get; set; }

        public EConvertType ConvertType { get; set; }

        public string ActionTrackUrl { get; set; }

        public string DisplayTrackUrl { get; set; }

        public string VideoPlayEffectiveTrackUrl { get; set; }

        public string VideoPlayDoneTrackUrl { get; set; }

        public string VideoPlayTrackUrl { get; set; }

        public string ConvertActivateCallbackUrl { get; set; }

        public string AppId { get; set; }

        public string ExternalUrl { get; set; }

        public string ConvertTrackParams { get; set; }

        public string ConvertBaseCode { get; set; }

        public string ConvertJsCode { get; set; }

        public string ConvertHtmlCode { get; set; }

        public string ConvertXpathUrl { get; set; }

        public string ConvertXpathValue { get; set; }

        public string OpenUrl { get; set; }

        /// <summary>
        /// DateTime is a value type, so an unset CreateTime or ModifyTime reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreateTime { get; set; }

        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// The constructor does not create this list, so it stays null until assigned and must be
        /// checked before iterating.
        /// </summary>
        public List<string> IgnoreParams { get; set; }

        public ToolsAdConvertCreateInfo()
        {

        }
    }



}
