// The keys the progress reports of these classes share (BTag.Report locks on them and logs them as
// the step's title), named as the pieces of each class use them; each key is its own name, as the
// keys the other pieces of these classes declare.
namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKey
    {
        internal static readonly string CopyProgressTitle = nameof(CopyProgressTitle);
        internal static readonly string ProgressTitle = nameof(ProgressTitle);
        internal static readonly string QiewKj9HQQ = nameof(QiewKj9HQQ);
        internal static readonly string XkNwJ525Uu = nameof(XkNwJ525Uu);
        internal static readonly string lxLw98n98V = nameof(lxLw98n98V);
    }

    public partial class BCrownList
    {
        internal static readonly string ProgressMessage = nameof(ProgressMessage);
        internal static readonly string QSsim42dZd = nameof(QSsim42dZd);
        internal static readonly string Ykbi1AYpci = nameof(Ykbi1AYpci);
    }

    public partial class BCrownStyle
    {
        internal static readonly string CgpioSFZ8g = nameof(CgpioSFZ8g);
        internal static readonly string I1XiAI6aOo = nameof(I1XiAI6aOo);
        internal static readonly string dO0iuSrv3w = nameof(dO0iuSrv3w);
    }

    public partial class BGroup
    {
        internal static readonly string _CurrMethodName = nameof(_CurrMethodName);
        internal static readonly string duOjfVGQxG = nameof(duOjfVGQxG);
        internal static readonly string hVyjT6vtt9 = nameof(hVyjT6vtt9);
        internal static readonly string mZTjantKyK = nameof(mZTjantKyK);
        internal static readonly string o8dj3RUooj = nameof(o8dj3RUooj);
    }

    public partial class BIdea
    {
        internal static readonly string EditProgressText = nameof(EditProgressText);
        internal static readonly string GrK0sjcWeZ = nameof(GrK0sjcWeZ);
        internal static readonly string WEw0gYHpbt = nameof(WEw0gYHpbt);
        internal static readonly string e870D233Ms = nameof(e870D233Ms);
    }

    public partial class BKeyword
    {
        internal static readonly string BkPauseMsg = nameof(BkPauseMsg);
        internal static readonly string BkUnPauseMsg = nameof(BkUnPauseMsg);
        internal static readonly string MoveLock = nameof(MoveLock);
        internal static readonly string YeZ0k3PYMf = nameof(YeZ0k3PYMf);
        internal static readonly string a5u079h9Pa = nameof(a5u079h9Pa);
        internal static readonly string iT00Hn96sV = nameof(iT00Hn96sV);
        internal static readonly string rWA0zFKySM = nameof(rWA0zFKySM);
        internal static readonly string uB03C8K50j = nameof(uB03C8K50j);
        internal static readonly string yfJ08DG8KV = nameof(yfJ08DG8KV);
        internal static readonly string zin3FewSJF = nameof(zin3FewSJF);
    }

    public partial class BPlan
    {
        internal static readonly string Tnl3TnXapm = nameof(Tnl3TnXapm);
    }
}
