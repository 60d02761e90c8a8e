/*
 * Carries the inputs of a batch naming operation: an integer type, a list of names, a case flag,
 * and a find string with its replacement. Every setter stores its value unchanged with no
 * validation. Null lists or strings and any integer reach whatever code reads these properties.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 批量名称
    /// </summary>
    public class MBatchName
    {
        private int _type;

        /// <summary>
        /// The setter keeps the caller's list instance rather than a copy, so later additions or
        /// removals on that list show through Names.
        /// </summary>
        private List<string> _names;

        private bool _isCaps;

        private string _findString;

        private string _replaceString;

        /// <summary>
        /// 类型
        /// </summary>
        public int Type
        {
            get => _type;
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// 名称列表
        /// </summary>
        public List<string> Names
        {
            get => _names;
            set
            {
                _names = value;
            }
        }

        /// <summary>
        /// 是否大小写
        /// </summary>
        public bool IsCaps
        {
            get => _isCaps;
            set
            {
                _isCaps = value;
            }
        }

        /// <summary>
        /// 查找
        /// </summary>
        public string FindString
        {
            get => _findString;
            set
            {
                _findString = value;
            }
        }

        /// <summary>
        /// 替换
        /// </summary>
        public string ReplaceString
        {
            get => _replaceString;
            set
            {
                _replaceString = value;
            }
        }
    }
}
