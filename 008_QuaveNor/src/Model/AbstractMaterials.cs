/*
 * Plain data classes that group an ad's abstract text, its bid-word and word lists, and structured
 * abstract entries; they hold values only.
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
    }
    public class MBidwordList
    { 
        /// <summary>
        /// Each bid-word entry keeps only this one default word.
        /// </summary>
        public string DefaultWord { get; set; }
    }
}
