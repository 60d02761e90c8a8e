/*
 * Describes the picture-editor form of an idea as a Table subclass in which each column is a
 * private readonly Column exposed through a getter that is never inlined. It repeats many of
 * Idea's columns (Style, ShowMode, both monitor URL columns, Pause, Wildcards, State,
 * InvalidReasonList, Label, Industry, LogoId, Source, Pic1Img). It adds LocalStatus, the editor
 * and repeat tag columns, Repeat, ErroInfo and a Title column that Idea lacks. No rows are read or
 * written here.
 */
#pragma warning disable IDE1006 // 命名样式
using System.Runtime.CompilerServices;
using System.Data.Common;
using System.Runtime;
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Like Idea, this class only declares columns. Keeping the shared column names identical
    /// across the idea tables lets a caller read the same-named property from either one.
    /// </summary>
    public class IdeaVerPicEditor : Table
    {
        private readonly Column ideaId;
        public Column IdeaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.ideaId; }
        }


        /// <summary>
        /// LocalStatus, EditorTag, RepeatTag, Repeat, CommonEditorTag and ErroInfo appear on both
        /// editor tables and never on Idea.
        /// </summary>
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


        private readonly Column commonEditorTag;
        public Column CommonEditorTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.commonEditorTag; }
        }


        /// <summary>
        /// ErroInfo is the public identifier as spelled; renaming the property would break every
        /// caller that refers to it by this name.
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
        /// Title is present on both editor tables, while Idea has no Title column.
        /// </summary>
        private readonly Column title;
        public Column Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.title; }
        }


        private readonly Column source;
        public Column Source
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.source; }
        }


        /// <summary>
        /// The single image column of this table, against three on Idea and two on
        /// IdeaVerVideoEditor.
        /// </summary>
        private readonly Column pic1Img;
        public Column Pic1Img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.pic1Img; }
        }
    }
}
#pragma warning restore IDE1006 // 命名样式
