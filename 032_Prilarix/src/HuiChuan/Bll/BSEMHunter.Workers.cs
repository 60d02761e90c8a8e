namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMHunter
    {
        // The progress lock of the restore job (.PasteWorkers DeleteBatch hands it to ReportProgress/ExCommand, which lock on it):
        // its text would come from the hidden string table, so it is a name of its own, as BCommandHelper's ExCommandLock is.
        static readonly string RejectTaskTitle = nameof(BSEMHunter) + "." + nameof(RejectTaskTitle);
    }
}
