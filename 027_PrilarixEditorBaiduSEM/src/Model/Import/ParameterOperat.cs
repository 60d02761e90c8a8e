/*
 * Three-state parameter choice, where None is 0 and is the default.
 */
namespace Prilarix.Editor.BaiduSEM.Model.Import
{
    public enum ParameterOperat
    {
        None = 0,
        No=1,
        Yes=2,
    }
}
