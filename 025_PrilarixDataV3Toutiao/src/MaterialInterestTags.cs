/*
 * Describes an interest-tags table with four columns. The constructor creates an Int64 ID column
 * passed true plus three String columns, and getter-only properties return each Column unchanged
 * from readonly fields.
 */
using System;

namespace Prilarix.Data.V3.Toutiao
{
    public class MaterialInterestTags : Table
    {
        private readonly Column _id;
        private readonly Column _name;
        private readonly Column _word;
        private readonly Column _wordId;

        public MaterialInterestTags()
        {
            // ID is Int64 here, unlike the String ID column in MaterialImage, and is the only
            // column in this table passed true.
            _id = new Column(this, "ID", "ID", "ID", typeof(System.Int64), 1, true);
            _name = new Column(this, "NAME", "NAME", "NAME", typeof(System.String), 2, false);
            // WORD and WORD_ID also appear in MaterialInterestTagsWord with the same String type.
            // Here WORD takes 4, while there it takes 2.
            _word = new Column(this, "WORD", "WORD", "WORD", typeof(System.String), 4, false);
            _wordId = new Column(this, "WORD_ID", "WORD_ID", "WORD_ID", typeof(System.String), 4, false);
        }

        ///<summary>
        ///字段名：ID
        ///</summary> 
        public Column Id
        {
            // NoInlining keeps the getter from being inlined by the JIT.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _id;
            }
        }

        ///<summary>
        ///字段名：NAME
        ///</summary> 
        public Column Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _name;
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
