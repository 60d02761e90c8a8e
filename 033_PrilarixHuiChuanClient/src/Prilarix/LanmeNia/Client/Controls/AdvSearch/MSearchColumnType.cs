/*
 * Describes one searchable column: the Column it wraps, the kind of filter that applies to it, the
 * choices for an enum filter, and a display title that can override the column's own.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using System.Collections.Generic;
using Prilarix.HuiChuan.Client.Controls.AdvSearch;


namespace Prilarix.LanmeNia.Client.Controls.AdvSearch
{
    /// <summary>
    /// 一条列字段的属性值
    /// 
    /// 辅助类
    /// </summary>
   public class MSearchColumnType
    {
       private string _columnTitle;

       /// <summary>
       /// Only aColumn is required; the filter kind defaults to DigitFilter and EnumSource to null.
       /// </summary>
       public MSearchColumnType(Column aColumn, FilterEnum aFilterEnum = FilterEnum.DigitFilter, List<MEnumFilterItem> aEnumSource = null, string aColumnTitle = "")
       {
           this._columnTitle = string.Empty;
           this.Column = aColumn;
           this._columnTitle = aColumnTitle;
           this.FilterEnum = aFilterEnum;
           this.EnumSource = aEnumSource;
       }

       /// <summary>
       /// 列的基础数据。
       /// 所有的值都是从它来拿的。
       /// </summary>
       public Column Column { get; private set; }

       /// <summary>
       /// 该值不为空时优先使用，否则使用Column.Title。
       /// </summary>
       public string Title
       {
           get
           {
               // The object cast makes the null test a reference comparison even if Column defines
               // its own == operator. Example: an aColumnTitle of "Name" gives "Name", an empty
               // one gives Column.Title, and with a null Column the stored title is returned as it
               // is.
               if ((object)Column != null && string.IsNullOrEmpty(_columnTitle))
               {
                   return this.Column.Title;
               }
               else
               {
                   return _columnTitle;
               }
           }
           private set { this._columnTitle = value; }
       }
       /// <summary> 枚举过滤器的源头
       /// 
       /// </summary>
       public List<MEnumFilterItem> EnumSource { get; private set; }
       /// <summary>
       /// 过滤器的所有类型。
       /// 
       /// </summary>
       public FilterEnum FilterEnum { get; private set; }

    }
}
