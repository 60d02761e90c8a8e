/*
 * Mirrors the ProceduralIdea column set as a separate Table subclass for edited records. It uses
 * the same field-plus-property pattern and, for most columns, the same Comment strings. It adds
 * two columns, LocalStatus and EditorTag, placed after Pause. The Label comment text also differs
 * from the one in ProceduralIdea. The two classes share nothing beyond Table, so a column added or
 * renamed in one is not reflected in the other and must be changed in both by hand.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan.Huichuan {
    /// <summary>
    /// Each instance creates its own Column objects in field declaration order, so two
    /// ProceduralIdeaEditor instances never share a Column.
    /// </summary>
    public class ProceduralIdeaEditor: Table {
        public Column PlanId => _PlanId;
        private readonly Column _PlanId = new Column { Comment = "方案ID {planId}" };

        public Column ClickMonitorUrl => _ClickMonitorUrl;
        private readonly Column _ClickMonitorUrl = new Column { Comment = "点击监控链接" };

        public Column ExposureMonitorUrl => _ExposureMonitorUrl;
        private readonly Column _ExposureMonitorUrl = new Column { Comment = "展现监控地址 {exposureMonitorUrl}" };

        public Column Label => _Label;
        /// <summary>
        /// The Comment here differs from the one on ProceduralIdea.Label, even though the property
        /// name is the same.
        /// </summary>
        private readonly Column _Label = new Column { Comment = "短语 {label}" };

        public Column Industry => _Industry;
        private readonly Column _Industry = new Column { Comment = "行业 {industry}" };

        public Column LogoId => _LogoId;
        private readonly Column _LogoId = new Column { Comment = "LOGO尺寸ID {logoId}" };

        public Column CommonSource => _CommonSource;
        private readonly Column _CommonSource = new Column { Comment = "通用来源 {commonSource}" };

        public Column Pics => _Pics;
        private readonly Column _Pics = new Column { Comment = "Pics {pics}" };

        /// <summary>
        /// As in ProceduralIdea, each count column is independent of the list column above it.
        /// </summary>
        public Column PicsCount => _PicsCount;
        private readonly Column _PicsCount = new Column { Comment = "Pics数量" };

        public Column ThreePics => _ThreePics;
        private readonly Column _ThreePics = new Column { Comment = "三图Pics {threePics}" };

        public Column ThreePicsCount => _ThreePicsCount;
        private readonly Column _ThreePicsCount = new Column { Comment = "三图Pics数量" };

        public Column Videos => _Videos;
        private readonly Column _Videos = new Column { Comment = "Videos {videos}" };

        public Column VideosCount => _VideosCount;
        private readonly Column _VideosCount = new Column { Comment = "Videos数量" };

        public Column Titles => _Titles;
        private readonly Column _Titles = new Column { Comment = "标题组ID {titles}" };

        public Column TitlesCount => _TitlesCount;
        private readonly Column _TitlesCount = new Column { Comment = "标题数量" };

        public Column Pause => _Pause;
        private readonly Column _Pause = new Column { Comment = "是否暂停 {pause}" };

        /// <summary>
        /// LocalStatus has no counterpart in ProceduralIdea, and its Comment carries no braced
        /// name, like the count columns.
        /// </summary>
        public Column LocalStatus => _LocalStatus;
        private readonly Column _LocalStatus = new Column { Comment = "状态" };

        public Column EditorTag => _EditorTag;
        /// <summary>
        /// EditorTag likewise exists only in this class; its Comment has no braced name either.
        /// </summary>
        private readonly Column _EditorTag = new Column { Comment = "编辑追踪标记" };

        public Column ShowMode => _ShowMode;
        private readonly Column _ShowMode = new Column { Comment = "关键词使用模式（不能与行业模式混用） 0：商品词 3:行业词" };

        public Column State => _State;
        /// <summary>
        /// The listed codes 1 and 4 match ProceduralIdea.State; no other value is excluded by this
        /// class.
        /// </summary>
        private readonly Column _State = new Column { Comment = "计划状态 {planState} 1:有效 4:暂停" };

        public Column TitleContent => _TitleContent;
        private readonly Column _TitleContent =new Column { Comment= "标题 { title}" };

        public Column PicContent => _PicContent;
        private readonly Column _PicContent = new Column { Comment = "图片 {image}" };

        public Column ThreePicContent => _ThreePicContent;
        private readonly Column _ThreePicContent = new Column { Comment = "三图片 {list<image>}" };

        public Column VideoContent => _VideoContent;
        private readonly Column _VideoContent = new Column { Comment = "视频 {videoSpec}" };
    }
}
