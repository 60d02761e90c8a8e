using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Bll
{
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    // The goods-hologram screen's Delete (also what .4's BindComponentGoodsHologram hands the source rows to),
    // moved word for word from BComponentGoodsHologram.cs, whose other entry points stand on another version's
    // data API (HuiChuan.ComponentGoodsHologram.GetCache, Log.WriteLog) and stay out (README).
    public partial class BComponentGoodsHologram
    {
        #region 删除
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            // _Count counts successful deletes across all workers and is raised with Interlocked.
            int _Count = 0;
            string _Lock = "lock";
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var index = DBKeyHelper.GetDBIndex(acc);
                var categorys = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);


                Parallel.ForEach(categorys,
                category =>
                    {
                        try
                        {
                            foreach (var id in category)
                            {

                                #region 更新进度条
                                if (aProgress != null)
                                {
                                    if (aProgress.IsCancel)
                                    {
                                        return;
                                    }
                                    //进度条显示
                                    lock (progressLock)
                                    {
                                        // The title shows how many deletes have succeeded so far,
                                        // not the position of the current item.
                                        aProgress.Title = "正在删除第  " + _Count + "个";
                                    }
                                    lock (_Lock)
                                    {
                                        if (aProgress != null)
                                        {
                                            int count = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                                            count++;
                                            aProgress.SetValue(count);
                                        }

                                    }


                                    #endregion

                                }

                                #region 删素材
                                // Only the list entry is removed here. An ID that deletes nothing,
                                // zero or less, is skipped and not counted.
                                long n = BComponentList.Delete(index, id);
                                if (n <= 0)
                                {
                                    continue;
                                }

                                Interlocked.Increment(ref _Count);

                                #endregion
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Logger.Error("批量删除报错", ex);
                        }
                    });

                // If cancelled, 0 is returned even though some items may already be deleted.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量删除报错", ex);
                return _Count;
            }
        }
        #endregion
    }
}
