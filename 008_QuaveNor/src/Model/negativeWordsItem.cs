/*
 * Holds exact and phrase lists of negative words; the constructor starts both as empty, non-null
 * lists.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class negativeWordsItem{
        public List<string> exact;
        public List<string> phrase;
        public negativeWordsItem()
        {
            exact = new List<string>();
            phrase = new List<string>();

        }
    }
}
