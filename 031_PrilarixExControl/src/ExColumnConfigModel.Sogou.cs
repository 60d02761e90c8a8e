namespace Prilarix.ExControl
{
    /// <summary>
    /// The form the Sogou SEM client's ColumnConfigHelper (030) builds its default columns in: title,
    /// width, cell kind, column, property name, position, shown and shown-by-default, and a last text that
    /// every caller leaves empty and nothing reads. The property name is the column's key (ColumnName).
    /// </summary>
    public partial class ExColumnConfigModel
    {
        public ExColumnConfigModel() { }

        public ExColumnConfigModel(string aName, double aWidth, Prilarix.ExControl.ColumnType aColumnType, string aColumn, string aPropertyName, int aIndex, bool aIsShow, bool aIsDefaultShow, string aText)
        {
            Name = aName;
            Width = aWidth;
            ColumnType = aColumnType;
            Column = aColumn;
            PropertyName = aPropertyName;
            ColumnName = aPropertyName;
            Index = aIndex;
            OriIndex = aIndex;
            IsShow = aIsShow;
            IsDefaultShow = aIsDefaultShow;
        }

        /// <summary>
        /// 单元格类型
        /// </summary>
        public Prilarix.ExControl.ColumnType ColumnType { get; set; }

        /// <summary>
        /// 数据列
        /// </summary>
        public string Column { get; set; }

        /// <summary>
        /// 绑定属性名
        /// </summary>
        public string PropertyName { get; set; }

        // The names the Sogou client's ColumnConfigHelper.MergeOriganizeExGridConfigModels (030) reads and
        // writes, handed on to the built ones: shown, custom indicator column, its title and its data column
        // (not saved twice in the column config).
        [Newtonsoft.Json.JsonIgnore] public bool Visible { get => IsShow; set => IsShow = value; }
        [Newtonsoft.Json.JsonIgnore] public bool custom { get => IsSelf; set => IsSelf = value; }
        [Newtonsoft.Json.JsonIgnore] public string title { get => Name; set => Name = value; }
        [Newtonsoft.Json.JsonIgnore] public string field { get => Column; set => Column = value; }
    }

    /// <summary>
    /// The cell kinds the Sogou client's default columns name (030 ColumnConfigHelper).
    /// </summary>
    public enum ColumnType
    {
        Text,
        Number,
        Image,
        Date
    }
}
