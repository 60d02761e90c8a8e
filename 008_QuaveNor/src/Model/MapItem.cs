using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 链表项 String版
    /// </summary>
    [Serializable()]
    public class StringMapItem
    {
        /// <summary>
        /// Nothing enforces unique keys; a list of these may hold duplicates.
        /// </summary>
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// 链表项 Int版
    /// </summary>
    [Serializable()]
    public class IntMapItem
    {
        public string Key { get; set; }
        public int Value { get; set; }
    }

    /// <summary>
    /// 链表项 Long版
    /// </summary>
    [Serializable()]
    public class LongMapItem
    {
        public string Key { get; set; }
        public long Value { get; set; }
    }

    /// <summary>
    /// 链表项 Float版
    /// </summary>
    [Serializable()]
    public class FloatMapItem
    {
        public string Key { get; set; }
        public float Value { get; set; }
    }

    /// <summary>
    /// 链表项 Double版
    /// </summary>
    [Serializable()]
    public class DoubleMapItem
    {
        public string Key { get; set; }
        public double Value { get; set; }
    }
}
