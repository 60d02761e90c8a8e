/*
 * Both explicit IDownload members follow one pattern. Each builds a Progress task that calls a
 * listing API for the account, unless the download info has IsSM set. A non-zero Status makes the
 * task log and report ProgressState.Error; otherwise it stores the number of returned items as its
 * progress value. The task is not run here: it is handed to Result inside a Progress.Run wrapper,
 * along with a GetDatas callback, so Result decides when and whether it executes.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex.BulkJob.GetAllObjects;
using QuaveNor.Interface.Const;
using QuaveNor.Interface.Model;
using QuaveNor.Interface.Model.DownInputParams;
using QuaveNor.Interface.Model.GetCampaignOutput;
using QuaveNor.BelnoDex;
using System;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// <para>汇川 下载工具类</para>
    /// <para>中文名称：下载 </para>
    /// </summary>
    public partial class Download : BasicApi, Interface.IDownload, Interface.ISyncDownload
    {
        #region 对象资源包
        /// <summary>
        /// <para> 账户对象数据 </para>
        /// <para>中文名称： 获取账户对象数据 </para>
        /// </summary>
        /// <param name="auth">账户授权信息</param>
        /// <param name="downInfo">账户下载信息</param>
        /// <returns></returns>
        Progress Interface.IDownload.Account(Auth auth, AccountDown downInfo)
        {
            AuthVelsalix authHuichuan = auth as AuthVelsalix;
            var task = new Progress((p, parent) =>
            {
                // When IsSM is set, the task completes at once without calling the API, so no
                // progress value or text is recorded.
                if (downInfo.IsSM)
                {
                    return ProgressState.Complate;
                }
                var dt = Material.ListWordPackage(auth.AccountId);
                // Any non-zero Status counts as failure, and the logged message is resolved per
                // platform from the returned code and message.
                if (dt.Status != 0)
                {
                    p.SetText(_202302160001928020);

                    // authHuichuan is null when auth is not an AuthVelsalix, so the user name is
                    // logged as null rather than throwing.
                    p.WriteLog(_202210211145023020, auth.AccountId.ToString(), authHuichuan?.UserName, dt.Code.ToString()
                        , ErrorManager.GetErrorMessage(auth.Plat, dt.Code, dt.Message));
                    return ProgressState.Error;
                }
                // A null Datas array counts as zero items, so an empty response still completes,
                // with a value of 0.
                p.SetValue(dt.Datas?.Length ?? 0);
                p.SetText(_202302160001975181);

                return ProgressState.Complate;
            }, Common.Enum.WorkForce.General);
            return Progress.Run(p =>
            {
                return Result(auth, task, downInfo, () => GetDatas(auth), false);
            }, 1, _202302150001962774.Get(auth.Plat));
        }
        /// <summary>
        /// <para> 受众包对象数据 </para>
        /// <para>中文名称： 获取受众包对象数据 </para>
        /// </summary>
        /// <param name="auth">账户授权信息</param>
        /// <param name="downInfo">账户下载信息</param>
        /// <returns></returns>
        Progress Interface.IDownload.AudiencePkg(Auth auth, AccountDown downInfo)
        {
            AuthVelsalix authHuichuan = auth as AuthVelsalix;
            var task = new Progress((p, parent) =>
            {
                if (downInfo.IsSM)
                {
                    return ProgressState.Complate;
                }

                // The audience listing is called with an empty id array. The failure and success
                // texts differ from Account, while the log format constant is shared.
                var dt = Audience.ListAudience(auth.AccountId, Array.Empty<long>());
                if (dt.Status != 0)
                {
                    p.SetText(_202302160001981987);

                    p.WriteLog(_202210211145023020, auth.AccountId.ToString(), authHuichuan?.UserName, dt.Code.ToString()
                        , ErrorManager.GetErrorMessage(auth.Plat, dt.Code, dt.Message));
                    return ProgressState.Error;
                }
                p.SetValue(dt.Datas?.Length ?? 0);
                p.SetText(_202302160001000116);

                return ProgressState.Complate;
            }, Common.Enum.WorkForce.General);
            // The task is wrapped exactly as in Account, with the same GetDatas callback and the
            // same final false argument to Result.
            return Progress.Run(p =>
            {
                return Result(auth, task, downInfo, () => GetDatas(auth), false);
            }, 1, _202302150001962774.Get(auth.Plat));
        }
        #endregion
    }
}
