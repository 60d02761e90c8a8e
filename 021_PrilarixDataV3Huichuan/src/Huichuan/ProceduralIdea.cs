/*
 * Describes procedural-idea records as a Table subclass whose only members are Column objects, one
 * per field, each carrying a descriptive Comment string. Every column follows the same pattern: a
 * private readonly field built by its initializer, plus a getter-only property that returns it. As
 * a result, each ProceduralIdea instance owns its own Column objects, and a property hands back
 * the same object on every read. Nothing here orders, types or validates values; the Comment text
 * is the only per-column setting made in this class.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan.Huichuan {
    /// <summary>
    /// There is no constructor or method, so creating an instance just runs the field initializers
    /// in declaration order.
    /// </summary>
    public class ProceduralIdea: Table {
        public Column PlanId => _PlanId;
        private readonly Column _PlanId = new Column { Comment = "方案ID {planId}" };

        public Column ClickMonitorUrl => _ClickMonitorUrl;
        private readonly Column _ClickMonitorUrl = new Column { Comment = "点击监控链接" };

        public Column ExposureMonitorUrl => _ExposureMonitorUrl;
        private readonly Column _ExposureMonitorUrl = new Column { Comment = "展现监控地址 {exposureMonitorUrl}" };

        public Column Label => _Label;
        private readonly Column _Label = new Column { Comment = "段落词 {label}" };

        public Column Industry => _Industry;
        private readonly Column _Industry = new Column { Comment = "行业 {industry}" };

        public Column LogoId => _LogoId;
        private readonly Column _LogoId = new Column { Comment = "LOGO尺寸ID {logoId}" };

        public Column CommonSource => _CommonSource;
        private readonly Column _CommonSource = new Column { Comment = "通用来源 {commonSource}" };

        public Column Pics => _Pics;
        /// <summary>
        /// Pics, ThreePics, Videos and Titles each sit beside a separate count column, and nothing
        /// in this class links a count to its list.
        /// </summary>
        private readonly Column _Pics = new Column { Comment = "Pics {pics}" };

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

        public Column ShowMode => _ShowMode;
        /// <summary>
        /// The Comment lists the codes 0 and 3, but the Column itself holds no check on them.
        /// </summary>
        private readonly Column _ShowMode = new Column { Comment = "关键词使用模式（不能与行业模式混用） 0：商品词 3:行业词" };

        public Column State => _State;
        /// <summary>
        /// Only codes 1 and 4 are named in the Comment; other values are not rejected here.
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
