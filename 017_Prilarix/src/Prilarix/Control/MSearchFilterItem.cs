/*
 * Holds one search condition: an EFilterSign, a value type that defaults to String, and two lists
 * kept index-aligned, one of values and one of display texts. The constructor starts with sign
 * None and two empty lists. Both AddValue overloads append one entry to each list, recreating a
 * list first if it was set to null. Exceptions while adding are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using Logging;

namespace Prilarix.Control
{
    public class MSearchFilterItem
    {
        private EFilterSign filterSign;
        private List<string> textList;
        private List<object> valueList;
        private SearchColumnValueType valueType;
        public MSearchFilterItem(SearchColumnValueType aValueType = SearchColumnValueType.String)
        {
            FilterSign = EFilterSign.None;
            TextList = new List<string>();
            ValueList = new List<object>();
            ValueType = aValueType;
        }
        /// <summary>
        /// Pairs ValueList[i] with TextList[i]. Replacing one list through its public setter can
        /// leave the two lists with different lengths, and AddValue does not realign them.
        /// </summary>
        public void AddValue(object aValue)
        {
            try
            {
                // The lists can be set to null from outside, so each call recreates a missing list
                // before appending to it.
                if (ValueList == null)
                {
                    ValueList = new List<object>();
                }
                ValueList.Add(aValue);
                if (TextList == null)
                {
                    TextList = new List<string>();
                }
                // The text is derived from the value: AddValue(5) stores 5 and "5", while
                // AddValue(null) stores null in both lists.
                TextList.Add(aValue?.ToString());
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("MSearchFilterItem.AddValue报错", ex);
            }
        }
        /// <summary>
        /// Use this overload when the label differs from the value; for example, AddValue(3,
        /// "Open") stores 3 and "Open" at the same index.
        /// </summary>
        public void AddValue(object aValue, string aText)
        {
            try
            {
                if (ValueList == null)
                {
                    ValueList = new List<object>();
                }
                ValueList.Add(aValue);
                if (TextList == null)
                {
                    TextList = new List<string>();
                }
                // aText is stored as given, including null or a duplicate of an earlier entry.
                TextList.Add(aText);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("MSearchFilterItem.AddValue报错", ex);
            }
        }
        public EFilterSign FilterSign
        {
            get
            {
                return filterSign;
            }
            set
            {
                filterSign = value;
            }
        }
        public List<string> TextList
        {
            get
            {
                return textList;
            }
            set
            {
                textList = value;
            }
        }
        public List<object> ValueList
        {
            get
            {
                return valueList;
            }
            set
            {
                valueList = value;
            }
        }
        public SearchColumnValueType ValueType
        {
            get
            {
                return valueType;
            }
            set
            {
                valueType = value;
            }
        }
    }
}
