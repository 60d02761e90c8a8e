/*
 * Exposes twenty-two Column references for a SEMSeniorTable type, each in a private readonly field
 * behind a getter of matching name with NoInlining set. Nothing here computes or changes data; the
 * class only names columns, grouped by the numbers in their names. It shares its first four
 * columns and several subpath names with SEMSeniorHotspotEditor, but its subpath groups hold four
 * text columns instead of three.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSeniorNavigationSupreme : SEMSeniorTable
    {
        private readonly Column title;

        private readonly Column desctext;

        private readonly Column showurl;

        private readonly Column targeturl;

        /// <summary>
        /// Three subtitleh1 columns numbered _1 to _3; they are separate fields, not a collection,
        /// so any loop over them has to list each one.
        /// </summary>
        private readonly Column subtitleh1_1;

        private readonly Column subtitleh1_2;

        private readonly Column subtitleh1_3;

        /// <summary>
        /// First subpath group: four text columns, _1_1 to _1_4, followed by subpathurl_1, one more
        /// text column per group than in SEMSeniorHotspotEditor.
        /// </summary>
        private readonly Column subpathtext_1_1;

        private readonly Column subpathtext_1_2;

        private readonly Column subpathtext_1_3;

        private readonly Column subpathtext_1_4;

        private readonly Column subpathurl_1;

        /// <summary>
        /// The second group repeats that shape with the digit 2: subpathtext_2_1 to
        /// subpathtext_2_4, then subpathurl_2.
        /// </summary>
        private readonly Column subpathtext_2_1;

        private readonly Column subpathtext_2_2;

        private readonly Column subpathtext_2_3;

        private readonly Column subpathtext_2_4;

        private readonly Column subpathurl_2;

        /// <summary>
        /// The digit 3 appears in this one column only; there is no subpathtext_3_x or subpathurl_3
        /// here, unlike SEMSeniorHotspotEditor.
        /// </summary>
        private readonly Column subpathh1_3;

        /// <summary>
        /// Four image columns, numbered 1 to 4 in the middle of the name rather than at the end as
        /// the subtitle and subpath columns are.
        /// </summary>
        private readonly Column pic1img;

        private readonly Column pic2img;

        private readonly Column pic3img;

        private readonly Column pic4img;

        /// <summary>
        /// Each getter returns its field directly; because the fields are readonly, the returned
        /// reference cannot change after construction, and NoInlining stops the JIT from inlining
        /// the call.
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

        public Column Subtitleh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subtitleh1_1;
            }
        }

        public Column Subtitleh1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subtitleh1_2;
            }
        }

        public Column Subtitleh1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subtitleh1_3;
            }
        }

        /// <summary>
        /// Subpath getters keep the field order: group 1's four texts come before Subpathurl_1,
        /// then group 2, then Subpathh1_3.
        /// </summary>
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

        public Column Subpathtext_1_4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_1_4;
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

        public Column Subpathtext_2_4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathtext_2_4;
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

        public Column Subpathh1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.subpathh1_3;
            }
        }

        public Column Pic1img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pic1img;
            }
        }

        public Column Pic2img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pic2img;
            }
        }

        public Column Pic3img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pic3img;
            }
        }

        /// <summary>
        /// Pic4img is the last column; the getter order ends with the four image columns, matching
        /// the field list above.
        /// </summary>
        public Column Pic4img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pic4img;
            }
        }
    }
}
