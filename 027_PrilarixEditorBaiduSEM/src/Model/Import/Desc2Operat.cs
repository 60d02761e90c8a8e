/*
 * Desc2 options: Reserve is 0, which makes it the enum's default value.
 */
namespace Prilarix.Editor.BaiduSEM.Model.Import
{
    public enum Desc2Operat
    {
        Reserve = 0,
        Ignore = 1,
    }
}
