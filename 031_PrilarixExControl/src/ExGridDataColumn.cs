using System;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Data;
using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
	/// <summary>
	/// 数据表格列
	/// </summary>
	public class ExGridDataColumn : JwDataGridTemplateColumn
	{
		/// <summary> Whether the column is shown (030 KeywordControl's export writes the checked columns: the visible ones). </summary>
		public bool Checked => Visibility == System.Windows.Visibility.Visible;

		// 是否可以排序
		public bool CanSort { [MethodImpl(MethodImplOptions.NoInlining)] get => _canSort; [MethodImpl(MethodImplOptions.NoInlining)] private set => _canSort = value; }         private bool _canSort;
		// 列数据库
		public SqlColumn Column { [MethodImpl(MethodImplOptions.NoInlining)] get => _column; [MethodImpl(MethodImplOptions.NoInlining)] set => _column = value; }         private SqlColumn _column;
		// 模板类型
		public ExTemplateType ColumnTemplateType { [MethodImpl(MethodImplOptions.NoInlining)] get => _columnTemplateType; [MethodImpl(MethodImplOptions.NoInlining)] private set => _columnTemplateType = value; }         private ExTemplateType _columnTemplateType;
		// 036 PlanControl sets the template type in an initializer under this name.
		public ExTemplateType TemplateType { get => ColumnTemplateType; set => ColumnTemplateType = value; }
		// 数据模板
		public DataTemplate CustomTemplate { [MethodImpl(MethodImplOptions.NoInlining)] get => _customTemplate; [MethodImpl(MethodImplOptions.NoInlining)] private set => _customTemplate = value; }         private DataTemplate _customTemplate;
		// 表格列筛选配置
		public ExGridDataFilter Filter { [MethodImpl(MethodImplOptions.NoInlining)] get => _filter; [MethodImpl(MethodImplOptions.NoInlining)] private set => _filter = value; }         private ExGridDataFilter _filter;
		// 模板转换器
		public IValueConverter ValueConverter { [MethodImpl(MethodImplOptions.NoInlining)] get => _valueConverter; [MethodImpl(MethodImplOptions.NoInlining)] private set => _valueConverter = value; }         private IValueConverter _valueConverter;
		// 最大宽度
		public new double MaxWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => base.MaxWidth;
			// The flag is raised before the base value is written. Because this property hides the
			// base member rather than overriding it, code that sets MaxWidth through a base-typed
			// reference skips the flag.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// 宽度已设置
				SetMaxWidthAssigned(true);
				// 最大宽度
				base.MaxWidth = value;
			}
		}
		// 已设置最大宽度
		private bool _maxWidthAssigned;
		/// <summary>
		/// Tells whether MaxWidth was set through this type. It is false for a new column until a
		/// value is given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool GetMaxWidthAssigned()
		{
			return _maxWidthAssigned;
		}
		/// <summary>
		/// Lets code in this assembly raise or clear the flag without touching the width itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMaxWidthAssigned(bool value)
		{
			_maxWidthAssigned = value;
		}

		// 最小宽度
		public new double MinWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => base.MinWidth;
			// The same rule applies here: only assignments made through this type mark MinWidth as
			// set.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// 宽度已设置
				SetMinWidthAssigned(true);
				// 最小宽度
				base.MinWidth = value;
			}
		}
		// 已设置最小宽度
		private bool _minWidthAssigned;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool GetMinWidthAssigned()
		{
			return _minWidthAssigned;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMinWidthAssigned(bool value)
		{
			_minWidthAssigned = value;
		}

		// 宽度
		public new DataGridLength Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => base.Width;
			// The same rule applies here: only assignments made through this type mark Width as
			// set.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// 宽度已设置
				SetWidthAssigned(true);
				// 宽度
				base.Width = value;
			}
		}
		// 已设置宽度
		private bool _widthAssigned;
		/// <summary>
		/// Tells whether Width was set through this type rather than left at the base default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool GetWidthAssigned()
		{
			return _widthAssigned;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetWidthAssigned(bool value)
		{
			_widthAssigned = value;
		}

		/// <summary>
		/// 列构造函数
		/// </summary>
		/// <param name="aColumnName">列标识</param>
		/// <param name="aColumn">列数据</param>
		/// <param name="aColumnTitle">列名称</param>
		/// <param name="aCanSearch">是否可查询</param>
		/// <param name="aCanSort">是否可排序</param>
		/// <param name="aFilter">过滤设置</param>
		/// <param name="aValueConverter">值转换器</param>
		/// <param name="aWidth">宽度</param>
		/// <param name="aMinWidth">最小宽度</param>
		/// <param name="aMaxWidth">最大宽度</param>
		/// <param name="aTemplateType">使用的模板类型</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExGridDataColumn(String aColumnName, SqlColumn aColumn, String aColumnTitle, Boolean aCanSearch = true, Boolean aCanSort = true, ExGridDataFilter aFilter = null, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null, ExTemplateType aTemplateType = ExTemplateType.Default) : this(aColumnTitle, aColumnName, aTemplateType, aCanSearch, aCanSort, aFilter, aValueConverter, aWidth, aMinWidth, aMaxWidth)
		{
			// The chained constructor runs first, so Column is the last value set. Note that the
			// chained call takes the title before the name, which is the reverse of this
			// signature.
			Column = aColumn;
		}
		/// <summary>
		/// 列构造函数
		/// </summary>
		/// <param name="aColumnTitle">列名称</param>
		/// <param name="aColumnName">列标识</param>
		/// <param name="aValueConverter">值转换器</param>
		/// <param name="aWidth">宽度</param>
		/// <param name="aMinWidth">最小宽度</param>
		/// <param name="aMaxWidth">最大宽度</param>
		/// <param name="aTemplateType">使用的模板类型</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExGridDataColumn(String aColumnTitle, String aColumnName, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null, ExTemplateType aTemplateType = ExTemplateType.Default) : this(aColumnTitle, aColumnName, aTemplateType, false, false, null, aValueConverter, aWidth, aMinWidth, aMaxWidth)
		{
			// Columns built without a SqlColumn always get CanSearch and CanSort false and no
			// Filter, whatever the caller wants. As a result, SetCellTemplate clears their
			// SortMemberPath.
			Column = null;
		}
		/// <summary>
		/// 列构造函数
		/// </summary>
		/// <param name="aColumnName">列标识</param>
		/// <param name="aColumn">列数据</param>
		/// <param name="aColumnTitle">列名称</param>
		/// <param name="aCustomTemplate">自定义模板</param>
		/// <param name="aCanSearch">是否可查询</param>
		/// <param name="aCanSort">是否可排序</param>
		/// <param name="aFilter">过滤设置</param>
		/// <param name="aValueConverter">值转换器</param>
		/// <param name="aWidth">宽度</param>
		/// <param name="aMinWidth">最小宽度</param>
		/// <param name="aMaxWidth">最大宽度</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExGridDataColumn(String aColumnName, SqlColumn aColumn, String aColumnTitle, DataTemplate aCustomTemplate, Boolean aCanSearch = true, Boolean aCanSort = true, ExGridDataFilter aFilter = null, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null) : this(aColumnTitle, aColumnName, aCustomTemplate, aCanSearch, aCanSort, aFilter, aValueConverter, aWidth, aMinWidth, aMaxWidth)
		{
			// With a supplied template, ColumnTemplateType is always Default. SetCellTemplate then
			// uses that template as given instead of building one.
			Column = aColumn;
		}
		/// <summary>
		/// 列构造函数
		/// </summary>
		/// <param name="aColumnTitle">列名称</param>
		/// <param name="aColumnName">列标识</param>
		/// <param name="aCustomTemplate">自定义模板</param>
		/// <param name="aValueConverter">值转换器</param>
		/// <param name="aWidth">宽度</param>
		/// <param name="aMinWidth">最小宽度</param>
		/// <param name="aMaxWidth">最大宽度</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExGridDataColumn(String aColumnTitle, String aColumnName, DataTemplate aCustomTemplate, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null) : this(aColumnTitle, aColumnName, aCustomTemplate, false, false, null, aValueConverter, aWidth, aMinWidth, aMaxWidth)
		{
			Column = null;
		}

		// The forms the clients' screens call: the column's name and title are taken from the
		// SqlColumn itself (Name, Title), and each hands on to the constructors above.

		/// <summary>
		/// 列构造函数（列标识、列名称取自列数据）
		/// </summary>
		/// <param name="column">列数据</param>
		/// <param name="canSearch">是否可查询</param>
		/// <param name="canSort">是否可排序</param>
		/// <param name="filter">过滤设置</param>
		/// <param name="converter">值转换器</param>
		/// <param name="width">宽度</param>
		/// <param name="minWidth">最小宽度</param>
		/// <param name="maxWidth">最大宽度</param>
		/// <param name="templateType">使用的模板类型</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary> (name, title, filter, width:) (028 HourReport_PlanDay's plan name column): a plain column, as the (title, name) form builds it. </summary>
		public ExGridDataColumn(String columnName, String title, ExGridDataFilter filter, double? width = null) : this(title, columnName, ExTemplateType.Default, false, false, filter, null, width, null, null) { }
		// A column with no SqlColumn, given its width by name (028 RegionReport_AccountProvStatic's province and date columns).
		public ExGridDataColumn(String title, String columnName, double? width) : this(title, columnName, (IValueConverter)null, width) { }

		public ExGridDataColumn(SqlColumn column, Boolean canSearch = true, Boolean canSort = true, ExGridDataFilter filter = null, IValueConverter converter = null, double? width = null, double? minWidth = null, double? maxWidth = null, ExTemplateType templateType = ExTemplateType.Default) : this(column.Name, column, column.Title, canSearch, canSort, filter, converter, width, minWidth, maxWidth, templateType)
		{
		}
		/// <summary>
		/// The form the QianChuan report screens call, with searchVisibleType and filter named; it
		/// hands on to the form above, searchVisibleType in the place of canSort (all callers pass true, its default).
		/// </summary>
		// 028 SearchWordReport_Day's form (filter:, MinWidth:, TemplateType:), handed on to the form above.
		public ExGridDataColumn(SqlColumn column, ExGridDataFilter filter, double? MinWidth, ExTemplateType TemplateType) : this(column, true, true, filter, null, null, MinWidth, null, TemplateType) { }

		public ExGridDataColumn(SqlColumn column, Boolean canSearch, ExGridDataFilter filter, Boolean searchVisibleType) : this(column, canSearch, searchVisibleType, filter)
		{
		}
		/// <summary>
		/// The forms 030 KeywordControl calls, with isShow named in the place of canSort; they hand on to
		/// the forms above (one per argument count, so that no positional call becomes ambiguous).
		/// </summary>
		public ExGridDataColumn(SqlColumn column, Boolean canSearch, Boolean isShow, ExGridDataFilter filter) : this(column, canSearch, isShow, filter, null)
		{
		}
		public ExGridDataColumn(SqlColumn column, Boolean canSearch, Boolean isShow, ExGridDataFilter filter, IValueConverter converter) : this(column.Name, column, column.Title, canSearch, isShow, filter, converter, null, null, null, ExTemplateType.Default)
		{
		}
		// 033 SEMSeniorHotspotControl's form (type: named) and SEMSeniorImgLinkControl's (template: named): the template type
		// under those names; they hand on to the form above with the type.
		public ExGridDataColumn(SqlColumn column, Boolean canSearch, Boolean canSort, ExGridDataFilter filter, IValueConverter converter, ExTemplateType type) : this(column.Name, column, column.Title, canSearch, canSort, filter, converter, null, null, null, type)
		{
		}
		public ExGridDataColumn(SqlColumn column, Boolean canSearch, Boolean canSort, ExGridDataFilter filter, ExTemplateType template) : this(column.Name, column, column.Title, canSearch, canSort, filter, null, null, null, null, template)
		{
		}
		public ExGridDataColumn(SqlColumn column, String title, Boolean canSearch, Boolean isShow, ExGridDataFilter filter) : this(column.Name, column, title, canSearch, isShow, filter, null, null, null, null, ExTemplateType.Default)
		{
		}
		/// <summary>
		/// 列构造函数（列标识取自列数据）
		/// </summary>
		/// <param name="column">列数据</param>
		/// <param name="title">列名称</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExGridDataColumn(SqlColumn column, String title, Boolean canSearch = true, Boolean canSort = true, ExGridDataFilter filter = null, IValueConverter converter = null, double? width = null, double? minWidth = null, double? maxWidth = null, ExTemplateType templateType = ExTemplateType.Default) : this(column.Name, column, title, canSearch, canSort, filter, converter, width, minWidth, maxWidth, templateType)
		{
		}
		/// <summary>
		/// 列构造函数（自定义模板，列标识、列名称取自列数据）
		/// </summary>
		/// <param name="column">列数据</param>
		/// <param name="template">自定义模板</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExGridDataColumn(SqlColumn column, DataTemplate template, Boolean canSearch = true, Boolean canSort = true, ExGridDataFilter filter = null, IValueConverter converter = null, double? width = null, double? minWidth = null, double? maxWidth = null) : this(column.Name, column, column.Title, template, canSearch, canSort, filter, converter, width, minWidth, maxWidth)
		{
		}
		// 028 ImageAssetsControl's form (a title with a custom template), handing on to the form above with the column's name.
		public ExGridDataColumn(SqlColumn column, String title, DataTemplate template, Boolean canSearch = true, Boolean canSort = true, ExGridDataFilter filter = null, IValueConverter converter = null, double? width = null, double? minWidth = null, double? maxWidth = null) : this(column.Name, column, title, template, canSearch, canSort, filter, converter, width, minWidth, maxWidth)
		{
		}
		/// <summary>
		/// The forms 030 CrownListControl calls, with isCustomize and orderEnabled named in the places of
		/// canSearch and canSort; they hand on to the form above.
		/// </summary>
		public ExGridDataColumn(SqlColumn column, DataTemplate template, Boolean isCustomize, Boolean orderEnabled, ExGridDataFilter filter, IValueConverter converter) : this(column.Name, column, column.Title, template, isCustomize, orderEnabled, filter, converter, null, null, null)
		{
		}
		public ExGridDataColumn(SqlColumn column, DataTemplate template, Boolean isCustomize, Boolean orderEnabled, ExGridDataFilter filter, IValueConverter converter, double? width) : this(column.Name, column, column.Title, template, isCustomize, orderEnabled, filter, converter, width, null, null)
		{
		}
		/// <summary>
		/// 列构造函数（自定义模板，列名称取自列数据）
		/// </summary>
		/// <param name="columnName">列标识</param>
		/// <param name="column">列数据</param>
		/// <param name="template">自定义模板</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExGridDataColumn(String columnName, SqlColumn column, DataTemplate template, Boolean canSearch = true, Boolean canSort = true, ExGridDataFilter filter = null, IValueConverter converter = null, double? width = null, double? minWidth = null, double? maxWidth = null) : this(columnName, column, column.Title, template, canSearch, canSort, filter, converter, width, minWidth, maxWidth)
		{
		}

		// 033 SEMSeniorArticleDetailsControl's form (isUseHederHelper:, icParsitism:, exGridDataFilter:, MinWidth:), handing on
		// to the form above; the two flags are taken as its search and sort flags, in their order (a choice).
		public ExGridDataColumn(String columnName, SqlColumn column, DataTemplate template, ExGridDataFilter exGridDataFilter, Boolean isUseHederHelper, Boolean icParsitism, double? MinWidth = null) : this(columnName, column, template, isUseHederHelper, icParsitism, exGridDataFilter, null, null, MinWidth, null)
		{
		}

		public ExGridDataColumn(SqlColumn column, DataTemplate template, ExGridDataFilter exGridDataFilter, Boolean isUseHederHelper, Boolean icParsitism) : this(column.Name, column, template, isUseHederHelper, icParsitism, exGridDataFilter, null, null, null, null)
		{
		}

		/// <summary>
		/// 列构造函数
		/// </summary>
		/// <param name="aColumnTitle">列名称</param>
		/// <param name="aColumnName">列标识</param>
		/// <param name="aTemplateType">列模板类型</param>
		/// <param name="aCanSearch">是否可查询</param>
		/// <param name="aCanSort">是否可排序</param>
		/// <param name="aFilter">过滤设置</param>
		/// <param name="aValueConverter">值转换器</param>
		/// <param name="aWidth">宽度</param>
		/// <param name="aMinWidth">最小宽度</param>
		/// <param name="aMaxWidth">最大宽度</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ExGridDataColumn(String aColumnTitle, String aColumnName, ExTemplateType aTemplateType = ExTemplateType.Default, Boolean aCanSearch = true, Boolean aCanSort = true, ExGridDataFilter aFilter = null, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
		{
			// 容器列头
			this.ColumnTitle = aColumnTitle;
			// 绑定字段
			this.ColumnName = aColumnName;
			// 绑定模板类型
			ColumnTemplateType = aTemplateType;
			// 可查询
			this.CanSearch = aCanSearch;
			// 可排序
			this.CanSort = aCanSort;
			// 列过滤
			this.Filter = aFilter;
			// 值转换器
			this.ValueConverter = aValueConverter;
			// 自定义模板
			this.CustomTemplate = null;

			// 过滤宽度
			if (aWidth != null)
			{
				// Goes through the hiding Width property so the assigned flag is raised. The
				// double converts implicitly to a pixel DataGridLength, so 120 becomes a fixed
				// 120-pixel width. A null argument leaves both the base default and the flag
				// untouched.
				this.Width = aWidth.Value;
			}

			// 过滤最小宽度
			if (aMinWidth != null)
			{
				// A null argument keeps the base minimum and leaves the flag false.
				this.MinWidth = aMinWidth.Value;
			}

			// 过滤最大宽度
			if (aMaxWidth != null)
			{
				// A null argument keeps the base maximum and leaves the flag false.
				this.MaxWidth = aMaxWidth.Value;
			}
		}
		/// <summary>
		/// 列构造函数
		/// </summary>
		/// <param name="aColumnTitle">列名称</param>
		/// <param name="aColumnName">列标识</param>
		/// <param name="aCustomTemplate">自定义模板</param>
		/// <param name="aCanSearch">是否可查询</param>
		/// <param name="aCanSort">是否可排序</param>
		/// <param name="aFilter">过滤设置</param>
		/// <param name="aValueConverter">值转换器</param>
		/// <param name="aWidth">宽度</param>
		/// <param name="aMinWidth">最小宽度</param>
		/// <param name="aMaxWidth">最大宽度</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ExGridDataColumn(String aColumnTitle, String aColumnName, DataTemplate aCustomTemplate, Boolean aCanSearch = true, Boolean aCanSort = true, ExGridDataFilter aFilter = null, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
		{
			// 容器列头
			this.ColumnTitle = aColumnTitle;
			// 绑定字段
			this.ColumnName = aColumnName;
			// 绑定模板类型
			this.ColumnTemplateType = ExTemplateType.Default;
			// 可查询
			this.CanSearch = aCanSearch;
			// 可排序
			this.CanSort = aCanSort;
			// 列过滤
			this.Filter = aFilter;
			// 值转换器
			this.ValueConverter = aValueConverter;
			// 自定义模板
			this.CustomTemplate = aCustomTemplate;

			// 过滤宽度
			if (aWidth != null)
			{
				// Goes through the hiding Width property so the assigned flag is raised. A null
				// argument leaves the base default in place.
				this.Width = aWidth.Value;
			}

			// 过滤最小宽度
			if (aMinWidth != null)
			{
				this.MinWidth = aMinWidth.Value;
			}

			// 过滤最大宽度
			if (aMaxWidth != null)
			{
				this.MaxWidth = aMaxWidth.Value;
			}
		}

		/// <summary>
		/// 设置格式
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCellTemplate()
		{
			// 解析排序限制
			if (this.CanSort)
			{
				// 支持排序
				this.SortMemberPath = this.ColumnName;
			}
			else
			{
				// 不支持排序
				this.SortMemberPath = String.Empty;
			}

			// 解析过滤功能
			if (this.Filter == null)
			{
				// 取消功能
				this.FilterType = JwDataGridFilterType.None;
				// 过滤选项
				this.FilterEnumSource = null;
			}
			else
			{
				// 过滤功能
				this.FilterType = this.Filter.FilterType;
				// 过滤选项
				this.FilterEnumSource = this.Filter.EnumSource;
			}

			// 创建模板（使用默认模板）
			if (CustomTemplate == null)
			{
				// Only builds the default template when none was supplied, and stores it in
				// CustomTemplate, so a later call reuses that same template instead of building a
				// new one. It is built from ColumnName, ColumnTemplateType and ValueConverter as
				// they stand at the first call.
				CustomTemplate = Templates.CellTemplateFactory.CellTemplate(ColumnName, ColumnTemplateType, ValueConverter);
			}
			// 使用的模板
			this.CellTemplate = CustomTemplate;
			// 设置控件名称
			XamlNameHelper.SetXName(this, ColumnName);
		}
	}
}
