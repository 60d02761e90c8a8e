using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.BelnoDex;
using QuaveNor.v3;
using QuaveNor.Ellanix;
using Diagnostics;
using SemImgLinkEditor;
using HuiChuan = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMSeniorImgLink.cs (out): the selection BSEMSeniorImgLink.PlanSync wraps.
    public partial class BSEMSeniorImgLink
    {
	private static SqlColumn[] CachedColumns;
    }
}
