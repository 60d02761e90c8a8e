/*
 * Base grid row that adds name-keyed dynamic members on top of its fixed properties. The values
 * live in one dictionary, which GetPropertyValue and SetPropertyValue reach directly.
 * TryGetMember, TrySetMember and TryInvokeMember route dynamic reads, writes and calls through
 * those two methods. A stored DelegateObj acts as a dynamic method: after SetPropertyValue("Calc",
 * DelegateObj.Function(f)), row.Calc(5) runs f(row, [5]).
 */
using Prilarix.ExControl;
using System.Collections.Generic;
using System.Dynamic;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client
{
    /// <summary>
    /// 列表数据基类
    /// </summary>
    public class MSummaryRow : ExGridDataItem
    {
        private string _rowGuid;

        public override string GetKey()
        {
            // The key is made on the first request and kept, so one row reports the same key for
            // its whole life.
            if (_rowGuid == null)
            {
                _rowGuid = MyGuid.NewGuid();//字符串方式
            }

            return _rowGuid;
        }

        public MSummaryRow()
            : base()
        {
            _dynamicPropertyDic = new Dictionary<string, dynamic>();
        }



        #region 动态成员，和静态成员存储方式区分开，静态成员只允许生成器时确定,动态成员，允许 带参和事件

        private Dictionary<string, dynamic> _dynamicPropertyDic;

        /// <summary>
        /// 获取动态属性
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public object GetPropertyValue(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return string.Empty;
            }
            // Names are matched case-sensitively, using the dictionary's default string comparer.
            if (_dynamicPropertyDic.ContainsKey(propertyName))
            {
                return _dynamicPropertyDic[propertyName];
            }
            else
            {
                return string.Empty; // 避免作为返回值 DynamicObject 的代理方法中判断为 不存在改属性或方法
            }
        }

        /// <summary>
        /// 设置动态属性
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        public void SetPropertyValue(string propertyName, object value)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }
            // Adds or overwrites, so a repeated name keeps only the last value; empty or null
            // names are ignored.
            if (_dynamicPropertyDic.ContainsKey(propertyName))
            {
                _dynamicPropertyDic[propertyName] = value;
            }
            else
            {
                _dynamicPropertyDic.Add(propertyName, value);
            }
        }


        /// <summary>
        /// 返回动态属性
        /// </summary>
        /// <param name="binder"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = GetPropertyValue(binder.Name);
            // A missing name yields string.Empty and so succeeds; only a name whose stored value
            // is null makes the dynamic read fail.
            if (result != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 设置动态属性
        /// </summary>
        /// <param name="binder"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            SetPropertyValue(binder.Name, value);
            return true;
        }


        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            // Any other stored value, or a missing name, fails the call; the row itself goes in as
            // Def and args as the Param array.
            var d = GetPropertyValue(binder.Name) as DelegateObj;
            if (d == null || d.CallMethod == null)
            {
                result = null;
                return false;
            }

            result = d.CallMethod(this, args);
            return true;
        }

        public override bool TryInvoke(InvokeBinder binder, object[] args, out object result)
        {
            return base.TryInvoke(binder, args, out result);
        }
        #endregion 动态生成
    }
}
