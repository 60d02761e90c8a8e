/*
 * Mirrors SEMSeniorHunter column for column, with the same five names and casing, but derives from
 * SEMSeniorEditorTable instead of SEMSeniorTable. Fields are readonly, so each getter returns the
 * reference fixed at construction, and NoInlining keeps every getter a distinct call.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSeniorHunterEditor : SEMSeniorEditorTable
    {
        private readonly Column title;

        private readonly Column descText;

        private readonly Column showUrl;

        private readonly Column targetUrl;

        private readonly Column h11;

        public Column Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.title;
            }
        }

        public Column DescText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.descText;
            }
        }

        public Column ShowUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showUrl;
            }
        }

        public Column TargetUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.targetUrl;
            }
        }

        /// <summary>
        /// H11 is the last of the five columns; a column added to SEMSeniorHunter needs the same
        /// addition here to keep the two name sets identical.
        /// </summary>
        public Column H11
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.h11;
            }
        }
    }
}
