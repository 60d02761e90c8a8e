/*
 * Serializable holder for an array of keyword IDs, nothing else.
 */
using System;

namespace QuaveNor.Model
{
    [Serializable]
    public class KeywordList
    {
        public long[] keywordIds
        {
            get;
            set;
        }
    }
}
