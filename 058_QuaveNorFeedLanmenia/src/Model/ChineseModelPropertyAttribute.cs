using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Gives a model property its Chinese description (the column or field name shown to the user).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ChineseModelPropertyAttribute : Attribute
    {
        public string Description { get; set; }
    }
}
