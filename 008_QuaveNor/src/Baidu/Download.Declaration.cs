using System.Web;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
	public partial class Download : BasicApiBaidu, IDownloadApi
	{
	}
}
