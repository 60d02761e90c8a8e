using Prilarix.Control;
using Prilarix.Data.V3;
using System.Collections.Generic;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Describes one searchable column: its filter kind, optional enum choices, unit and whether
    /// nulls are shown.
    /// </summary>
    public class MSearchColumnType
    {
        /// <summary>
        /// 实时组装对象
        /// </summary>
        public MSearchColumnType(Column aColumn, FilterEnum aFilterEnum = FilterEnum.DigitFilter,
             List<MEnumFilterItem> aEnumSource = null,
             string aColumnTitle = "", string aUnit = "", bool aIsShowNull = true)
        {
            ColumnTitle = string.Empty;
            Column = aColumn;
            ColumnTitle = aColumnTitle;
            this.FilterEnum = aFilterEnum;
            EnumSource = aEnumSource;
            Unit = aUnit;
            IsShowNull = aIsShowNull;
        }

        // 033 SEMSeniorArticleDetailsControl's form (AllowFilterModify:): the column and filter, as the form below takes
        // them; no member keeps the flag.
        public MSearchColumnType(SqlColumn aColumn, FilterEnum aFilterEnum, bool AllowFilterModify) : this(aColumn, aFilterEnum)
        {
        }

        /// <summary>
        /// Same as the Column overload, but takes the column out of the SqlColumn.
        /// </summary>
        // cname: (033 ComponentServiceBookingControl's form) the title, as aColumnTitle.
        public MSearchColumnType(SqlColumn aColumn,FilterEnum aFilterEnum = FilterEnum.DigitFilter, 
             List<MEnumFilterItem> aEnumSource = null,
             string aColumnTitle="",string aUnit="",bool aIsShowNull = true, string cname = null)
        {
            ColumnTitle = string.Empty;
            Column = aColumn.Column;
            ColumnTitle = cname ?? aColumnTitle;
            this.FilterEnum = aFilterEnum;
            EnumSource = aEnumSource;
            Unit = aUnit;
            IsShowNull = aIsShowNull;
        }

        /// <summary>
        /// 030 KeywordControl's form, with isUpdate named in the place of aIsShowNull (which its callers
        /// leave true); a bool? so that the positional calls keep the form above.
        /// </summary>
        public MSearchColumnType(Column aColumn, FilterEnum aFilterEnum, List<MEnumFilterItem> aEnumSource, string aColumnTitle, string aUnit, bool? isUpdate)
            : this(aColumn, aFilterEnum, aEnumSource, aColumnTitle, aUnit, isUpdate ?? true)
        {
        }

        /// <summary>
        /// 028 PlanControl's form: a choice column with its title, named isallexport (whether the column
        /// goes into every export; nothing reads it here), which leaves the other settings as above.
        /// </summary>
        public MSearchColumnType(Column aColumn, FilterEnum aFilterEnum, List<MEnumFilterItem> aEnumSource, string aColumnTitle, bool isallexport)
            : this(aColumn, aFilterEnum, aEnumSource, aColumnTitle)
        {
        }

        /// <summary>
        /// 028 BaseReport_AccountDay's form: a number column with its title only (named columnTitle).
        /// </summary>
        public MSearchColumnType(SqlColumn aColumn, string columnTitle)
            : this(aColumn, FilterEnum.DigitFilter, null, columnTitle)
        {
        }

        /// <summary>
        /// 039 IdeaControl's form: the title under the name moreTips.
        /// </summary>
        public MSearchColumnType(SqlColumn aColumn, FilterEnum aFilterEnum, string moreTips)
            : this(aColumn, aFilterEnum, null, moreTips)
        {
        }

        /// <summary>
        /// 033 SEMSeniorHotspotControl's and ComponentPhoneControl's form: the title under the name title (with the unit,
        /// left empty, so that it is not the moreTips form above).
        /// </summary>
        public MSearchColumnType(SqlColumn aColumn, FilterEnum aFilterEnum, string title, string aUnit = "")
            : this(aColumn, aFilterEnum, null, title, aUnit)
        {
        }

        /// <summary>
        /// 028 SearchWordReport_Day's form: a title and an alignment (named align, which nothing here keeps), handed
        /// on to the title form above; alignForm only keeps it apart from that form.
        /// </summary>
        public MSearchColumnType(SqlColumn aColumn, FilterEnum aFilterEnum, string title, string align, bool alignForm = true)
            : this(aColumn, aFilterEnum, null, title)
        {
        }

        /// <summary>
        /// 字段名
        /// </summary>
        public Column Column { get; private set ; }

        /// <summary>
        /// 筛选类型
        /// </summary>
        public FilterEnum FilterEnum { get; private set; }

        /// <summary>
        /// 字段单位
        /// </summary>
        public string Unit { get; private set; }

        /// <summary>
        /// 是否显示空值
        /// </summary>
        public bool IsShowNull { get; private set; }
        private string ColumnTitle;

        /// <summary>
        /// An empty or null ColumnTitle falls back to Column.Title, so a title only needs to be
        /// passed to override the column's own.
        /// </summary>
        public string Title
        {
            get
            {
                if (!ReferenceEquals(Column, null) && string.IsNullOrEmpty(ColumnTitle))
                {
                    return Column.Title;
                }
                return ColumnTitle;
            }
            private set { ColumnTitle = value; }
        }

        /// <summary>
        /// 字典选择模式，枚举
        /// </summary>
        public List<MEnumFilterItem> EnumSource { get; private set; }

        /// <summary>
        /// 复制本对象
        /// </summary>
        /// <returns></returns>
        public MSearchColumnType Copy()
        {
            // An empty EnumSource becomes null in the copy, not an empty list.
            List<MEnumFilterItem> _EnumSource = null;
            if (this.EnumSource != null && this.EnumSource.Count > 0)
            {
                _EnumSource = new List<MEnumFilterItem>();
                foreach (var item in this.EnumSource)
                {
                    // Each item is rebuilt, so ticking Check on the copy leaves the original's
                    // items unchanged.
                    _EnumSource.Add(new MEnumFilterItem()
                    {
                        Check = item.Check,
                        Text = item.Text,
                        Value = item.Value
                    });
                }
            }

            // Passes Title, not ColumnTitle, so the copy keeps the title resolved at copy time
            // even if it came from the column.
            return new MSearchColumnType(this.Column, this.FilterEnum, _EnumSource, this.Title, this.Unit, this.IsShowNull);
        }
    }
}
