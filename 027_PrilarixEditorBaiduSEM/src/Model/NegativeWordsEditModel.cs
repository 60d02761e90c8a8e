/*
 * NegativeEditModel pairs an edit type with a list of words, and NegativeWordsEditModel holds two
 * of these, one for negative words and one for exact negative words, so both can be edited through
 * one object.
 */
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class NegativeEditModel
    {
        private EEditType _vType;
        /// <summary>
        /// 编辑类型
        /// </summary>
        public EEditType vType
        {
            get { return _vType; }
            set { _vType = value; }
        }

        /// <summary>
        /// The word list stays null until it is set, because no empty list is created here.
        /// </summary>
        private List<string> _words;
        /// <summary>
        /// 词列表
        /// </summary>
        public List<string> words
        {
            get { return _words; }
            set { _words = value; }
        }
    }

    public class NegativeWordsEditModel
    {
        private NegativeEditModel _negativeWords;
        public NegativeEditModel NegativeWors
        {
            get { return _negativeWords; }
            set { _negativeWords = value; }
        }

        private NegativeEditModel _exactNegativeWords;
        public NegativeEditModel ExactNegativeWords
        {
            get { return _exactNegativeWords; }
            set { _exactNegativeWords = value; }
        }
    }
}
