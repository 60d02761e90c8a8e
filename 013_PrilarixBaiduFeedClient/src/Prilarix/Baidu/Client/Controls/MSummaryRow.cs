/*
 * Lets a grid row hold named values that dynamic code can read, write and call as if they were
 * members. The dynamic hooks pass member reads and writes to GetPropertyValue and
 * SetPropertyValue, which keep every value in one dictionary per row. A dynamic call succeeds only
 * when the stored value is a DelegateObj; its delegate gets the row and the call's arguments.
 */
using System.Collections.Generic;
using System.Dynamic;
using Prilarix.Common;
using Prilarix.ExControl;


namespace Prilarix.Baidu.Client.Controls
{
    #region 公共类
    /// <summary>
    /// 委托对象
    /// </summary>
    public class DelegateObj
    {
        private MyDelegate mMyDelegate;
        public MyDelegate CallMethod { get { return mMyDelegate; } }

        /// <summary>
        /// The constructor is private, so instances come only from Function.
        /// </summary>
        private DelegateObj(MyDelegate D)
        {
            mMyDelegate = D;
        }

        public static DelegateObj Function(MyDelegate D)
        {
            return new DelegateObj(D);
        }
    }

    public class MSummaryRow : ExGridDataItem
    {
        private string mKeyRow;
        /// <summary>
        /// The key is made on the first call and kept, so later calls on the same row return the
        /// same value.
        /// </summary>
        public override string GetKey()
        {
            if (mKeyRow == null)
            {
                mKeyRow = MyGuid.NewGuid();
            }
            return mKeyRow;
        }
        //动态属性集合
        private Dictionary<string, object> mKeyProperty;

        public MSummaryRow()
        {
            mKeyProperty = new Dictionary<string, object>();
        }
        //获取属性值
        public object GetPropertyValue(string propertyName)
        {
            // A null, empty or unknown name yields string.Empty rather than null; only a value
            // stored as null comes back as null.
            if (string.IsNullOrEmpty(propertyName))
            {
                return string.Empty;
            }
            if (mKeyProperty.ContainsKey(propertyName))
            {
                return mKeyProperty[propertyName];
            }
            return string.Empty;
        }
        //设置属性值
        public void SetPropertyValue(string propertyName, object value)
        {
            // Null or empty names are dropped without error, so they never become dictionary keys.
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }
            // Setting a name that exists replaces its value, and a new name adds an entry.
            if (mKeyProperty.ContainsKey(propertyName))
            {
                mKeyProperty[propertyName] = value;
                return;
            }
            mKeyProperty.Add(propertyName, value);
        }
        //获取动态属性值
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = GetPropertyValue(binder.Name);
            // Unknown names read as string.Empty and so succeed; only a member stored as null
            // makes the dynamic read fail.
            if (result != null)
            {
                return true;
            }
            return false;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            SetPropertyValue(binder.Name, value);
            return true;
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            // Only a stored DelegateObj with a delegate can be called; any other value, or no
            // value, reports failure.
            DelegateObj D = GetPropertyValue(binder.Name) as DelegateObj;
            if (D == null || D.CallMethod == null)
            {
                result = null;
                return false;
            }
            // The row itself goes first: after row.Run = DelegateObj.Function(f), row.Run(1) calls
            // f(row, new object[] { 1 }).
            result = D.CallMethod(this, args);
            return true;
        }

        public override bool TryInvoke(InvokeBinder binder, object[] args, out object result)
        {
            return base.TryInvoke(binder, args, out result);
        }
    }

    #endregion

}
