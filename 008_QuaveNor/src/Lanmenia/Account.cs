/*
 * Reads and updates a HuiChuan account through AccountService and turns the SDK's accountInfo into
 * AccountHcInfo with AdapterAccount. The public static entry points get credentials in one of two
 * ways: they look them up from an account id, or they take a raw user name, password and token.
 * They then forward to the single shared Account instance held in manager. The id-based read and
 * edit paths also pass their results to DataManager so the local record follows the remote one,
 * while the raw-credential read does not. Task wraps an edit in a Progress so it can run as a
 * queued job.
 */
using Prilarix.Common;
using static QuaveNor.Lanmenia.Api.AccountService;
using QuaveNor.Model;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Lanmenia
{
    using AccountService = QuaveNor.Lanmenia.Api.AccountService;
    /// <summary>
    /// 
    /// 账户管理器
    /// 
    /// </summary>
    public class Account : BasicApiHuichuan
    {
        /// <summary>
        /// Each Account gets its own service, but the static methods all go through manager, so in
        /// practice they share this single service.
        /// </summary>
        private readonly AccountService service;

        public Account() : base()
        {
            service = new AccountService();
        }

        /// <summary>
        /// 获取账户信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<AccountHcInfo> Info(long accountId)
        {
            // Looks up the stored credentials for the account id on the HuiChuan platform, then
            // takes the Auth overload, which also syncs the result to the database.
            return manager.Info(Auth.GetAuth(QuaveNor.EPlatform.HuiChuan, accountId));
        }

        /// <summary>
        /// 获取账户信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<AccountHcInfo> Info(string userName, string userPwd, string token)
        {
            // Builds the header straight from the caller's credentials, so no stored account is
            // needed and nothing is written to DataManager.
            AuthHeader header = new AuthHeader(userName, userPwd, token);
            return manager.Info(header);
        }

        /// <summary>
        /// 修改预算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<AccountHcInfo> Edit(long accountId, AccountHcEdit data)
        {
            return manager.Edit(Auth.GetAuth(QuaveNor.EPlatform.HuiChuan, accountId), data);
        }

        /// <summary>
        /// 创建修改账户的任务
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IProgress Task(long accountId, AccountHcEdit editinfo)
        {
            // The task title is built from the platform description, the account id and the
            // Account material type description.
            return new Progress(string.Format("修改{0} 账户 {1}的{2}", QuaveNor.EPlatform.HuiChuan.ToDesc(), accountId, EMaterialType.Account.ToDesc()))
            {
                StartRunFunction = (task, parent) =>
                {
                    // The edit runs only when the task starts, using the accountId and editinfo
                    // captured when the task was created.
                    var result = manager.Edit(Auth.GetAuth(QuaveNor.EPlatform.HuiChuan, accountId), editinfo);
                    if (result.Status != EStatus.Success) task.WriteLog(new string[] { QuaveNor.EPlatform.HuiChuan.ToDesc(), accountId.ToString(), result.Code.ToString(), result.Message });

                    // The Return is kept on Tag and the step always reports ProgressState.Success,
                    // so a failed edit shows up only in the log and in the Status stored on Tag.
                    task.Tag = result;
                    return ProgressState.Success;
                }
            };
        }

        #region 共有方法

        /// <summary>
        /// 获取账户信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AccountHcInfo> Info(Auth head)
        {
            Convert(head);
            // Converts only when data is present, so a null payload gives null Data instead of an
            // exception.
            var result = Result<accountInfo, AccountHcInfo>(head, getAccountInfo, data => data == null ? null : new AdapterAccount(data.accountInfoType).ToModel());

            #region 数据库同步

            // Sync runs whatever the Status is, and AccountInfo_AutoEvent receives the whole
            // Return including its Status.
            DataManager.Methods.AccountInfo_AutoEvent(head, result);

            #endregion

            return result;
        }

        /// <summary>
        /// 获取账户信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AccountHcInfo> Info(AuthHeader header)
        {
            return Result<accountInfo, AccountHcInfo>(() => service.getAccountInfo(header), data => data == null ? null : new AdapterAccount(data.accountInfoType).ToModel());
        }

        /// <summary>
        /// 修改预算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<AccountHcInfo> Edit(Auth head, AccountHcEdit editinfo)
        {
            // Budget and Force from editinfo go straight to updateBudget, and the returned account
            // state is mapped the same way as a read.
            var result = Result<accountInfo, AccountHcInfo>(head, (header) => service.updateBudget(header, editinfo.Budget, editinfo.Force), data => new AdapterAccount(data.accountInfoType).ToModel());

            #region 数据库同步

            // Only a successful update is written locally, so a failed call leaves the stored
            // record as it was.
            if (result.Status == EStatus.Success)
            {
                DataManager.Methods.AccountInfo_Update(head, result.Data);
            }

            #endregion

            return result;
        }

        #endregion

        #region 转换方法

        /// <summary>
        /// Shared instance behind all the static entry points, created during the class's static
        /// initialization.
        /// </summary>
        private static Account manager = new Account();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Result<accountInfo> getAccountInfo(AuthHeader a)
        {
            return service.getAccountInfo(a);
        }

        #endregion
    }
}
