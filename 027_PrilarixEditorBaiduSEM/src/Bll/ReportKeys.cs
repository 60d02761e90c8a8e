// The keys the progress reports of these classes share (BTag.Report locks on them and logs them as
// the step's title), named as the pieces of each class use them; each key is its own name, as the
// keys the other pieces of these classes declare.
namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BKeyword
    {
        internal static readonly string tpVpCK377E = nameof(tpVpCK377E);
    }
}
