using System;

namespace Prilarix.Common
{
    /// <summary>
    /// Display text of an enum member or model, read by EnumExtensions.GetAttachBinderData (Name)
    /// and GetAttachBinderDataValue (Value).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class AttachBinderDataAttribute : Attribute
    {
        /// <summary> 显示文本 </summary>
        public string Name { get; set; }

        /// <summary> 附加值 </summary>
        public string Value { get; set; }

        public AttachBinderDataAttribute(string name)
        {
            this.Name = name;
        }

        public AttachBinderDataAttribute(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }
    }
}
