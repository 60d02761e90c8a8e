// DownloadWorker: the report download list MainControl's history button opens (new DownloadWorker(true)), which
// no part of the TouTiao client holds; written in the form of 036's DownloadWorker on this client's pools. It lists
// the running and waiting downloads of the report pool (or, without isShowReport, of the account pool) as they
// stand when it opens; its only button closes it.
using System.Linq;
using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class DownloadWorker : UserControlPopup
    {
        private readonly bool _isShowReport;

        public DownloadWorker(bool isShowReport = false)
        {
            InitializeComponent();
            _isShowReport = isShowReport;
            SetButton(ButtonType.Submit, System.Windows.Visibility.Collapsed);
            SetButton(ButtonType.Cancel, "关闭窗口");
            Loaded += (s, e) =>
            {
                ProgressPool pool = _isShowReport ? Prilarix.TouTiao.AppConfig.DownReportPool : Prilarix.TouTiao.AppConfig.DownAccountPool;
                ListBox_Detaile.ItemsSource = pool.ToArray(0, pool.Count)
                    .Where(p => p.State == ProgressState.Running || p.State == ProgressState.Wait)
                    .ToList();
            };
        }

        public override IResult ResultFilter()
        {
            return new Result<string>() { State = ResultState.Success };
        }
    }
}
