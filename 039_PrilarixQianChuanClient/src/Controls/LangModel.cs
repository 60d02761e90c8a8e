// The plan screen's text table (LangModel.Instance.LangN, PlanControl), which no part holds: like the
// client's other hidden texts, each text answers the hidden-string lookups' placeholder, "#" and its number.
namespace Prilarix.QianChuan.Client.Controls
{
    public sealed class LangModel
    {
        public static readonly LangModel Instance = new LangModel();

        public string Lang6 => "#6";
        public string Lang8 => "#8";
        public string Lang9 => "#9";
        public string Lang10 => "#10";
        public string Lang15 => "#15";
        public string Lang25 => "#25";
        public string Lang26 => "#26";
        public string Lang29 => "#29";
        public string Lang32 => "#32";
        public string Lang33 => "#33";
        public string Lang41 => "#41";
        public string Lang42 => "#42";
        public string Lang51 => "#51";
        public string Lang53 => "#53";
        public string Lang55 => "#55";
        public string Lang56 => "#56";
        public string Lang179 => "#179";
    }
}
