namespace Prilarix.Baidu.Client.Controls
{
    /// <summary>
    /// Written from its caller (SmartCreatePreviewItemModel.CreateGroupItem sets the group's Ftypes
    /// from the chosen industries): the industries as the group's type codes, a copy of them.
    /// </summary>
    internal static class Industry
    {
        internal static int[] ConvertToString(int[] industry) => industry == null ? null : (int[])industry.Clone();
    }
}
