/*
 * Groups the option values chosen for an import, one property per setting type from
 * Prilarix.ExControl, with no logic of its own.
 */
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Model.Import
{
    public class ImportSettingModel
    {
        public ImportOperat ImportOpt { get; set; }

        public UrlOperat UrlOpt { get; set; }

        public Desc2Operat Desc2Opt { get; set; }

        public Desc1Operat Desc1Opt { get; set; }

        public NoWordOperat NoWord1Opt { get; set; }

        public ParameterOperat ParameterOpt { get; set; }
    }
}
