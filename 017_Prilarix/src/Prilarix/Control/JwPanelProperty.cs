using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// Plain layout settings for one panel. Span defaults of 1 match the WPF Grid default, so a
    /// fresh instance spans a single cell. Rows and Columns start null until assigned.
    /// </summary>
    [Serializable]
    public class JwPanelProperty
    {
        /// <summary>
        /// 宽
        /// </summary>
        public  Nullable<double>  Width { get; set; } 

        /// <summary>
        /// 高
        /// </summary>
        public Nullable<double> Height { get; set; } 

        /// <summary>
        /// 水平对齐方式
        /// </summary>
        public  HorizontalAlignment HA { get; set; }  

        /// <summary>
        /// 垂直对齐方式
        /// </summary>
        public VerticalAlignment VA { get; set; }

        /// <summary>
        /// Grid 行
        /// </summary>
        public int GridRow { get; set; }

        /// <summary>
        /// Grid占行数
        /// </summary>
        public int GridRowSpan { get; set; } =1;


        /// <summary>
        /// Grid 列
        /// </summary>
        public int GridColumn { get; set; }

        /// <summary>
        /// Grid占列数
        /// </summary>
        public int GridColumnSpan { get; set; }=1;

        /// <summary>
        /// DockPanel停靠属性
        /// </summary>
        public Dock Dock { get; set; }

        /// <summary>
        /// 边距
        /// </summary>
        public Thickness Margin { get; set; }

        /// <summary>
        /// DockPanel是否最后一个子元素一直停靠在最后一行或者最后一列
        /// </summary>
        public  Boolean  LastChildFill { get; set; }

        /// <summary>
        /// Grid行属性
        /// </summary>
        public  List<GridLength> Rows { get; set; } 

        /// <summary>
        /// Grid列属性
        /// </summary>
        public  List<GridLength> Columns { get; set; }

    }
}
