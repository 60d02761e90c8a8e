/*
 * Maps the three-picture idea template as a Table with twenty-three Column members, each held in a
 * readonly field and exposed through a get-only property marked NoInlining. Its first twenty-one
 * columns match the small-picture template member for member and in the same order: local edit
 * status, editor and repeat tags, error text, style, show mode, monitor URLs, pause, wildcards,
 * state, invalid reasons, label, industry, logo, title and source. Three picture columns, Pic1Img
 * to Pic3Img, close the list. The class holds no logic and no mutable state.
 */
namespace Prilarix.Data.V3.Huichuan
{
    //三图模板
    public class IdeaThreePicEditor : Table
    {
        /// <summary>
        /// IdeaId is read-only from outside; NoInlining makes the getter stay a separate method
        /// call rather than being inlined by the JIT.
        /// </summary>
        public Column IdeaId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.ideaId; } }
        /// <summary>
        /// Readonly and never assigned in this class, which has no constructor of its own, so any
        /// value it holds is fixed before callers see the object.
        /// </summary>
        readonly Column ideaId;

        public Column LocalStatus { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.localStatus; } }
        readonly Column localStatus;

        public Column EditorTag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.editorTag; } }
        readonly Column editorTag;

        public Column RepeatTag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.repeatTag; } }
        readonly Column repeatTag;

        public Column Repeat { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.repeat; } }
        readonly Column repeat;

        /// <summary>
        /// CommonEditorTag stands beside EditorTag as a distinct column; both must stay if the two
        /// kinds of tag are to be told apart.
        /// </summary>
        public Column CommonEditorTag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.commonEditorTag; } }
        readonly Column commonEditorTag;

        /// <summary>
        /// ErroInfo is spelled the same way in both the property and the field; keep the spelling,
        /// because callers refer to this public name.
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

        /// <summary>
        /// InvalidReasonList is a single Column like the rest; this class adds no parsing or
        /// splitting of its contents.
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
        /// Pic1Img, Pic2Img and Pic3Img hold the three picture columns, in that order; the first
        /// twenty-one columns above match the small-picture class exactly.
        /// </summary>
        public Column Pic1Img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.pic1Img; } }
        readonly Column pic1Img;

        /// <summary>
        /// Pic2Img follows the same pattern as Pic1Img: a getter over a readonly field.
        /// </summary>
        public Column Pic2Img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.pic2Img; } }
        readonly Column pic2Img;

        /// <summary>
        /// Pic3Img closes the list, giving three picture columns against one in the small-picture
        /// class.
        /// </summary>
        public Column Pic3Img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.pic3Img; } }
        readonly Column pic3Img;

    }
}
