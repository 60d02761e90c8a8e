using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// 模块属性描述
    /// </summary>
    [Serializable]
    public class JwModuleProperty
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public double? Width { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public double? Height { get; set; }
        /// <summary>
        /// 水平对齐方式
        /// </summary>
        public HorizontalAlignment? HorizontalAlignment { get; set; }
        /// <summary>
        /// 垂直对齐方式
        /// </summary>
        public VerticalAlignment? VerticalAlignment { get; set; }
        /// <summary>
        /// Grid.Row
        /// </summary>
        public int? GridRow { get; set; }
        /// <summary>
        /// Grid.RowSpan
        /// </summary>
        public int? GridRowSpan { get; set; } = 1;
        /// <summary>
        /// Grid.Column
        /// </summary>
        public int? GridColumn { get; set; }
        /// <summary>
        /// Grid.ColumnSpan
        /// </summary>
        public int? GridColumnSpan { get; set; } = 1;
        /// <summary>
        /// 停靠方向
        /// </summary>
        public Dock? Dock { get; set; }
        /// <summary>
        /// 最后一个子元素是否填充
        /// </summary>
        public bool? LastChildFill { get; set; }
        /// <summary>
        /// Row布局
        /// </summary>
        public List<GridLength> RowDefinitions { get; set; }
        /// <summary>
        /// Column布局
        /// </summary>
        public List<GridLength> ColumnDefinitions { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public JwModuleContentType? ContentType { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string ContentPath { get; set; }
    }
}
