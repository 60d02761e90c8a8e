/*
 * Holds five Column references in private readonly fields and returns each through a getter; the
 * class derives from SEMSeniorTable and declares no other members. Each getter carries NoInlining,
 * so the JIT keeps it as a separate call.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSeniorHunter : SEMSeniorTable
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

        /// <summary>
        /// Property names here use camel casing, DescText and ShowUrl, whereas the Hotspot and
        /// IndustrySenior classes spell them Desctext and Showurl.
        /// </summary>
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
