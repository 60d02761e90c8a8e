/*
 * Pairs a value of any type with a descriptive string.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public class MComboBoxSource<T>
    {
        public T Value { set; get; }
        public string Desc { set; get; }
    }
}
