/*
 * Runs the steps of a staged job that fetches an account's bulk export files and imports them,
 * where each step takes its own Progress task plus the parent step that came before it. The
 * file-id, status and path holders keep the values returned by the bulk job service: the id goes
 * into a task Tag, the generation flag into a field, and a BulkFile that pairs the id with the
 * returned paths goes into a task Tag. The Load methods cast a finished parent's Tag to that
 * BulkFile and copy one of its remote files into a local folder named after the file id. Each of
 * them also puts the destination path in its own task's Tag. The ImportState save steps take a
 * file path from a finished parent's Tag, insert the parsed records in batches and then delete the
 * file. The two Map methods record where known header texts sit in a row.
 */
using QuaveNor.Baidu.Api;
using Prilarix.Common;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.IO;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 百度推广下载账户报告文件
    /// </summary>
    public partial class Download : BasicApiBaidu, IApiAudit
    {
        /// <summary>
        /// 保存创意与关键词
        /// </summary>
        private sealed partial class ImportState
        {
            /// <summary>
            /// Gets its input path by calling ToString on the parent's Tag. It reads ideas lazily
            /// through kfv.ReadIdeas and flushes them in batches of 5000. For example, 12000 ideas
            /// are saved as 5000 and 5000 inside the loop, then 2000 after it, with reported totals
            /// of 5000, 10000 and 12000. Progress goes to csvIdea, not to task. An empty file
            /// inserts nothing, yet it is still deleted and the step still returns Finish.
            /// </summary>
            internal ProgressState SaveIdeas(Progress task, IProgress parent)
            {
                // A missing or unfinished parent stops the step with Abnormal before any file is
                // read, so later steps see this failure instead of a half-imported file.
                if (parent == null || parent.State != ProgressState.Finish) return ProgressState.Abnormal;
                var file = parent.Tag.ToString();
                // Passes the same path on in this task's Tag.
                task.Tag = file;
                var saved = 0;
                var batch = new List<IdeaInfo>();
                foreach (var idea in kfv.ReadIdeas(task, file))
                {
                    batch.Add(idea);
                    // Records build up until the list holds exactly 5000, so no single insert call
                    // gets more than that.
                    if (batch.Count < 5000) continue;
                    Methods.IdeaInfo_AddArray(auth, batch.ToArray());
                    saved += batch.Count;
                    batch.Clear();
                    // The value set is the running total saved so far, not the size of this batch.
                    csvIdea.SetValue(saved);
                }
                // Flushes the final partial batch; without this, up to 4999 trailing records would
                // never be saved.
                if (batch.Count > 0)
                {
                    Methods.IdeaInfo_AddArray(auth, batch.ToArray());
                    saved += batch.Count;
                    batch.Clear();
                    csvIdea.SetValue(saved);
                }
                // Deletion is requested only after all inserts return; if an insert throws, this
                // line is not reached and the file stays.
                FileManager.AsynDeleteFile(new string[] { file });
                return ProgressState.Finish;
            }

            /// <summary>
            /// Works like SaveIdeas but for keywords read through kfv.ReadKeywords, and it reports
            /// the running total on task itself.
            /// </summary>
            internal ProgressState SaveKeywords(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Finish) return ProgressState.Abnormal;
                var file = parent.Tag.ToString();
                task.Tag = file;
                var saved = 0;
                var batch = new List<KeywordInfo>();
                foreach (var keyword in kfv.ReadKeywords(task, file))
                {
                    batch.Add(keyword);
                    if (batch.Count < 5000) continue;
                    Methods.KeywordInfo_AddArray(auth, batch.ToArray());
                    saved += batch.Count;
                    batch.Clear();
                    task.SetValue(saved);
                }
                if (batch.Count > 0)
                {
                    Methods.KeywordInfo_AddArray(auth, batch.ToArray());
                    saved += batch.Count;
                    batch.Clear();
                    task.SetValue(saved);
                }
                FileManager.AsynDeleteFile(new string[] { file });
                return ProgressState.Finish;
            }
        }

        /// <summary>
        /// 记录文件编号
        /// </summary>
        private sealed class FileIdState
        {
            /// <summary>
            /// Must be assigned before KeepFileId runs, because that method writes into its Tag.
            /// </summary>
            public Progress task;

            /// <summary>
            /// Stores only the returned fileId; the rest of the response is dropped.
            /// </summary>
            internal void KeepFileId(Api.BulkJobService.getAllObjectsResponse data)
            {
                task.Tag = data.fileId;
            }
        }

        /// <summary>
        /// 查询文件生成状态
        /// </summary>
        private sealed class FileStatusState
        {
            /// <summary>
            /// Must be set before GetStatus is called, since it is sent as-is to the service.
            /// </summary>
            public string fileId;
            /// <summary>
            /// Stays 0 until KeepStatus is called, and after that holds the most recent value the
            /// service returned.
            /// </summary>
            public int isGenerated;

            /// <summary>
            /// Makes one status query per call; any repeat polling has to be driven by the caller.
            /// </summary>
            internal Result<Api.BulkJobService.getFileStatusResponse> GetStatus(AuthHeader head)
            {
                return Download.BulkService.getFileStatus(head, fileId);
            }

            internal void KeepStatus(Api.BulkJobService.getFileStatusResponse data)
            {
                isGenerated = data.isGenerated;
            }
        }

        /// <summary>
        /// 查询文件地址
        /// </summary>
        private sealed class FilePathState
        {
            public string fileId;
            public Progress task;

            /// <summary>
            /// Queries the paths for fileId, which must already be set.
            /// </summary>
            internal Result<Api.BulkJobService.FilePathType> GetPath(AuthHeader head)
            {
                return Download.BulkService.getFilePath(head, fileId);
            }

            /// <summary>
            /// Bundles the id and the returned paths into one BulkFile. The Load methods later cast
            /// a finished parent's Tag to this type.
            /// </summary>
            internal void KeepPath(Api.BulkJobService.FilePathType data)
            {
                var file = new BulkFile();
                file.SetFileId(fileId);
                file.SetFilePaths(data);
                task.Tag = file;
            }
        }

        /// <summary>
        /// 加载数据模型
        /// </summary>
        /// <param name="task"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        private static ProgressState PortCount_LoadModel(Progress task, IProgress parent)
        {
            // Copies the campaign file to <folder>/<fileId>/csv_data. The Tag is set before the
            // copy, so it holds the path even if the copy fails. A parent Tag that is not a
            // BulkFile makes the cast throw.
            if (parent == null || parent.State != ProgressState.Finish) return ProgressState.Abnormal;
            var file = (BulkFile)parent.Tag;
            var newname = Path.Combine(QuaveNor.Config.GetFolder(StringTable.Get(169740)), file.GetFileId(), $@"csv_data");
            task.Tag = newname;
            return task_CopyFile(task, file.GetFilePaths().campaignFilePath, newname);
        }

        /// <summary>
        /// 加载数据模型
        /// </summary>
        /// <param name="task"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        private static ProgressState LoadUnits(Progress task, IProgress parent)
        {
            // Same pattern as the campaign loader, but it copies the adgroup file to csv_unit in
            // the same per-id folder.
            if (parent == null || parent.State != ProgressState.Finish) return ProgressState.Abnormal;
            var file = (BulkFile)parent.Tag;
            var newname = Path.Combine(QuaveNor.Config.GetFolder(StringTable.Get(169740)), file.GetFileId(), $@"csv_unit");
            task.Tag = newname;
            return task_CopyFile(task, file.GetFilePaths().adgroupFilePath, newname);
        }

        /// <summary>
        /// 加载数据模型
        /// </summary>
        /// <param name="task"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        private static ProgressState LoadKeyword(Progress task, IProgress parent)
        {
            // Copies the keyword file to csv_keyword. All four loaders share the fileId folder, so
            // one export's files sit side by side.
            if (parent == null || parent.State != ProgressState.Finish) return ProgressState.Abnormal;
            var file = (BulkFile)parent.Tag;
            var newname = Path.Combine(QuaveNor.Config.GetFolder(StringTable.Get(169740)), file.GetFileId(), $@"csv_keyword");
            task.Tag = newname;
            return task_CopyFile(task, file.GetFilePaths().keywordFilePath, newname);
        }

        /// <summary>
        /// 加载数据模型
        /// </summary>
        /// <param name="task"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        private static ProgressState LoadCreative(Progress task, IProgress parent)
        {
            // Copies the creative file to csv_creative under the same per-id folder.
            if (parent == null || parent.State != ProgressState.Finish) return ProgressState.Abnormal;
            var file = (BulkFile)parent.Tag;
            var newname = Path.Combine(QuaveNor.Config.GetFolder(StringTable.Get(169740)), file.GetFileId(), $@"csv_creative");
            task.Tag = newname;
            return task_CopyFile(task, file.GetFilePaths().creativeFilePath, newname);
        }

        /// <summary>
        /// 复制文件
        /// </summary>
        /// <param name="task"></param>
        /// <param name="filename"></param>
        /// <param name="newname"></param>
        /// <returns></returns>
        static ProgressState task_CopyFile(Progress task, string filename, string newname)
        {
            // Copies as UTF-8 through FileTools.CopyFile and returns whatever state that call
            // reports, so copy failures reach the pipeline as the step's result.
            return FileTools.CopyFile(task, filename, newname, FileEncoding.UTF8编码, 3);
        }

        /// <summary>
        /// 映射计划列
        /// </summary>
        /// <param name="key"></param>
        /// <param name="i"></param>
        /// <param name="index"></param>
        private static void MapPlanIndex(string key, int i, PlanIndex index)
        {
            // Compares one header text against string-table entries in order, and the first match
            // stores the column position i in its field. A key that matches nothing leaves index
            // unchanged. Column14 and Column15 each accept either of two header texts. For
            // example, a key equal to the first entry found at position 0 sets Column1 to 0.
            if (key == StringTable.Get(316182)) index.Column1 = i;
            else if (key == StringTable.Get(316206)) index.Column2 = i;
            else if (key == StringTable.Get(316234)) index.Column3 = i;
            else if (key == StringTable.Get(322476)) index.Column4 = i;
            else if (key == StringTable.Get(316250)) index.Column5 = i;
            else if (key == StringTable.Get(322500)) index.Column6 = i;
            else if (key == StringTable.Get(215780)) index.Column7 = i;
            else if (key == StringTable.Get(312546)) index.Column8 = i;
            else if (key == StringTable.Get(322524)) index.Column9 = i;
            else if (key == StringTable.Get(322546)) index.Column10 = i;
            else if (key == StringTable.Get(316278)) index.Column11 = i;
            else if (key == StringTable.Get(316300)) index.Column12 = i;
            else if (key == StringTable.Get(316330)) index.Column13 = i;
            else if (key == StringTable.Get(316370) || key == StringTable.Get(322574)) index.Column14 = i;
            else if (key == StringTable.Get(322648) || key == StringTable.Get(322686)) index.Column15 = i;
            else if (key == StringTable.Get(316390)) index.Column16 = i;
            else if (key == StringTable.Get(322746)) index.Column17 = i;
            else if (key == StringTable.Get(322762)) index.Column18 = i;
            else if (key == StringTable.Get(322800)) index.Column19 = i;
            else if (key == StringTable.Get(322844)) index.Column20 = i;
            else if (key == StringTable.Get(322872)) index.Column21 = i;
            else if (key == StringTable.Get(322914)) index.Column22 = i;
            else if (key == StringTable.Get(322946)) index.Column23 = i;
        }

        /// <summary>
        /// 映射单元列
        /// </summary>
        /// <param name="key"></param>
        /// <param name="i"></param>
        /// <param name="ind"></param>
        private static void MapGroupIndex(string key, int i, GroupIndex ind)
        {
            // Same first-match scheme for ad group headers. Some entries are shared with the plan
            // mapping but land in different fields: entry 215780 sets Column5 here but Column7
            // there, and entry 322500 sets Column7 here but Column6 there.
            if (key == StringTable.Get(316182)) ind.Column1 = i;
            else if (key == StringTable.Get(316410)) ind.Column2 = i;
            else if (key == StringTable.Get(316432)) ind.Column3 = i;
            else if (key == StringTable.Get(316458)) ind.Column4 = i;
            else if (key == StringTable.Get(215780)) ind.Column5 = i;
            else if (key == StringTable.Get(312546)) ind.Column6 = i;
            else if (key == StringTable.Get(322500)) ind.Column7 = i;
            else if (key == StringTable.Get(322546)) ind.Column8 = i;
            else if (key == StringTable.Get(316300)) ind.Column9 = i;
            else if (key == StringTable.Get(316330)) ind.Column10 = i;
            else if (key == StringTable.Get(316684)) ind.Column11 = i;
            else if (key == StringTable.Get(322990)) ind.Column12 = i;
            else if (key == StringTable.Get(323024)) ind.Column13 = i;
            else if (key == StringTable.Get(323058)) ind.Column14 = i;
            else if (key == StringTable.Get(323102)) ind.Column15 = i;
        }

        /// <summary>
        /// 转换单元
        /// </summary>
        /// <param name="aline"></param>
        /// <param name="arry"></param>
        /// <param name="ind"></param>
        /// <returns></returns>
        private static GroupInfo ToGroupInfo(int aline, string[] arry, GroupIndex ind)
        {
            // Converts one split row using the positions in ind, through AdapterGroupFile.
            return new AdapterGroupFile(arry, ind).ToModel();
        }
    }
}
