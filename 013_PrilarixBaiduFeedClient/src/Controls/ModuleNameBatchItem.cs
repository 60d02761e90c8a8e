/*
 * Holds the settings for a batch rename of module units as plain settable properties with no logic
 * of its own, so callers fill it in and read it back directly.
 */
using CsvHelper;
using CsvHelper.Configuration.Attributes;
using Prilarix.Baidu.Feed.Client.Controls.Common;
using Prilarix.Baidu.Feed.Client.Controls.Common.AddName;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.V3;
using QuaveNor.Feed.Baidu;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 修改模块单元名称控件
    /// </summary>
    public class ModuleNameBatchItem
    {
        /// <summary>
        /// Items has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> Items { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// 是否区分大小写
        /// </summary>
        public bool IsCaps { get; set; }
        /// <summary>
        /// 查找字符
        /// </summary>
        public string FindString { get; set; }
        /// <summary>
        /// 替换字符
        /// </summary>
        public string ReplaceString { get; set; }
        /// <summary>
        /// Value and ValueList also have no initializers and start null. Only TargetType gets a
        /// default, which is EOptTarget.DirectUrl.
        /// </summary>
        public KeyValueItem Value { get; set; }
        public List<KeyValueItem> ValueList { get; set; }
        public int SelectType { get; set; }
        /// <summary>
        /// 3：落地页面，4：网站页面
        /// </summary>
        public EOptTarget TargetType { get; set; } = EOptTarget.DirectUrl;
        public int SitePageType { get; set; }
    }
}
