using System;
using System.IO;
using System.Linq;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;

// The names the senior-update popup (ModuleSeniorUpdate, opened by the HuiChuan keyword and group screens) gives its
// texts, file check and progress, handing on to what the client has.

namespace Prilarix.LanmeNia.Client.Controls.Modules
{
    // LN.Get(n): the hidden-string lookup; like the client's others it answers "#" and the number; nothing is decoded.
    internal static class LN
    {
        internal static string Get(int aId) => "#" + aId;
    }

    // CustomCheck.SeniorUpdate_Csv(path) (【修改-文件校验】): the picked file's check; an empty answer when its header holds
    // the columns CsvUpdate's rows (MCsvImport) read the edit from, else the message the popup shows.
    internal static class CustomCheck
    {
        internal static string SeniorUpdate_Csv(string path)
        {
            string header;
            using (StreamReader reader = new StreamReader(path, FileHelper.GetFileType(path)))
            {
                header = reader.ReadLine() ?? string.Empty;
            }
            var names = header.Split(',').Select(name => name.Trim().Trim('"')).ToList();
            foreach (string name in new[] { "修改类型*", "修改值*" })
            {
                if (!names.Contains(name))
                {
                    return "缺少列：" + name;
                }
            }
            return string.Empty;
        }
    }

    // progress.Run(title, tip, action, owner, delay): the progress popup, as ProgressRun shows it.
    internal static class SeniorUpdateProgressExtensions
    {
        internal static void Run(this Progress progress, string title, string tip, Action<CustomProgress> action, System.Windows.Window owner, int delayTime) => progress.ProgressRun(title, tip, action);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // y.FinishProgress() (ModuleSeniorUpdate): the work is done, as Complete reports it.
        internal void FinishProgress() => ReportFinish();
    }
}
