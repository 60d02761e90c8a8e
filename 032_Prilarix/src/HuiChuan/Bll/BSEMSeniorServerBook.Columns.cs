using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // Moved word for word from BSEMSeniorServerBook.cs (out): the selection BSEMSeniorServerBook.PlanSync wraps.
    public partial class BSEMSeniorServerBook
    {
        /// <summary>
        /// A narrower set than IdeaColumns, without RepeatTag, used when editing one column.
        /// </summary>
        private static SqlColumn[] DefaultColumns = new SqlColumn[] {
              (SqlColumn)HuiChuan.SEMSeniorServerBookEditor.EditorTag,
              (SqlColumn)HuiChuan.SEMSeniorServerBookEditor.IdeaId,
              (SqlColumn)HuiChuan.SEMSeniorServerBookEditor.LocalStatus,
        };
    }
}
