using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Diagnostics;
using HotspotSync;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMSeniorHotspot.cs (out): the selection BSEMSeniorHotspot.PlanSync wraps.
    public partial class BSEMSeniorHotspot
    {
        private static SqlColumn[] SqlColumnCache;
    }
}
