/*
 * Mobile, not the member named Default, is 0 and the enum's default.
 */
namespace Prilarix.Editor.BaiduSEM.Model.Import
{
    public enum UrlOperat
    {
        Mobile = 0,
        Default = 1,
    }
}
