/*
 * Declares an empty PermissionHelper class and a serializable PerItem holding a single Editor
 * flag.
 */
using System;
using Prilarix.Control;
using WPF = System.Windows;
using Prilarix.Common;
using QuaveNor;
using Prilarix.Data.V3;

namespace Prilarix.Baidu.Feed.Helper
{
    /// <summary>
    /// 权限管理
    /// </summary>
    public class PermissionHelper
    {
    }

    [Serializable]
    public class PerItem
    {
        public bool Editor { get; set; }
    }
}
