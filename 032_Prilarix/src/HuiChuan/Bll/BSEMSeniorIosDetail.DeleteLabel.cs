namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIosDetail
    {
        /// <summary>
        /// The lock label of the delete job (BSEMSeniorIosDetail.EditWorkers: ReportProgress, ExCommand and the
        /// count lock take it); one string shared by all of the job's workers.
        /// </summary>
        internal static readonly string DeleteLabel = nameof(BSEMSeniorIosDetail) + "." + nameof(DeleteLabel);
    }
}
