using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Common
{
    /// <summary>
    /// KeyValueItem
    /// </summary>
    public class KeyValueItem
    {

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValueItem()
        {

        }

        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aValue"></param>
        /// <param name="aTag"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValueItem(string aKey, string aValue, object aTag = null)
        {
            this.Key = aKey;
            this.Value = aValue;
            // Tag is optional and defaults to null when it is not supplied.
            this.Tag = aTag;
        }

        /// <summary>
        /// A numeric key (a type code, as 012 BAdConvert and the clients write it), kept as its text.
        /// </summary>
        public KeyValueItem(int aKey, string aValue, object aTag = null) : this(aKey.ToString(), aValue, aTag)
        {
        }
        /// <summary>
        /// A key alone (an id, as 013 ModuleApp lists the chosen app categories), with no value.
        /// </summary>
        public KeyValueItem(string aKey) : this(aKey, null)
        {
        }
        /// <summary>
        /// A long key (an id, as 029 BPlan's word edits name a plan), kept as its text.
        /// </summary>
        public KeyValueItem(long aKey, string aValue, object aTag = null) : this(aKey.ToString(), aValue, aTag)
        {
        }
        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="aKvItem"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyValueItem(KeyValueItem aKvItem)
        {
            // A null source leaves Key, Value and Tag all null instead of throwing.
            if (aKvItem != null)
            {
                this.Key = aKvItem.Key;
                this.Value = aKvItem.Value;
                // Tag is copied by reference, so both items share one tag object.
                this.Tag = aKvItem.Tag;
            }

        }


        #region 对象属性
        /// <summary>
        /// key
        /// </summary>
        public string Key
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mKey; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mKey = value; }
        }

        string mKey = null;

        /// <summary>
        /// value
        /// </summary>
        public string Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mValue = value; }
        }

        string mValue = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsKey(string key)
        {
            // String.Equals is ordinal and case-sensitive, and it treats two nulls as equal, so a
            // null key matches null.
            return String.Equals(this.Key, key);
        }

        // 036's batch-add screens compare a key with a number, or with an enum member by its number.
        public bool EqualsKey(int key) => EqualsKey(key.ToString());

        public bool EqualsKey(Enum key) => EqualsKey(Convert.ToInt32(key));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsValue(string value)
        {
            // Same comparison as EqualsKey: ordinal, case-sensitive, and null-tolerant.
            return String.Equals(this.Value, value);
        }


        /// <summary>
        /// Tag
        /// </summary>
        public Object Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mTag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mTag = value; }
        }

        Object mTag = null;

        #endregion
    }
}
