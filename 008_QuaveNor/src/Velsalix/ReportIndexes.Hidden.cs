namespace QuaveNor.Model
{
    // The column positions that the Velsalix Download's report header mappings (008
    // Velsalix/Download.cs) write, under the hidden names they use, and that its report adapters
    // read; the Baidu Download pieces (Baidu/Download.KeywordIndex, .RegionIndex, still out) write and read many of the same
    // names. Like the other positions, each starts at -1 (column not found).

    public partial class AccountReportIndex
    {
        internal volatile int SGGNQCyTUXp = -1;
        internal volatile int r0XNQuARVE1 = -1;
        internal volatile int gyRNQSwnnOL = -1;
        internal volatile int af2NQ67OqLV = -1;
        internal volatile int WPiNQIMR3QZ = -1;
    }

    public partial class GroupReportIndex
    {
        internal volatile int bKcNoUcENgn = -1;
        internal volatile int dTXNo4cwTSC = -1;
        internal volatile int ekcNoXL2hSB = -1;
        internal volatile int vDhNosgAvhh = -1;
        internal volatile int r75NowFdwRj = -1;
        internal volatile int tgHNoPok96u = -1;
        internal volatile int Nd9NoZ41H2R = -1;
    }

    public partial class HourReportIndex
    {
        internal volatile int po6N8wZ8MWy = -1;
        internal volatile int JwaN8PK5gX9 = -1;
        internal volatile int PDXN8ZKbUSd = -1;
        internal volatile int V6PN8TLPYXZ = -1;
        internal volatile int emrN8paYle3 = -1;
        internal volatile int u1nN849pCeT = -1;
        internal volatile int Cc1N8XlDGaC = -1;
    }

    public partial class IdeaReportIndex
    {
        internal volatile int b7jNewyZgXw = -1;
        internal volatile int ravNeVxxWop = -1;
        internal volatile int gUPNekSVLvb = -1;
        internal volatile int RnTNe4D8NO6 = -1;
        internal volatile int wpqNesIOkvK = -1;
        internal volatile int lPUNePhsIsV = -1;
        internal volatile int ye7NeZuND2t = -1;
        internal volatile int irTNeTSZFSb = -1;
    }

    public partial class KeywordReportIndex
    {
        internal volatile int LOENhldAANo = -1;
        internal volatile int rKJNhrS45k1 = -1;
        internal volatile int wM6NhjIFYyX = -1;
        internal volatile int p9INhOOTRyb = -1;
        internal volatile int c1MNhdTBUne = -1;
        internal volatile int J2GNhyyp0G4 = -1;
        internal volatile int vQxNh2P7F4Y = -1;
        internal volatile int JN8NhvoOLQg = -1;
        internal volatile int CuyNhtQnPJd = -1;
    }

    public partial class PlanReportIndex
    {
        internal volatile int k2c50QBcMF4 = -1;
        internal volatile int HFX50iD3tkc = -1;
        internal volatile int yZx50RaHZYD = -1;
        internal volatile int o3b50JE8lJb = -1;
        internal volatile int Ing50K51JpU = -1;
        internal volatile int jrF50VBiVTs = -1;
    }

    public partial class RegionReportIndex
    {
        internal volatile int ls9NdSisFy1 = -1;
        internal volatile int NSQNdm1cI5Y = -1;
        internal volatile int Qf0Ndr96UcC = -1;
        internal volatile int v66Ndj0mMJ8 = -1;
        internal volatile int acyNddjYfF5 = -1;
        internal volatile int gBhNdlGWPYJ = -1;
        internal volatile int IpONdLDLExt = -1;
        internal volatile int pAGNdOr56lm = -1;
        internal volatile int fHXNd6IV9fJ = -1;
        internal volatile int BhyNdI8OYJq = -1;
    }

    public partial class SearchwordReportIndex
    {
        internal volatile int MCrNp3iladk = -1;
        internal volatile int G8RNpGNeh7D = -1;
        internal volatile int T4WNpAULYZZ = -1;
        internal volatile int hcpNpuNdVCi = -1;
        internal volatile int S7YNpBfbjm0 = -1;
        internal volatile int Ci7NpDuWbsA = -1;
        internal volatile int eeLNpqfjV5i = -1;
        internal volatile int jTCNp7G9n3L = -1;
        internal volatile int xmlNpSVvXNd = -1;
        internal volatile int Q6mNp6kv2gY = -1;
        internal volatile int XXPNpIK44To = -1;
        internal volatile int b61NpMlWgOs = -1;
        internal volatile int vVUNpCldcRX = -1;
        internal volatile int jUPNpmMFYCd = -1;
    }
}
