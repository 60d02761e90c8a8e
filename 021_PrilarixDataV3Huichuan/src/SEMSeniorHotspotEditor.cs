/*
 * Exposes twenty Column references for an editor table type derived from SEMSeniorEditorTable.
 * Each one is held in a private readonly field and returned unchanged by a getter of matching
 * name. The class holds no logic; it only names columns, grouped by the digits in their names.
 * Every getter is marked NoInlining, so each read stays a real method call after JIT compilation.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSeniorHotspotEditor : SEMSeniorEditorTable
    {
        /// <summary>
        /// Being readonly, each Column reference can be set only during construction, so a getter
        /// returns the same object for the life of the instance.
        /// </summary>
        private readonly Column title;

        private readonly Column desctext;

        private readonly Column showurl;

        private readonly Column targeturl;

        /// <summary>
        /// The three tag columns differ only by the digit in their names; nothing here indexes
        /// them, so code that walks them must list each one.
        /// </summary>
        private readonly Column tag1h1;

        private readonly Column tag2h1;

        private readonly Column tag3h1;

        /// <summary>
        /// First of three subpath groups. Each group has three text columns numbered _1 to _3 after
        /// the group digit, then one url column with that digit, so group 1 is subpathtext_1_1 to
        /// subpathtext_1_3 plus subpathurl_1.
        /// </summary>
        private readonly Column subpathtext_1_1;

        private readonly Column subpathtext_1_2;

        private readonly Column subpathtext_1_3;

        private readonly Column subpathurl_1;

        /// <summary>
        /// Group 2 repeats the same shape: three texts, then subpathurl_2.
        /// </summary>
        private readonly Column subpathtext_2_1;

        private readonly Column subpathtext_2_2;

        private readonly Column subpathtext_2_3;

        private readonly Column subpathurl_2;

        /// <summary>
        /// Group 3 completes the set; SEMSeniorNavigationSupreme uses four texts per group instead
        /// of three.
        /// </summary>
        private readonly Column subpathtext_3_1;

        private readonly Column subpathtext_3_2;

        private readonly Column subpathtext_3_3;

        private readonly Column subpathurl_3;

        /// <summary>
        /// picimg stands outside the numbered groups and has no digit in its name.
        /// </summary>
        private readonly Column picimg;

        /// <summary>
        /// NoInlining keeps the JIT from folding this getter into its caller, so it runs as its own
        /// frame; the same attribute sits on every getter here.
        /// </summary>
        public Column Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.title;
            }
        }

        public Column Desctext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.desctext;
            }
        }

        public Column Showurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showurl;
            }
        }

        public Column Targeturl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.targeturl;
            }
        }

        public Column Tag1h1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tag1h1;
            }
        }

        public Column Tag2h1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tag2h1;
            }
        }

        public Column Tag3h1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tag3h1;
            }
        }

        public Column Subpathtext_1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_1_1;
            }
        }

        public Column Subpathtext_1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_1_2;
            }
        }

        public Column Subpathtext_1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_1_3;
            }
        }

        public Column Subpathurl_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathurl_1;
            }
        }

        public Column Subpathtext_2_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_2_1;
            }
        }

        public Column Subpathtext_2_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_2_2;
            }
        }

        public Column Subpathtext_2_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_2_3;
            }
        }

        public Column Subpathurl_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathurl_2;
            }
        }

        public Column Subpathtext_3_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_3_1;
            }
        }

        public Column Subpathtext_3_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_3_2;
            }
        }

        public Column Subpathtext_3_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_3_3;
            }
        }

        public Column Subpathurl_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathurl_3;
            }
        }

        /// <summary>
        /// Getters follow the field order exactly, ending with Picimg; a new column needs both a
        /// field and a matching getter.
        /// </summary>
        public Column Picimg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.picimg;
            }
        }
    }
}
