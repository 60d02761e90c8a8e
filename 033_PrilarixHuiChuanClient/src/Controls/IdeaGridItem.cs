/*
 * Holds one ad creative as a grid row: titles, source, description, up to three image strings with
 * names, a video, logo, industry codes, labels and group names. Each instance gets two identifiers
 * from MyGuid.NewGuid(), and GetKey reports the page one. Copy keeps that key, while CopyNew and
 * CopyNewWithId give the new row a different key and deep-copy IdeaContent. GetColumnValue serves
 * grid cells by column name. ConvertIdeaContent packs the content fields into a
 * ModuleIdeaContentValue, and GetIdeaKey joins them into one comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Threading;

using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using InvokeHelper = Prilarix.Control.InvokeHelper;

#nullable disable

namespace Prilarix.HuiChuan.Client.Controls
{
    [Serializable]
    public class IdeaGridItem : ExGridMemItem, INo
    {
        /// <summary>
        /// Fresh for every instance. Among the copy methods only CopyNewWithId carries it over;
        /// Copy and CopyNew leave the new row with its own value.
        /// </summary>
        private string _id = MyGuid.NewGuid();

        public string Guid { get { return _id; } }

        /// <summary>
        /// Row key returned by GetKey, fresh for every instance. Copy carries it over, so the copy
        /// reports the same key as its source; CopyNew and CopyNewWithId do not.
        /// </summary>
        private string _pgId = MyGuid.NewGuid();

        public string PgGuid { get { return _pgId; } }

        /// <summary>
        /// None of the copy methods set this, so a copy starts with 0.
        /// </summary>
        private int no;
        /// <summary>
        /// 创意序号
        /// </summary>
        public int No { get { return no; } set { no = value; } }

        private string img1;
        /// <summary>
        /// 图片1 base64字符串
        /// </summary>
        public string Image1 { get { return img1; } set { img1 = value; } }

        private string img2;
        /// <summary>
        /// 图片2 base64字符串
        /// </summary>
        public string Image2 { get { return img2; } set { img2 = value; } }

        private string img3;
        /// <summary>
        /// 图片3 base64字符串
        /// </summary>
        public string Image3 { get { return img3; } set { img3 = value; } }

        private string img1_name;
        /// <summary>
        /// 图片1名称
        /// </summary>
        public string Image1Name { get { return img1_name; } set { img1_name = value; } }

        private string img2_name;
        /// <summary>
        /// 图片2名称
        /// </summary>
        public string Image2Name { get { return img2_name; } set { img2_name = value; } }

        private string img3_name;
        /// <summary>
        /// 图片3名称
        /// </summary>
        public string Image3Name { get { return img3_name; } set { img3_name = value; } }

        private string video_name;
        /// <summary>
        /// 视频名称
        /// </summary>
        public string VideoName { get { return video_name; } set { video_name = value; } }

        private string title;
        /// <summary>
        /// 创意标题
        /// </summary>
        public string IdeaTitle { get { return title; } set { title = value; } }

        private string halfTitle;
        /// <summary>
        /// 创意标题, 卡片消息
        /// </summary>
        public string HalfTitle { get { return halfTitle; } set { halfTitle = value; } }

        private string source;
        /// <summary>
        /// 创意来源
        /// </summary>
        public string Source { get { return source; } set { source = value; } }

        private string description;
        /// <summary>
        /// 创意描述
        /// </summary>
        public string Description { get { return description; } set { description = value; } }

        /// <summary>
        /// Has no backing field and is recomputed from Style on each read. GetColumnValue and
        /// GetIdeaKey both use it.
        /// </summary>
        public string VStyle { get { return Style.ToDesc(); } }

        private EIdeaStyle cstyle;

        public EIdeaStyle Style { get { return cstyle; } set { cstyle = value; } }

        /// <summary>
        /// Recomputed from Style on each read, like VStyle.
        /// </summary>
        public bool isVisible { get { return Style.ToVisible(); } }

        private MyUriEx cvideo_path;

        public MyUriEx VideoUri { get { return cvideo_path; } set { cvideo_path = value; } }

        /// <summary>
        /// None of the copy methods or ConvertIdeaContent include this, so it is lost on any copy.
        /// </summary>
        private string cattrac;
        /// <summary>
        /// 附加创意, 和其他创意类型一起
        /// </summary>
        public string AttachCreative { get => cattrac; set => cattrac = value; }

        /// <summary>
        /// The copy methods and ConvertIdeaContent pass this array by reference, so a change to its
        /// elements shows in every copy.
        /// </summary>
        private int[] cindustry;
        /// <summary>
        /// 增加行业分类
        /// </summary>
        public int[] Industry { get => cindustry; set => cindustry = value; }

        private string cexpourl;
        /// <summary>
        /// 第三方曝光监测链接
        /// </summary>
        public string exposureMonitorUrl { get => cexpourl; set => cexpourl = value; }

        private string[] clabel;

        public string[] Label { get => clabel; set => clabel = value; }

        private string clogo_path;

        public string LogoPath { get => clogo_path; set => clogo_path = value; }

        private long clogo_id;

        public long LogoId { get => clogo_id; set => clogo_id = value; }

        private string ccom_source;

        public string CommonSource { get => ccom_source; set => ccom_source = value; }

        /// <summary>
        /// Copy leaves this at 0 on the new row; CopyNew and CopyNewWithId carry it over.
        /// </summary>
        private long cideaid;

        public long IdeaID { get => cideaid; set => cideaid = value; }

        private string cplan_name;

        public string PlanName { get => cplan_name; set => cplan_name = value; }

        private ModuleIdeaContentValue cidea_content;

        public ModuleIdeaContentValue IdeaContent { get => cidea_content; set => cidea_content = value; }

        /// <summary>
        /// The only collection the copy methods duplicate: they build a new list from its items,
        /// and null stays null.
        /// </summary>
        private List<string> cnames;

        public List<string> IdeaGroupNames { get => cnames; set => cnames = value; }

        /// <summary>
        /// Starts as an empty string, while the other string fields start as null.
        /// </summary>
        private string cgroup_name = "";

        public string GroupName { get => cgroup_name; set => cgroup_name = value; }

        // ClonesTo<T>() (FastAdd.ItemClicks's IdeaClick): the copy under the name and form it calls.
        public T ClonesTo<T>() where T : IdeaGridItem => (T)Copy();

        /// <summary>
        /// Shallow copy that keeps the row key: IdeaContent, VideoUri, Industry and Label are
        /// shared with the source. The copy gets a fresh Guid, and IdeaID, PlanName, No and
        /// AttachCreative stay at their defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdeaGridItem Copy()
        {
            return new IdeaGridItem()
            {
                _pgId = PgGuid,
                IdeaContent = IdeaContent,
                IdeaTitle = IdeaTitle,
                HalfTitle = HalfTitle,
                Source = Source,
                Description = Description,
                Image1 = Image1,
                Image1Name = Image1Name,

                Image2 = Image2,
                Image2Name = Image2Name,

                Image3 = Image3,
                Image3Name = Image3Name,

                Style = Style,
                VideoName = VideoName,
                VideoUri = VideoUri,
                Industry = Industry,
                Label = Label,
                LogoPath = LogoPath,
                LogoId = LogoId,
                CommonSource = CommonSource,
                exposureMonitorUrl = exposureMonitorUrl,
                IdeaGroupNames = IdeaGroupNames?.ToArray().ToList(),
                GroupName = GroupName
            };
        }

        /// <summary>
        /// Copy with both identifiers fresh, so GetKey differs from the source. IdeaContent must be
        /// non-null because its Copy is called on it. Unlike Copy, this carries IdeaID and PlanName
        /// over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdeaGridItem CopyNew()
        {
            return new IdeaGridItem()
            {
                IdeaContent = IdeaContent.Copy(),
                IdeaTitle = IdeaTitle,
                HalfTitle = HalfTitle,
                Source = Source,
                Description = Description,
                Image1 = Image1,
                Image1Name = Image1Name,
                Image2 = Image2,
                Image2Name = Image2Name,
                Image3 = Image3,
                Image3Name = Image3Name,

                Style = Style,
                VideoName = VideoName,
                VideoUri = VideoUri,
                Industry = Industry,
                CommonSource = CommonSource,
                Label = Label,
                LogoPath = LogoPath,
                LogoId = LogoId,
                exposureMonitorUrl = exposureMonitorUrl,
                IdeaID = IdeaID,
                PlanName = PlanName,
                IdeaGroupNames = IdeaGroupNames?.ToArray().ToList(),
                GroupName = GroupName
            };
        }

        /// <summary>
        /// Same as CopyNew except that Guid matches the source. The row key is still fresh, so the
        /// grid treats the copy as a separate row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdeaGridItem CopyNewWithId()
        {
            return new IdeaGridItem()
            {
                _id = Guid,
                IdeaContent = IdeaContent.Copy(),
                IdeaTitle = IdeaTitle,
                HalfTitle = HalfTitle,
                Source = Source,
                Description = Description,
                Image1 = Image1,
                Image1Name = Image1Name,
                Image2 = Image2,
                Image2Name = Image2Name,
                Image3 = Image3,
                Image3Name = Image3Name,

                Style = Style,
                VideoName = VideoName,
                VideoUri = VideoUri,
                Industry = Industry,
                CommonSource = CommonSource,
                Label = Label,
                LogoPath = LogoPath,
                LogoId = LogoId,
                exposureMonitorUrl = exposureMonitorUrl,
                IdeaID = IdeaID,
                PlanName = PlanName,
                IdeaGroupNames = IdeaGroupNames?.ToArray().ToList(),
                GroupName = GroupName
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDisabled()
        {
            // Queued on the dispatcher at ApplicationIdle priority, so RowIsDisabled becomes true
            // after pending higher-priority work, not when this method returns.
            InvokeHelper.BeginInvoke(() =>
            {
                RowIsDisabled = true;
            }, null, true, DispatcherPriority.ApplicationIdle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Uses PgGuid, not Guid, so rows made by Copy share the key of their source.
            return PgGuid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetColumnValue(string aColumnName)
        {
            // Null or blank names return null, while unknown names return an empty string.
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }
            switch (aColumnName)
            {
                // Labels come from nameof, so a column name must match the property name exactly,
                // case included. For example, "VStyle" returns the style description and
                // "Description" falls to the default.
                case nameof(Guid):
                    return Guid;
                case nameof(Image1):
                    return Image1;
                case nameof(Image2):
                    return Image2;
                case nameof(Image3):
                    return Image3;
                case nameof(IdeaTitle):
                    return IdeaTitle;
                case nameof(VStyle):
                    return VStyle;
                case nameof(VideoUri):
                    return VideoUri;
                // LogoId is returned as a boxed long, not as text.
                case nameof(LogoId):
                    return LogoId;
                case nameof(LogoPath):
                    return LogoPath;
                case nameof(CommonSource):
                    return CommonSource;
                default:
                    return string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ModuleIdeaContentValue ConvertIdeaContent()
        {
            // Every reference is shared, not copied. IdeaTitle goes into Title, and the logo,
            // common source, group and identifier fields are left out.
            return new ModuleIdeaContentValue()
            {
                Style = Style,
                Image1Name = Image1Name,
                Image1 = Image1,
                Image2Name = Image2Name,
                Image2 = Image2,
                Image3Name = Image3Name,
                Image3 = Image3,
                VideoUri = VideoUri,
                VideoName = VideoName,
                Title = IdeaTitle,
                HalfTitle = HalfTitle,
                Source = Source,
                Description = Description,
                Label = Label,
                Industry = Industry,
                exposureMonitorUrl = exposureMonitorUrl
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetIdeaKey()
        {
            // A null part concatenates as empty. For example, style description "X", title "T",
            // and no source, images or video give "X,T,,,,,". The video part is the Uri of
            // VideoUri converted to MyUri, and it is empty when that converted value is null.
            return VStyle + "," + IdeaTitle + "," + Source
                + "," + Image1 + "," + Image2 + "," + Image3
                + "," + ((MyUri)VideoUri)?.Uri;
        }
    }
}
