/*
 * Holds one advertiser record as eleven public properties. Each property is a get/set pair over
 * its own private field, with no checks, conversions or side effects. The empty constructor sets
 * nothing, so every int and long starts at 0 and every string at null until a caller assigns it.
 * The two timestamps are kept as raw strings, so any parsing is left to whoever reads them.
 */
namespace Prilarix.Login.V3.Weibo.Api
{
    public class AdvertiserItem
    {
        /// <summary>
        /// Stored apart from configured_status: setting one never changes the other, and any int,
        /// negative or zero included, is kept as given.
        /// </summary>
        public int effective_status
        {
            // NoInlining on each accessor makes the JIT keep it as a real call rather than folding
            // it into the caller; the accessor still only reads or writes its field.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._effectiveStatus;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._effectiveStatus = value;
            }
        }

        /// <summary>
        /// Any int is stored as given; this class enforces no set of allowed role values.
        /// </summary>
        public int role
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._role;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._role = value;
            }
        }

        /// <summary>
        /// A long like id and Parid, while main_id is an int, so moving a child_id into main_id
        /// needs an explicit cast that cannot keep values above 2,147,483,647.
        /// </summary>
        public long child_id
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._childId;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._childId = value;
            }
        }

        /// <summary>
        /// Null until assigned, like every string here; nothing checks for empty text.
        /// </summary>
        public string main_name
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._mainName;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._mainName = value;
            }
        }

        /// <summary>
        /// Declared int, unlike id and child_id, so it tops out at 2,147,483,647; a value such as
        /// 3,000,000,000 cannot be stored here.
        /// </summary>
        public int main_id
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._mainId;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._mainId = value;
            }
        }

        /// <summary>
        /// Kept as a string, not a DateTime: the text assigned comes back unchanged, and comparing
        /// two values orders them by characters, not by time.
        /// </summary>
        public string updated_at
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._updatedAt;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._updatedAt = value;
            }
        }

        /// <summary>
        /// Handled the same raw way as updated_at; nothing checks that it comes before updated_at.
        /// </summary>
        public string created_at
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._createdAt;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._createdAt = value;
            }
        }

        /// <summary>
        /// Defaults to 0 when never set, so a 0 here cannot by itself tell an unset item from one
        /// whose id is 0.
        /// </summary>
        public long id
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._id;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Any int is accepted; its value has no effect on effective_status or on anything else in
        /// this class.
        /// </summary>
        public int configured_status
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._configuredStatus;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._configuredStatus = value;
            }
        }

        /// <summary>
        /// Reads and writes _parentId; the property and field names differ, so a search for one
        /// will not find the other.
        /// </summary>
        public long Parid
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._parentId;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._parentId = value;
            }
        }

        /// <summary>
        /// Backed by _parentName and, like the other strings, null until set.
        /// </summary>
        public string ParName
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._parentName;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._parentName = value;
            }
        }

        /// <summary>
        /// Does nothing, so all fields keep their runtime defaults of 0 or null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdvertiserItem()
        {
        }

        /// <summary>
        /// Each backing field is reached only through its matching property; no member reads one
        /// field to compute another.
        /// </summary>
        private int _effectiveStatus;

        private int _role;

        private long _childId;

        private string _mainName;

        private int _mainId;

        private string _updatedAt;

        private string _createdAt;

        private long _id;

        private int _configuredStatus;

        private long _parentId;

        private string _parentName;
    }
}
