namespace Prilarix.ExControl.AutoControls
{
    /// <summary>
    /// The property keys the auto controls read from their ContentPropertys dictionary. The combo
    /// box's item list comes under "ContentItems", the key the editors' ControlHelper gives a JSON
    /// list of items.
    /// </summary>
    internal static class XmlKey
    {
        internal static class AutoComboBox
        {
            internal const string Content = "ContentItems";
        }
    }

    /// <summary>
    /// The wildcard texts ExAutoEditText inserts. The keyword tags wrap a selection and are one
    /// character each (the caret lands two characters after the selection's end); the region
    /// buttons insert the province/city wildcard.
    /// </summary>
    internal static class Const
    {
        internal const string 关键词类型前置 = "{";
        internal const string 关键词类型后置 = "}";
        internal const string 省市类型关键词 = "{省市}";
        internal const string 百度省市关键词 = "{省市}";
    }
}
