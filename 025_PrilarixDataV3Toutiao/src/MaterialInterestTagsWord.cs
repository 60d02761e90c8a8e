/*
 * Declares three columns for a tag-word table: an Int64 ID passed true, plus String WORD and
 * WORD_ID. They are returned through getter-only properties backed by readonly fields.
 */
using System;

namespace Prilarix.Data.V3.Toutiao
{
    public class MaterialInterestTagsWord : Table
    {
        private readonly Column _id;
        private readonly Column _word;
        private readonly Column _wordId;

        public MaterialInterestTagsWord()
        {
            // Same layout as MaterialInterestTags without NAME. Only ID carries the true flag.
            _id = new Column(this, "ID", "ID", "ID", typeof(System.Int64), 1, true);
            _word = new Column(this, "WORD", "WORD", "WORD", typeof(System.String), 2, false);
            // WORD_ID is typed String even though its name ends in ID, so its values are text, not
            // Int64.
            _wordId = new Column(this, "WORD_ID", "WORD_ID", "WORD_ID", typeof(System.String), 4, false);
        }

        ///<summary>
        ///字段名：ID
        ///</summary> 
        public Column Id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _id;
            }
        }

        ///<summary>
        ///字段名：WORD
        ///</summary> 
        public Column Word
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _word;
            }
        }

        ///<summary>
        ///字段名：WORD_ID
        ///</summary> 
        public Column WordId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _wordId;
            }
        }

    }
}
