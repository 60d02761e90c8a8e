/*
 * Holds the two kinds of negative keyword edits, broad and exact, as a pair that starts out as two
 * empty edit models and can be duplicated for editing.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.SDKV3.Ellanix;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    #region 排除关键词
    public class NegativeWordsEditModel
    {
        public NegativeEditModel NegativeWords { get; set; }
        public NegativeEditModel ExactNegativeWords { get; set; }

        /// <summary>
        /// Each half is duplicated through its own Copy; a half that has been set to null stays
        /// null in the copy.
        /// </summary>
        public NegativeWordsEditModel Copy()
        {
            return new NegativeWordsEditModel()
            {
                NegativeWords = NegativeWords?.Copy(),
                ExactNegativeWords = ExactNegativeWords?.Copy()
            };
        }
        public NegativeWordsEditModel()
        {
            NegativeWords = new NegativeEditModel();
            ExactNegativeWords = new NegativeEditModel();
        }

    }
    #endregion
}
