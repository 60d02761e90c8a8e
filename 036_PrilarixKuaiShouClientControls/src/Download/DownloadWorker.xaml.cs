// DownloadWorker: the batch download details DownloadMulti opens after a submit (new DownloadWorker(false)),
// which no part of the KuaiShou client holds. It lists the running and waiting downloads of the account pool
// (or, with isShowReport, of the report pool) as they stand when it opens; its only button closes it.
using System.Linq;
using Prilarix.Common;

namespace Prilarix.KuaiShou.Client.Controls.Download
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
                var pool = _isShowReport ? AppConfig.DownReportPool : AppConfig.DownAccountPool;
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
