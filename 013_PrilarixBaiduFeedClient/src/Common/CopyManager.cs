/*
 * Copies selected plans, groups or ideas and puts the combined text on the clipboard. Each public
 * method follows one pattern inside a Progress run. It loads search keys through the first
 * delegate, maps them to account IDs and item IDs through the second, then calls the matching
 * B-layer Copy once per account in parallel, appending each result to one builder under a lock.
 * Afterwards, cancellation or an empty key list ends the method without touching the clipboard.
 * Otherwise the text is set through InvokeHelper, and any exception caught here is logged rather
 * than rethrown.
 */
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Prilarix.Data.V3;
using System.Windows.Threading;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// 复制方案、单元、创意
    /// </summary>
    public class CopyManager
    {
        /// <summary>
        /// aMaxCount is only the initial range reported to the progress bar, and _Key is forwarded
        /// unchanged to BPlan.Copy for every account.
        /// </summary>
        public static void CopyPlan(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool _Key = false)
        {
            try
            {
                // The localized string fetched here serves as the lock object that serializes
                // appends from the parallel account workers.
                var _lock = LanguageHelper.Get(395);
                var _Builder = new StringBuilder();
                {
                    var _guid = LanguageHelper.Get(383);
                    List<SearchKey> _Keys = null;
                    // The same localized text is both the Progress constructor argument and the
                    // RunAsync identifier.
                    var _Progress = new Progress(_guid);
                    _Progress.RunAsync(_guid, LanguageHelper.Get(388), (aProgress) =>
                    {
                        // Progress starts at 0 of aMaxCount before any keys are loaded.
                        aProgress.ReportProgress(0, aMaxCount);
                        _Keys = aGetKey?.Invoke();
                        // With no keys the callback returns without calling Complete, and the
                        // matching check after RunAsync also returns, so the clipboard stays
                        // unchanged.
                        if (_Keys == null || _Keys.Count == 0)
                        {
                            return;
                        }
                        var _Dic = aConvert?.Invoke(_Keys);
                        var _accounts = _Dic.Keys.ToList();
                        // Accounts run concurrently, so the order in which their texts land in the
                        // builder is not fixed.
                        Parallel.ForEach(_accounts, (account) =>
                        {
                            // TotalValue is one property shared by all workers, and each sets it
                            // to its own account's item count.
                            _Progress.TotalValue = _Dic[account].Count;
                            // The platform comes from the first key whose DBIndex.ID equals the
                            // account; for keys with IDs 7, 7 and 9, account 7 uses the first of
                            // the two ID-7 keys.
                            var _text = BPlan.Copy(_Keys.Find(p => p.DBIndex.ID == account).DBIndex.RealPlat, account, _Dic[account], _Progress, _Key);
                            lock (_lock)
                            {
                                _Builder.Append(_text);
                            }
                        });

                        aProgress.Complete();
                    });
                    // Cancelling and loading no keys both leave the clipboard untouched.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        return;
                    }
                }
                // The clipboard write is routed through InvokeHelper, and MyClipboard retries it
                // if the clipboard is busy.
                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                });
            }
            catch (Exception ex)
            {
                // Errors are logged under the same localized text used as the lock, and the method
                // then returns normally.
                LogHelper.Log.Error(LanguageHelper.Get(395), ex);
            }
        }

        /// <summary>
        /// 复制单元
        /// </summary>
        public static void CopyGroup(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool _Key = false)
        {
            // Follows the CopyPlan flow step for step; only the localized texts and the
            // per-account BGroup.Copy call differ.
            try
            {
                var _lock = LanguageHelper.Get(396);
                var _Builder = new StringBuilder();
                {
                    var _guid = LanguageHelper.Get(389);
                    List<SearchKey> _Keys = null;
                    var _Progress = new Progress(_guid);
                    _Progress.RunAsync(_guid, LanguageHelper.Get(388), (aProgress) =>
                    {
                        aProgress.ReportProgress(0, aMaxCount);
                        _Keys = aGetKey?.Invoke();
                        if (_Keys == null || _Keys.Count == 0)
                        {
                            return;
                        }
                        var _Dic = aConvert?.Invoke(_Keys);
                        var _accounts = _Dic.Keys.ToList();
                        Parallel.ForEach(_accounts, (account) =>
                        {
                            _Progress.TotalValue = _Dic[account].Count;
                            // Each account's item ID list from the map is passed whole to
                            // BGroup.Copy, together with the shared progress object and the _Key
                            // flag.
                            var _text = BGroup.Copy(_Keys.Find((p) => p.DBIndex.ID == account).DBIndex.RealPlat, account, _Dic[account], _Progress, _Key);
                            lock (_lock)
                            {
                                _Builder.Append(_text);
                            }
                        });

                        aProgress.Complete();
                    });
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        return;
                    }
                }
                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                });
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(LanguageHelper.Get(396), ex);
            }
        }

        /// <summary>
        /// 复制创意
        /// </summary>
        public static void CopyIdea(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool _Key = false)
        {
            // Same sequence again, with BIdea.Copy producing each account's text.
            try
            {
                var _lock = LanguageHelper.Get(397);
                var _Builder = new StringBuilder();
                {
                    var _guid = LanguageHelper.Get(390);
                    List<SearchKey> _Keys = null;
                    var _Progress = new Progress(_guid);
                    _Progress.RunAsync(_guid, LanguageHelper.Get(388), (aProgress) =>
                    {
                        aProgress.ReportProgress(0, aMaxCount);
                        _Keys = aGetKey?.Invoke();
                        if (_Keys == null || _Keys.Count == 0)
                        {
                            return;
                        }
                        var _Dic = aConvert?.Invoke(_Keys);
                        var _accounts = _Dic.Keys.ToList();
                        // Parallel.ForEach returns only after every account has been processed, so
                        // Complete below runs once all texts are appended.
                        Parallel.ForEach(_accounts, (account) =>
                        {
                            _Progress.TotalValue = _Dic[account].Count;
                            var _text = BIdea.Copy(_Keys.Find(p => p.DBIndex.ID == account).DBIndex.RealPlat, account, _Dic[account], _Progress, _Key);
                            lock (_lock)
                            {
                                _Builder.Append(_text);
                            }
                        });

                        aProgress.Complete();
                    });
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        return;
                    }
                }
                InvokeHelper.Invoke(() =>
                {
                    // The concatenated text for all accounts is written in a single clipboard
                    // call.
                    MyClipboard.SetDataObject(_Builder.ToString());
                });
            }
            catch (Exception ex)
            {
                // Logged with text 397, distinct from the 395 and 396 used by the plan and group
                // copies.
                LogHelper.Log.Error(LanguageHelper.Get(397), ex);
            }
        }
    }
}
