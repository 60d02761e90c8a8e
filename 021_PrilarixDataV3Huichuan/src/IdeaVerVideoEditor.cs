/*
 * Describes the video-editor form of an idea as a Table subclass that holds its columns as private
 * readonly Column fields, each returned by a getter marked NoInlining. It carries the same editor
 * and status columns as IdeaVerPicEditor (LocalStatus, EditorTag, CommonEditorTag, RepeatTag,
 * Repeat, ErroInfo). It adds SubTitle, VideoId and a second image column. The getters only return
 * stored references, so reading a property never builds or changes a Column.
 */
#pragma warning disable IDE1006 // 命名样式
using System.Runtime.CompilerServices;
using System.Data.Common;
using System.Runtime;
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// The same Table-derived pattern as the other idea tables. Nothing else is declared, so the
    /// class behaves exactly like Table apart from these column accessors.
    /// </summary>
    public class IdeaVerVideoEditor : Table
    {
        private readonly Column ideaId;
        public Column IdeaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.ideaId; }
        }


        private readonly Column localStatus;
        public Column LocalStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.localStatus; }
        }


        private readonly Column editorTag;
        public Column EditorTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.editorTag; }
        }


        /// <summary>
        /// CommonEditorTag is declared before RepeatTag and Repeat here but after them in
        /// IdeaVerPicEditor. The properties are reached by name, so that order has no effect on
        /// callers of the getters.
        /// </summary>
        private readonly Column commonEditorTag;
        public Column CommonEditorTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.commonEditorTag; }
        }


        private readonly Column repeatTag;
        public Column RepeatTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.repeatTag; }
        }


        private readonly Column repeat;
        public Column Repeat
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.repeat; }
        }


        /// <summary>
        /// Keeps the ErroInfo spelling shared with IdeaVerPicEditor, so code written against either
        /// editor table uses the same property name.
        /// </summary>
        private readonly Column erroInfo;
        public Column ErroInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.erroInfo; }
        }


        private readonly Column style;
        public Column Style
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.style; }
        }


        private readonly Column showMode;
        public Column ShowMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.showMode; }
        }


        private readonly Column clickMonitorUrl;
        public Column ClickMonitorUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.clickMonitorUrl; }
        }


        private readonly Column exposureMonitorUrl;
        public Column ExposureMonitorUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.exposureMonitorUrl; }
        }


        private readonly Column pause;
        public Column Pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.pause; }
        }


        private readonly Column wildcards;
        public Column Wildcards
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.wildcards; }
        }


        private readonly Column state;
        public Column State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.state; }
        }


        private readonly Column invalidReasonList;
        public Column InvalidReasonList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.invalidReasonList; }
        }


        private readonly Column label;
        public Column Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.label; }
        }


        private readonly Column industry;
        public Column Industry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.industry; }
        }


        private readonly Column logoId;
        public Column LogoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.logoId; }
        }


        /// <summary>
        /// Title, SubTitle and VideoId together occur only on this table; Idea has SubTitle and
        /// VideoId but no Title, and IdeaVerPicEditor has Title alone.
        /// </summary>
        private readonly Column title;
        public Column Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.title; }
        }


        private readonly Column subTitle;
        public Column SubTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.subTitle; }
        }


        /// <summary>
        /// VideoId appears on this table and on Idea, and not on the picture-editor table.
        /// </summary>
        private readonly Column videoId;
        public Column VideoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.videoId; }
        }


        private readonly Column source;
        public Column Source
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.source; }
        }


        /// <summary>
        /// Pic1Img and Pic2Img give this table two image columns, between IdeaVerPicEditor's one
        /// and Idea's three.
        /// </summary>
        private readonly Column pic1Img;
        public Column Pic1Img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.pic1Img; }
        }


        private readonly Column pic2Img;
        public Column Pic2Img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.pic2Img; }
        }


    }
}
#pragma warning restore IDE1006 // 命名样式
