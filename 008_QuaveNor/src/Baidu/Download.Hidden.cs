using System;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    public partial class Download
    {
        /// <summary>
        /// The report download in the form Download.2 calls it (a row builder given the row's number,
        /// cells and index; no per-row log): DownloadReport.
        /// </summary>
        private void dDx5rbApKtK<TReport, TIndex>(Auth auth, int reportType, int levelOfDetails, int unitOfTime, DownReport down, ProgressGroup progressGroup,
            Action<string, int, TIndex> action, Func<int, string[], TIndex, TReport> func, Func<Auth, TReport[], int> funcIn)
            where TReport : new() where TIndex : new()
        {
            DownloadReport<TReport, TIndex>(auth, reportType, levelOfDetails, unitOfTime, down, progressGroup, action, func, funcIn);
        }
    }
}
