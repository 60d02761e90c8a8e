using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    using Prilarix.Data.V3;
    // Moved word for word from BSEMSenitorLabeltext.cs (out): the selection BSEMSenitorLabeltext.PlanSync wraps.
    public partial class BSEMSenitorLabeltext
    {
        private static SqlColumn[] CachedColumnArray;
    }
}
