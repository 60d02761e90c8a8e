/*
 * Exposes an Idea table's columns as Column properties, each backed by a readonly field and read
 * through a getter marked NoInlining. Because the fields are readonly, only an initializer or a
 * constructor of Idea can set them, and after that each getter returns the same Column for the
 * life of the instance. DatabaseName is the only field given a value in its declaration, through
 * Column.Define. The IDE1006 naming-style diagnostic is switched off for the whole file and
 * switched back on after the namespace closes.
 */
#pragma warning disable IDE1006 // 命名样式
using System.Runtime.CompilerServices;
using System.Data.Common;
using System.Runtime;
namespace Prilarix.Data.V3.Huichuan
{
    public partial class Idea : Table
    {
        /// <summary>
        /// Every property below follows this pattern: a private readonly backing field, plus a
        /// public getter that only returns the field and never computes or caches anything else.
        /// </summary>
        private readonly Column ideaId;
        public Column IdeaId
        {
            // NoInlining makes the JIT emit a real call for each read instead of folding the field
            // load into the caller, so the getter stays a separate frame in stack traces and
            // profiles.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.ideaId; }
        }


        private readonly Column style;
        public Column Style
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.style; }
        }


        private readonly Column showMode;
        public Column ShowMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.showMode; }
        }


        private readonly Column clickMonitorUrl;
        public Column ClickMonitorUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.clickMonitorUrl; }
        }


        private readonly Column exposureMonitorUrl;
        public Column ExposureMonitorUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.exposureMonitorUrl; }
        }


        private readonly Column refuseReason;
        public Column RefuseReason
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.refuseReason; }
        }


        private readonly Column pause;
        public Column Pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.pause; }
        }


        private readonly Column videoId;
        public Column VideoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.videoId; }
        }


        private readonly Column wildcards;
        public Column Wildcards
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.wildcards; }
        }


        private readonly Column attachCreative;
        public Column AttachCreative
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.attachCreative; }
        }


        private readonly Column state;
        public Column State
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.state; }
        }


        private readonly Column invalidReasonList;
        public Column InvalidReasonList
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.invalidReasonList; }
        }


        private readonly Column label;
        public Column Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.label; }
        }


        private readonly Column industry;
        public Column Industry
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.industry; }
        }


        private readonly Column logoId;
        public Column LogoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.logoId; }
        }


        private readonly Column content;
        public Column Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.content; }
        }


        private readonly Column subTitle;
        public Column SubTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.subTitle; }
        }


        private readonly Column description;
        public Column Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.description; }
        }


        private readonly Column source;
        public Column Source
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.source; }
        }


        private readonly Column pic1Img;
        public Column Pic1Img
        {
            // The attribute is written with its full namespace here and on the next two image
            // columns, but it is the same NoInlining option the other getters use.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.pic1Img; }
        }


        private readonly Column pic2Img;
        public Column Pic2Img
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.pic2Img; }
        }


        private readonly Column pic3Img;
        public Column Pic3Img
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.pic3Img; }
        }


        // 库名: the name of the database the creative stands in (033 ComponentHotGuideControl's grid column).
        private readonly Column databaseName = Column.Define(typeof(Idea), "DatabaseName");
        /// <summary>
        /// Returns the column created by the initializer above, and that one object is returned on
        /// every read.
        /// </summary>
        public Column DatabaseName
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.databaseName; }
        }


    }
}
#pragma warning restore IDE1006 // 命名样式
