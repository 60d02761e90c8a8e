/*
 * Models an abstract's material as text with bid and word lists plus structured entries, and
 * implicitly builds the text part from a read MTextabstractinfo.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{

    public class AbstractMaterials
    {
        public TextAbstractInfo TextAbstractInfo { get; set; }
        public List<MStructabstractinfo> StructAbstractInfo { get; set; }
    }

    public class TextAbstractInfo
    {
        public string AbstractText { get; set; }
        public List<MBidwordList> BidwordList { get; set; }
        public List<WordList> WordList { get; set; }

        // 065 IdeaControl and IdeaEditControl send a creative's read text abstract (MTextabstractinfo) as
        // the edit's abstract: its text and default words.
        public static implicit operator TextAbstractInfo(MTextabstractinfo info)
        {
            // A null source yields null rather than an empty abstract.
            if (info == null) return null;
            // Only the text and each bid word's DefaultWord are copied into new objects; WordList
            // stays null, as does BidwordList when the source list is null.
            return new TextAbstractInfo
            {
                AbstractText = info.AbstractText,
                BidwordList = info.BidwordList?.ConvertAll(a => new MBidwordList { DefaultWord = a.DefaultWord })
            };
        }
    }
    public class MBidwordList
    { 
        public string DefaultWord { get; set; }
    }
}
