/*
 * Desc1 options: Reserve is 0 and so is the enum's default value.
 */
namespace Prilarix.Editor.BaiduSEM.Model.Import
{
    public enum Desc1Operat
    {
        Reserve = 0,
        Splite = 1,
    }
}
