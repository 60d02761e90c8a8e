/*
 * Maps the small-picture idea template as a Table with twenty-one Column members, each kept in a
 * readonly field and read through a get-only property marked NoInlining. The columns cover local
 * edit bookkeeping (local status, editor tags, repeat marks, error text), display style and show
 * mode, click and exposure monitor URLs, pause, wildcards, state and invalid reasons, and the
 * creative content: label, industry, logo, title, source and one picture. Nothing here computes or
 * changes data.
 */
namespace Prilarix.Data.V3.Huichuan
{
    //小图模板
    public class IdeaSmallPicEditor : Table
    {
        /// <summary>
        /// Like every property in this class, IdeaId has only a getter, so outside code can read
        /// the Column but can't replace it; NoInlining keeps the getter a real call that the JIT
        /// won't fold into callers.
        /// </summary>
        public Column IdeaId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.ideaId; } }
        /// <summary>
        /// Readonly with no initializer, and the class declares no constructor, so this class
        /// itself never assigns the field.
        /// </summary>
        readonly Column ideaId;

        public Column LocalStatus { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.localStatus; } }
        readonly Column localStatus;

        public Column EditorTag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.editorTag; } }
        readonly Column editorTag;

        /// <summary>
        /// RepeatTag and Repeat are two distinct columns, each backed by its own field; dropping
        /// one leaves the other untouched.
        /// </summary>
        public Column RepeatTag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.repeatTag; } }
        readonly Column repeatTag;

        public Column Repeat { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.repeat; } }
        readonly Column repeat;

        /// <summary>
        /// CommonEditorTag is separate from EditorTag above; each property returns its own field.
        /// </summary>
        public Column CommonEditorTag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.commonEditorTag; } }
        readonly Column commonEditorTag;

        /// <summary>
        /// Both the property and its field are spelled ErroInfo; any code that names this public
        /// member has to use that exact spelling, and renaming it breaks those callers.
        /// </summary>
        public Column ErroInfo { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.erroInfo; } }
        readonly Column erroInfo;

        public Column Style { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.style; } }
        readonly Column style;

        public Column ShowMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.showMode; } }
        readonly Column showMode;

        /// <summary>
        /// The click and exposure monitor URL columns are a pair that follow the same
        /// getter-plus-readonly-field pattern.
        /// </summary>
        public Column ClickMonitorUrl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.clickMonitorUrl; } }
        readonly Column clickMonitorUrl;

        public Column ExposureMonitorUrl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.exposureMonitorUrl; } }
        readonly Column exposureMonitorUrl;

        public Column Pause { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.pause; } }
        readonly Column pause;

        public Column Wildcards { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.wildcards; } }
        readonly Column wildcards;

        /// <summary>
        /// State is its own column, apart from LocalStatus and Pause, so a row can carry all three
        /// values at once.
        /// </summary>
        public Column State { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.state; } }
        readonly Column state;

        /// <summary>
        /// InvalidReasonList is one Column, even though its name speaks of a list.
        /// </summary>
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

        public Column Source { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.source; } }
        readonly Column source;

        /// <summary>
        /// Pic1Img is the only picture column in this class; the three-picture class repeats these
        /// same twenty-one columns in the same order and adds Pic2Img and Pic3Img.
        /// </summary>
        public Column Pic1Img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.pic1Img; } }
        readonly Column pic1Img;

    }
}
