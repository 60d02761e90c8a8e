/*
 * Runs one upload pass over ids grouped by ETagType: it sizes a percent progress bar from all the
 * id lists, passes each group that is present to its upload step in a fixed order, and then
 * reports Successful, Cancel or Failure from the shared Progress object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Login.V4;
using QuaveNor.Model;
using QuaveNor.SEM.Model;
using QuaveNor;


namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    public partial class UploadManager
    {
        private ProgressState upload(Progress progress, IProgress uploadProgress, Dictionary<ETagType, List<long>> dicList)
        {
            try
            {
                // A null or empty map counts as done before cancellation is checked, so progress
                // is never touched.
                if (dicList == null || dicList.Count == 0) return ProgressState.Successful;
                if (progress.IsCancel) return ProgressState.Cancel;

                int total = 0;

                foreach (var item in dicList)
                {
                    // Null lists add zero, so Keyword with 3 ids, Unit with 2 and a null Label
                    // list give a total of 5.
                    total += (item.Value?.Count ?? 0);
                }

                progress.ValueType = ProgressValueType.Percent;
                progress.MinInterval = -1;
                progress.SetTotalValue(total);

                List<long> tmpList;
                if (dicList.TryGetValue(ETagType.Keyword, out tmpList))//关键词
                {
                    upload_PlainList(progress, tmpList);
                }

                if (dicList.TryGetValue(ETagType.SearchSetting, out tmpList))//推广设置修改
                {
                    List<long> settingIds;
                    upload_SearchSetting(progress, tmpList, out settingIds);
                }

                if (dicList.TryGetValue(ETagType.Material, out tmpList))
                {
                    upload_Material(progress, tmpList);
                }

                if (dicList.TryGetValue(ETagType.Unit, out tmpList))
                {
                    upload_PlainList(progress, tmpList);
                }

                if (dicList.TryGetValue(ETagType.Delete, out tmpList))//删除
                {
                    // For deletes, the ids that upload_SearchSetting hands back are passed to
                    // upload_Label along with the same list.
                    List<long> deleteIds;
                    upload_SearchSetting(progress, tmpList, out deleteIds);
                    upload_Label(progress, tmpList, deleteIds);
                }

                if (dicList.TryGetValue(ETagType.Pause, out tmpList))//暂停
                {
                    // Paused items go through the material step and then the label step, with no
                    // extra ids.
                    upload_Material(progress, tmpList);
                    upload_Label(progress, tmpList, null);
                }

                if (dicList.TryGetValue(ETagType.Label, out tmpList))//一键标签
                {
                    upload_Label(progress, tmpList, null);
                }

                if (progress.IsCancel) return ProgressState.Cancel;
                // Step failures are read back from progress.Tag, and any value above zero makes
                // the pass a Failure, but a cancel is checked first and wins.
                if (MyConvert.ToInt(progress.Tag, 0) > 0) return ProgressState.Failure;

                return ProgressState.Successful;
            }
            catch (Exception err)
            {
                // An exception from any step skips the remaining groups, is logged, and is
                // reported as Failure.
                Log.Default.Error("推广上传遇到错误！", err);
                return ProgressState.Failure;
            }
        }

    }
}
