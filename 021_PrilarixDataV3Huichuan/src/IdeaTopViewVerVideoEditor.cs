/*
 * Maps the pinned vertical-video idea template as a Table with twenty-four Column members. Most
 * follow the getter-over-readonly-field pattern with NoInlining, and they repeat the shared
 * editor, monitor, state and content columns, with CommonEditorTag placed before RepeatTag. In
 * their place this template adds SubTitle and VideoId and puts B1_img and Pic2Img where the
 * picture columns go. B1_img is the one column with a public setter over a non-readonly field, so
 * it is the only member whose Column can be replaced after construction.
 */
namespace Prilarix.Data.V3.Huichuan
{
    //置顶模板-垂直视频
    public class IdeaTopViewVerVideoEditor : Table
    {
        /// <summary>
        /// IdeaId is get-only; NoInlining keeps this getter a real call that the JIT won't inline.
        /// </summary>
        public Column IdeaId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.ideaId; } }
        readonly Column ideaId;

        public Column LocalStatus { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.localStatus; } }
        readonly Column localStatus;

        public Column EditorTag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.editorTag; } }
        readonly Column editorTag;

        /// <summary>
        /// Here CommonEditorTag comes before RepeatTag, unlike the two picture templates; the
        /// properties are independent, so the order changes nothing in how each is read.
        /// </summary>
        public Column CommonEditorTag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.commonEditorTag; } }
        readonly Column commonEditorTag;

        public Column RepeatTag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.repeatTag; } }
        readonly Column repeatTag;

        public Column Repeat { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.repeat; } }
        readonly Column repeat;

        /// <summary>
        /// Property and field keep the spelling ErroInfo; renaming the public member breaks every
        /// caller that names it.
        /// </summary>
        public Column ErroInfo { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.erroInfo; } }
        readonly Column erroInfo;

        public Column Style { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.style; } }
        readonly Column style;

        public Column ShowMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.showMode; } }
        readonly Column showMode;

        public Column ClickMonitorUrl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.clickMonitorUrl; } }
        readonly Column clickMonitorUrl;

        public Column ExposureMonitorUrl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.exposureMonitorUrl; } }
        readonly Column exposureMonitorUrl;

        public Column Pause { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.pause; } }
        readonly Column pause;

        public Column Wildcards { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.wildcards; } }
        readonly Column wildcards;

        public Column State { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.state; } }
        readonly Column state;

        public Column InvalidReasonList { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.invalidReasonList; } }
        readonly Column invalidReasonList;

        public Column Label { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.label; } }
        readonly Column label;

        public Column Industry { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.industry; } }
        readonly Column industry;

        public Column LogoId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.logoId; } }
        readonly Column logoId;

        public Column Title { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.title; } }
        readonly Column title;

        /// <summary>
        /// SubTitle is a column the picture templates don't have; it sits straight after Title.
        /// </summary>
        public Column SubTitle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.subTitle; } }
        readonly Column subTitle;

        /// <summary>
        /// VideoId is also specific to this template and names the video column.
        /// </summary>
        public Column VideoId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.videoId; } }
        readonly Column videoId;

        public Column Source { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.source; } }
        readonly Column source;

        /// <summary>
        /// B1_img has both a getter and a setter, each marked NoInlining, so any code holding the
        /// object can replace this Column at any time; a read returns whatever Column was set last.
        /// </summary>
        public Column B1_img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.b1Img; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.b1Img = value; } }
        /// <summary>
        /// Not readonly, unlike every other field in these classes, because the setter above
        /// assigns it.
        /// </summary>
        Column b1Img;

        /// <summary>
        /// Pic2Img goes back to the read-only pattern; besides B1_img it is the only image column
        /// in this class.
        /// </summary>
        public Column Pic2Img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.pic2Img; } }
        readonly Column pic2Img;
    }
}
