using System.Web;
using Prilarix.Common;
using Prilarix.Common.Check;
using Prilarix.Common.Log;
using Prilarix.Data;
using Prilarix.Data.BaiDu;
using Prilarix.Data.ModelBasic.Basic;
using Prilarix.Data.ModelWare.MELNOVIA.Snapshot;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
	public partial class Download : BasicApiBaidu, IDownloadApi
	{
	}
}
