using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Prilarix.Common
{
    /// <summary>
    /// 字典串数据对象（带父id）
    /// </summary>
    public class KeyValueUnionItem : KeyValueItem
    {
        /// <summary>
        /// Parameterless constructor leaves Key, Value and Parent null; it allows creation without
        /// arguments, such as by a JSON deserializer that then sets the properties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeyValueUnionItem() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        /// <param name="parent">Parent</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeyValueUnionItem(string key, string value, string parent)
        {
            // Values are stored as given, with no check; a null or empty parent is kept unchanged.
            this.Key = key;
            this.Value = value;
            // Parent holds the parent entry's key, so children are found by matching this against
            // another item's Key.
            this.Parent = parent;
        }

        /// <summary>
        /// Key and value only, with no parent (a top-level entry), as the tree and tag callers build them.
        /// </summary>
        public KeyValueUnionItem(string key, string value) : this(key, value, null)
        {
        }

        /// <summary>
        /// Key, value and parent as above, with the object the entry stands for kept in Tag.
        /// </summary>
        public KeyValueUnionItem(string key, string value, string parent, object tag) : this(key, value, parent)
        {
            this.Tag = tag;
        }

        /// <summary>
        /// A numeric key (a department's or user's id), kept as its decimal text, as the department trees build
        /// their entries (028 BAccount, 030 Accounts.AppConfig, 039 TargetDemographicLocal).
        /// </summary>
        public KeyValueUnionItem(long key, string value, string parent) : this(key.ToString(), value, parent)
        {
        }

        public KeyValueUnionItem(long key, string value, string parent, object tag) : this(key.ToString(), value, parent, tag)
        {
        }

        // A numeric key with no parent (065 ModuleGroupSelect's account entries).
        public KeyValueUnionItem(long key, string value) : this(key.ToString(), value, null)
        {
        }

        /// <summary>
        /// 父key
        /// </summary>
        public string Parent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; }

        // 013 LoginService's names for the entry's text and its parent key: Value and Parent.
        public string Name { get => Value; set => Value = value; }
        public string ParentKey { get => Parent; set => Parent = value; }
    }
}
