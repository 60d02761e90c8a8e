/*
 * Logo and image-library files are fetched from Huichuan into a material folder where each file is
 * named by its MD5 hash and extension, and the id-to-MD5 records are kept in step through
 * DataManager. The report methods query data one day at a time, save the collected rows to files
 * and build a message listing the failed days. Today's account-level OCPC paid cost is written
 * through DataManager. ReportBeforeGet sets up the progress bar and then runs the index, balance,
 * OCPC and report steps through CallStepsWithProgress. The account and plan methods call the API
 * on a worker task and either wrap the result or report a failure.
 */
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.QH360;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace QuaveNor.Lanmenia
{
    public partial class Download : BasicApiHuichuan, IDownload
    {
        void IDownload.Md5(Auth auth)
        {
        }

        /// <summary>
        /// Fetches the logo list and downloads, at most three at a time, only the logos with no
        /// stored MD5 record or whose recorded file is missing. New id-to-MD5 records are saved in
        /// one batch after the loop. Returns Error when the list query fails or any logo throws. A
        /// null list counts as Ok with nothing to do.
        /// </summary>
        async Task<ProgressState> IDownload.Logo(Auth auth, Progress task, IProgress parent)
        {
            var logoData = ApiHc.Basics_QueryLogo(auth);
            if (logoData.Status != EReturnStatus.成功)
            {
                task.SetText("获取标志失败！");
                return ProgressState.Error;
            }

            var logos = logoData.Datas;
            if (logos == null) return ProgressState.Ok;
            var state = ProgressState.Ok;
            var sInfos = new ConcurrentBag<LogoMd5Info>();
            var materialPath = DataManager.Methods.GetUserMaterialPath(EPlatform.Huichuan, EForderType.Image);
            var materialTmpPath = Config.GetDownMaterialFilePath("images");
            var lLogoIds = logos.Select(o => o.LogoId.Value).ToArray();
            // Both DataManager calls run before the parallel loop, and the loop only reads lMd5s
            // afterwards.
            DataManager.Methods.LogoMd5_DeleteArray(auth, lLogoIds, false);//删除错的
            var lMd5s = DataManager.Methods.LogoMd5_ListArray(auth, lLogoIds);//获取正确的
            #region 下载
            Parallel.ForEach(logos, new ParallelOptions { MaxDegreeOfParallelism = 3 }, logo =>
            {
                try
                {
                    // After one logo has thrown, each later iteration returns at once, so one
                    // error stops further work but not iterations already running.
                    if (state != ProgressState.Ok) return;
                    // A record is not enough to skip a logo: the file named md5, separator,
                    // extension must also exist in the material folder. Otherwise the logo is
                    // downloaded again and a new record is added.
                    var info = (from a in lMd5s where a.Id == logo.LogoId select a).FirstOrDefault();
                    if (info != null)
                    {
                        var mainPath = Path.Combine(materialPath, $"{info.Md5}{Config.FileNameSeparator}{info.Extension}");
                        if (File.Exists(mainPath)) return;
                    }

                    // The extension is taken from the named group of the extension regex. When the
                    // URL does not match, it stays empty and the file names end with the separator
                    // alone.
                    var match = Regex.Match(logo.LogoUrl, ConstStr.Regex_文件扩展名);
                    var extension = string.Empty;
                    if (match != null && match.Success)
                        extension = match.Groups[ConstStr.Right].Value;
                    // The temporary name is MyGuid.NewGuid plus the separator and extension. A
                    // failed download returns without adding a record or setting the error state,
                    // so it alone does not make the method return Error.
                    var tmpFile = Path.Combine(materialTmpPath, MyGuid.NewGuid() + Config.FileNameSeparator + extension);
                    if (!File.Exists(tmpFile) && !utility.GetByOss(logo.LogoUrl, tmpFile, EDownLoadType.webClient))
                        return;

                    // The file is stored under its content hash, so identical logos from different
                    // ids share one file. The copy is skipped when that file already exists, and
                    // the temporary file is then deleted.
                    var md5 = MyMD5.GetFileMD5(tmpFile);
                    var newPath = Path.Combine(materialPath, $"{md5}{Config.FileNameSeparator}{extension}");
                    if (!File.Exists(newPath)) File.Copy(tmpFile, newPath);
                    FileManager.AsynDeleteFile(tmpFile);
                    sInfos.Add(new LogoMd5Info
                    {
                        Extension = extension,
                        Id = logo.LogoId.Value,
                        Md5 = md5
                    });
                    // The progress value counts only logos actually downloaded so far. Skipped
                    // logos are covered by the final call that sets the full length.
                    task.SetValue(sInfos.Count);
                }
                catch (Exception ex)
                {
                    Log.Error("异常：" + MyJson.SerializeObjectIgnoreNull(logo, ""), ex);
                    state = ProgressState.Error;
                }
            });
            #endregion

            // After the loop the bar is set to the full count whatever was skipped or failed.
            // Collected records are written whenever at least one logo was downloaded, even if
            // others failed.
            task.SetValue(logos.Length);
            if (sInfos.Count > 0)
                DataManager.Methods.LogoMd5_AddArray(auth, sInfos.ToArray());
            if (state != ProgressState.Ok)
                task.SetText("从广告平台下载标志部分失败，可能影响推广，建议尽快重新下载！");
            else
                task.SetText($"素材检测[{EPlatform.Huichuan}]添加新素材或修改素材后，需要按 [设置.下载素材] 按钮才能上传到新平台。");

            return state;
        }
        /// <summary>
        /// Follows the same flow as Logo for the image library, using HcImageUrl as the source and
        /// ImageMd5 records, with the same skip, hash-naming and batch-save rules.
        /// </summary>
        async Task<ProgressState> IDownload.Images(Auth auth, Progress task, IProgress parent)
        {
            var Data = ApiHc.Basics_QueryImage(auth);
            if (Data.Status != EReturnStatus.成功)
            {
                task.SetText("获取图像库失败！");
                return ProgressState.Error;
            }
            var imgs = Data.Datas;
            if (imgs == null) return ProgressState.Ok;
            var state = ProgressState.Ok;
            var sInfos = new ConcurrentBag<ImageMd5Info>();
            var materialPath = DataManager.Methods.GetUserMaterialPath(EPlatform.Huichuan, EForderType.Image);
            var materialTmpPath = Config.GetDownMaterialFilePath("images");
            #region 下载
            var imgIds = imgs.Select(o => o.Id.Value).ToArray();
            DataManager.Methods.ImageMd5_DeleteArray(auth, imgIds, false);//删除错的
            var lMd5s = DataManager.Methods.ImageMd5_ListArray(auth, imgIds);//获取正确的
            // Up to three images run at once. Records go into the concurrent bag and are written
            // only after every iteration has finished.
            Parallel.ForEach(imgs, new ParallelOptions { MaxDegreeOfParallelism = 3 }, image =>
            {
                try
                {
                    if (state != ProgressState.Ok) return;
                    ImageMd5Info info = (from a in lMd5s where a.Id == image.Id select a).FirstOrDefault();
                    if (info != null)
                    {
                        var mainPath = Path.Combine(materialPath, $"{info.Md5}{Config.FileNameSeparator}{info.Extension}");
                        if (File.Exists(mainPath)) return;
                    }

                    var match = Regex.Match(image.HcImageUrl, ConstStr.Regex_文件扩展名);
                    var extension = string.Empty;
                    if (match != null && match.Success)
                        extension = match.Groups[ConstStr.Right].Value;
                    var tmpFile = Path.Combine(materialTmpPath, MyGuid.NewGuid() + Config.FileNameSeparator + extension);
                    if (!File.Exists(tmpFile) && !utility.GetByOss(image.HcImageUrl, tmpFile, EDownLoadType.webClient))
                        return;

                    var md5 = MyMD5.GetFileMD5(tmpFile);
                    var newPath = Path.Combine(materialPath, $"{md5}{Config.FileNameSeparator}{extension}");
                    if (!File.Exists(newPath)) File.Copy(tmpFile, newPath);
                    FileManager.AsynDeleteFile(tmpFile);
                    sInfos.Add(new ImageMd5Info
                    {
                        Extension = extension,
                        Id = image.Id.Value,
                        Md5 = md5
                    });
                    task.SetValue(sInfos.Count);
                }
                catch (Exception ex)
                {
                    Log.Error("异常：" + MyJson.SerializeObjectIgnoreNull(image, ""), ex);
                    state = ProgressState.Error;
                }
            });
            #endregion

            // Sets the full count at the end, whatever was skipped, and saves the bag only if it
            // holds at least one record.
            task.SetValue(imgs.Length);
            if (sInfos.Count > 0)
                DataManager.Methods.ImageMd5_AddArray(auth, sInfos.ToArray());
            if (state != ProgressState.Ok)
                task.SetText("从广告平台下载图像库部分素材失败，可能影响推广，建议尽快重新下载！");
            else
                task.SetText($"素材检测[{EPlatform.Huichuan}]添加新素材或修改素材后，需要按 [设置.下载素材] 按钮才能上传到新平台。");

            return state;
        }

        #region 带条件

        Task<ProgressState> IDownload.ReportOcpcPaid(Auth auth, Days days, Progress task, IProgress parent)
        {
            return Task.Run(() =>
            {
                return ProgressState.Ok;
            });
        }

        /// <summary>
        /// Handles the accounts one by one for today's date only. The first account whose query
        /// fails ends the whole run with Error, so later accounts are not processed.
        /// </summary>
        Task<ProgressState> IDownload.AccountOcpcPaid(Auth[] auths, Progress task, IProgress parent)
        {
            return Task.Run(() =>
            {
                #region 下载数据
                foreach (var auth in auths)
                {
                    var costs = ApiHc.Reports_GetOcpcPayCostReport(auth, EUnitAndPlan.账户, DateTime.Now.Date, DateTime.Now.Date, out EReturnStatus status);
                    if (status != EReturnStatus.成功)
                    {
                        // Statuses above 1000 are logged with the message the Huichuan handler
                        // gives for that code, and the user is told to contact an administrator.
                        // Other statuses are described to the user. For login, expiry or
                        // verification failures, the tokens are refreshed first.
                        if ((int)status > 1000)
                        {
                            Log.Error($"获取[{auth.UserId}]OCPC直接充值类型花费报告失败：" + status.ToString() + "." + ApiHc.HuichuanHandler.GetErrorMessage((int)status));
                            task.SetText($"获取[{auth.UserId}]OCPC直接充值类型花费报告失败，请联系管理员解决。");
                        }
                        else
                        {
                            if (status == EReturnStatus.未登录 || status == EReturnStatus.账户过期 || status == EReturnStatus.访问验证失败)
                                ApiManagers.RefreshTokenByAccounts(EPlatform.Huichuan, auth);
                            task.SetText($"获取[{auth.UserId}]OCPC直接充值类型花费报告失败：" + UtilityGeneral.GetReturnStatusDescription(status));
                        }
                        return ProgressState.Error;
                    }
                    if (costs == null || costs.Length <= 0) continue;

                    // Only the first row that has a contract balance is used. An account with no
                    // such row is skipped and nothing is deleted for it.
                    var anyCost = costs.FirstOrDefault(o => o.ContractBalance != null);
                    if (anyCost == null) continue;

                    // The stored pay-account rows for this account and date are removed first.
                    // Then the pay values are written under the app id, and the last argument is
                    // contract money minus the amount not taken.
                    _ = Methods.DataManager.DeleteInHc(Methods.SdkDataManager._.UserPayAccount, auth.Account, anyCost.Date);
                    Methods.DataManager.Account_PayUpdate(auth.AppId, anyCost.Date, anyCost.ContractMoney, anyCost.Cost.Value, anyCost.ContractBalance.Value, anyCost.ContrantNotTake, anyCost.ContractMoney - anyCost.ContrantNotTake);
                }
                #endregion
                return ProgressState.Ok;
            });
        }

        /// <summary>
        /// Needs at least one auth, or it fails with Error before any step runs. It adds the begin
        /// step to the report types and sets the progress maximum to their count after that Add,
        /// plus three.
        /// </summary>
        async Task<ProgressState> IDownload.ReportBeforeGet(Auth[] auths, Days days, ReportType reportType, IProgress parent)
        {
            var state = ProgressState.Ok;
            await Task.Run(() =>
            {
                var auth = auths.FirstOrDefault();
                if (auth == null)
                {
                    parent.SetText($"获取报告必须有账。");
                    state = ProgressState.Error;
                    return;
                }
                reportType.Add("baidu.report.getRpt.begin");
                parent.SetText($"正在获取{reportType.ToShowString()}" + days.ToReportString());
                parent.SetMaximum(reportType.Count + 3);
            });
            if (state != ProgressState.Ok) return state;

            // The steps run in the listed order. Any false value in the result only adds a delay
            // notice, and the method returns Ok either way.
            var result = CallStepsWithProgress(parent,
                () => QueryUserIndexInfo(auths),
                () => DownAccountBalance(auths),
                () => DownOcpcPaid(auths),
                () => QueryReportData(auths, days, reportType));

            if (result.Any(o => o.Value == false))
                parent.SetText($"由于广告平台延时问题，报告中的【*包含外链跳转】相关字段可能不能正常下载，请稍候再次【获取报告】。");

            return ProgressState.Ok;
        }

        async Task<ProgressState> IDownload.ReportDynamicGet(Auth auth, Days days, Progress task, ReportType reportType)
        {
            var state = ProgressState.Ok;
            // StartNew with an async lambda yields a task of a task, so the double await waits for
            // the inner work and returns its state.
            return await await Task.Factory.StartNew(async () =>
            {
                #region 获取并保存报告文件
                // exists first collects the days that failed. The saved dates are then added to
                // it, so no date is listed twice in the message.
                var exists = new HashSet<DateTime>();
                var sb = new StringBuilder($"获取[{auth.UserId}]{reportType.ToShowString()}");
                var allResult = new List<AdapterReport>();
                foreach (var item in reportType)
                {
                    task.SetText($"请接口<{item.GetDescription()}>" + days.ToReportString());
                    // GetReportDays picks the days to query for this entity type. Each day is
                    // queried on its own, so a failing day does not stop the others.
                    var dayss = GetReportDays(auth, item.GetEntityType(), days);
                    foreach (var day in dayss)
                    {
                        try
                        {
                            var ressult = QueryAdapterReport(auth, item, day);
                            if (ressult != null) allResult.AddRange(ressult);
                        }
                        catch (MyException ex)
                        {
                            // MyException is logged at info level with its own message, and that
                            // message goes into the text. Any other exception is logged as an
                            // error, and the text gets a generic failure note. Both set Error and
                            // record the day.
                            Log.Info($"{DateTime.Now},{day:d}：{state},{ex.Msg}");
                            state = ProgressState.Error;
                            sb.Append($",{day.ToString("yy.MM.dd")}{ex.Msg}");
                            exists.Add(day);
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"{DateTime.Now},查询报告异常[{day:d}]", ex);
                            state = ProgressState.Error;
                            sb.Append($",{day.ToString("yy.MM.dd")}获取报告失败");
                            exists.Add(day);
                        }
                    }
                    sb.Append("。");
                }
                task.SetValue(1);
                // All collected rows are saved even when some days failed. The dates
                // SaveReportFile returns are formatted as yy.MM.dd in the message.
                var savedFiles = SaveReportFile(auth, allResult).ToList();
                if (exists.Count > 0)
                {
                    // The results are saved on every path. Only here are the saved dates listed.
                    foreach (var file in savedFiles) if (exists.Add(file)) sb.AppendFormat("，{0:yy.MM.dd}", file);
                    task.SetText(sb.ToString());
                }
                else
                    task.SetText($"获取[{auth.UserId}]{reportType.ToShowString()}完成。" + days.ToReportString());
                #endregion
                return state;
            });
        }

        Task<ProgressState> IDownload.ReportHistoryGet(Auth[] auths, Days days, ReportType reportTypes, Progress task)
        {
            return Task.Run(() =>
            {
                // The state starts as Error and is reset by each report type that returns a table,
                // so the last such type decides the result. A type with no table is skipped.
                var state = ProgressState.Error;
                var sb = new StringBuilder($"获取{reportTypes.ToShowString()}" + days.ToReportString());
                foreach (var reportType in reportTypes)
                {
                    var result = LocalReports.GetReportOfReportDataTableAndEquals(auths, days, reportType);
                    if (result.Item2 == null) continue;
                    state = result.Item1 ? ProgressState.Error : ProgressState.Ok;
                    // The table is disposed when this block ends. With no rows, a not-found note
                    // is appended. Otherwise CSV files are exported into the report folder, which
                    // is created if missing, and the text shows each saved file.
                    using (result.Item2)
                    {
                        if (result.Item2.DataCount <= 0)
                        {
                            sb.Append($"没有找到任何相关数据，获取有效数据失败。");
                        }
                        else
                        {
                            var savePath = Config.GetUserAppDataPath(ConstStr.Report, false);
                            if (!Directory.Exists(savePath)) Directory.CreateDirectory(savePath);
                            foreach (var adapter in result.Item2.ExportCsvFile(savePath, "com.BaiduCsvFile", "Zo").Util_GetResult())
                                task.SetText($"{sb}文件已经保存至：<{adapter}>");
                        }
                    }
                }

                return state;
            });
        }
        #endregion

        #region 下载账户
        Task<ShareInfo<Auth>> IDownload.IdeaAccounts(Auth auth, Progress task, IProgress parent)
        {
            return Task.Run(() =>
            {
                #region 获取账户
                // Waits on the account query with Wait(5). A null result sets the task to Error
                // and returns the default value instead of a list.
                var datas = ApiHc.Basics_GetAccounts(auth).Wait(5);
                if (datas == null)
                {
                    task.State = ProgressState.Error;
                    task.SetText(auth.GetAccountSourceText("Users_query") + "md5获取账户失败！");
                    return default;
                }

                var result = new ShareInfo<Auth>();
                // Each returned account becomes a new Auth built from the given auth, with the
                // user name and id taken from the returned data.
                result.Array(datas, (data, info) => new Auth(auth)
                {
                    UserName = data.Username,
                    UserId = data.UserId
                });

                return result;
                #endregion
            });
        }
        #endregion

        #region 计划
        Task<ProgressState> IDownload.Plans(Auth auth, Progress task, IProgress parent)
        {
            return Task.Run(() =>
            {
                #region 获取计划
                // Waits on the plan query with Wait(5). A null result sets the task to Error, and
                // the method fails before the schedule query runs.
                var datas = ApiHc.Basics_GetPlans(auth).Wait(5);
                if (datas == null)
                {
                    task.State = ProgressState.Error;
                    task.SetText(auth.GetAccountSourceText("Campaigns_query") + "获取计划失败！");
                    return ProgressState.Error;
                }
                // Schedules are queried for the campaign ids of the returned plans, and then the
                // method returns Ok.
                var weekdayInfos = ApiHc.Basics_GetSchedules(auth, datas.Select(p => p.CampaignId).ToArray()).Wait(5);
                return ProgressState.Ok;

                #endregion
            });
        }
        #endregion
    }
}
