/*
 * Two small data classes: DelKeyword carries one int type for a single keyword delete, and
 * MUrlParam carries a list of int types plus a position.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class DelKeyword
    {
        #region 单个关键词删除
        private int _type;
        /// <summary>
        /// 类型
        /// </summary>
        [AttachBinderDataAttribute("类型")]
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion
    }

    public class MUrlParam
    {
        /// <summary>
        /// Unlike DelKeyword's single int, this type is a list, and it stays null until it is
        /// assigned.
        /// </summary>
        private List<int> _type;
        /// <summary>
        /// 类型
        /// </summary>
        public List<int> Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _position;
        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }
    }
}
