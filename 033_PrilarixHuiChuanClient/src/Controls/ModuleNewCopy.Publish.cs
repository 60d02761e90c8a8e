/*
 * Publishes copied account groups in parallel, counting successes and collecting failed results
 * under a lock. The operation is marked finished only when that success count equals the combined
 * size of every upload-mode collection gathered first. It then turns off the loading indicators
 * and updates the error marker from the copy rows' publish statuses.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using static QuaveNor.Extensions;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.SDKV3;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Runtime;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using ResultMarkType = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Interaction logic for ModuleNewCopy.xaml
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        private void PublishButtonClick()
        {
            var groups = GetGroupUploadModes();
            var plans = GetPlanUploadModes();
            var ideas = GetIdeaUploadModes();
            var semIdeas = GetSemIdeaUploadModes();
            var keywords = GetKeywordUploadModes();

            // The total spans all five collections, e.g. 3 groups plus 2 plans plus 0 of the rest
            // gives 5.
            var allCount = groups.Count + plans.Count + ideas.Count + semIdeas.Count + keywords.Count;
            int publishCount = 0;
            int publishSuccessCount = 0;

            var results = new List<Result<ModuleAccountCopyItem>>();
            // The body runs concurrently per group, so every write to shared state in it needs
            // synchronization.
            Parallel.ForEach(groups, (group, state) =>
            { //分组发布
                {
                    string accountId = group.AccountId.ToString();
                    string groupName = string.Empty;
                    var result = CopyAccountGroup(group); //发布分组
                    if (result.State == ResultMarkType.Success)
                    {
                        // Interlocked keeps increments from concurrent iterations from overwriting
                        // each other.
                        System.Threading.Interlocked.Increment(ref publishSuccessCount);
                    }
                    else
                    {
                        // List<T> is not thread-safe, so the lock serializes adds of failed
                        // results.
                        lock (results)
                        {
                            results.Add(result);
                        }
                    }

                    publishCount++;
                }
            });
            // Parallel.ForEach returns only after all iterations finish, so the count is final
            // here; with 3 successful groups against a total of 5, IsFinish stays unset.
            if (publishSuccessCount == allCount)
            {
                IsFinish = true;
            }

            // Loading stops only after every group has been attempted, whether it succeeded or
            // failed.
            Loading(false);
            ButtonLoading(false);

            InvokeHelper.Invoke(() =>
            {
                // The error marker is visible if any entry in CopyRows has a Fail publish
                // status, and collapsed otherwise.
                JwButtonImage_PublishStatus_Error.Visibility = (CopyRows.Exist(m => m.PublishStatus == ENewCopyPublishStatus.Fail) ? Visibility.Visible : Visibility.Collapsed);
            });
        }
    }
}
