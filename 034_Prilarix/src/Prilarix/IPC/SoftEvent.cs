/*
 * Holds a set of replaceable callbacks, each kept in a private delegate field and reached only
 * through a matching public property. Assigning a property stores the delegate as given. Reading
 * it returns that same delegate, or null if nothing was ever assigned. The Function group stores
 * Func delegates that take an IpcReqHead, sometimes a request object, and return an IpcResult
 * wrapping a response type. The Event group stores Action delegates that take an IpcReqHead and,
 * for most, a request object, and return nothing. The class invokes none of them, keeps no other
 * state and imposes no call order.
 */
using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Every delegate lives in an instance field, so two SoftEvent objects hold independent handler
    /// sets, and a fresh instance starts with all 28 slots null.
    /// </summary>
    public class SoftEvent
    {
        #region Function

        /// <summary>
        /// 根据软件名称是否存在
        /// </summary>
        public Func<IpcReqHead, ReqExistOpenApp, IpcResult<ResExistOpenApp>> ExistOpenApp
        {
            // The getter returns whatever delegate was last assigned. Before any assignment it
            // yields null, so invoking ExistOpenApp without a null check throws
            // NullReferenceException.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _existOpenApp;

            // NoInlining keeps the JIT from folding this setter into its callers, so each
            // assignment runs as a real call to the accessor. The new value replaces the old one
            // outright instead of being combined with it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _existOpenApp = value;
        }
        /// <summary>
        /// Backing slot for ExistOpenApp. Its handler receives the request head plus a
        /// ReqExistOpenApp and must return an IpcResult carrying a ResExistOpenApp.
        /// </summary>
        private Func<IpcReqHead, ReqExistOpenApp, IpcResult<ResExistOpenApp>> _existOpenApp;

        /// <summary>
        /// 检测是否开机启动
        /// </summary>
        public Func<IpcReqHead, ReqCheckIsStartup, IpcResult<ResCheckIsStartup>> CheckIsStartup
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _checkIsStartup;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _checkIsStartup = value;
        }
        /// <summary>
        /// Only the CheckIsStartup accessors touch this field, so the property is the single way to
        /// install or fetch this handler.
        /// </summary>
        private Func<IpcReqHead, ReqCheckIsStartup, IpcResult<ResCheckIsStartup>> _checkIsStartup;

        /// <summary>
        /// 检测是否已经加入自动运行
        /// </summary>
        public Func<IpcReqHead, ReqCheckIsAutoRun, IpcResult<ResCheckIsAutoRun>> CheckIsAutoRun
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _checkIsAutoRun;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _checkIsAutoRun = value;
        }
        /// <summary>
        /// Same shape as the CheckIsStartup slot but typed to ReqCheckIsAutoRun and
        /// ResCheckIsAutoRun. A lambda written for one cannot be assigned to the other without
        /// adapting its parameter and return types.
        /// </summary>
        private Func<IpcReqHead, ReqCheckIsAutoRun, IpcResult<ResCheckIsAutoRun>> _checkIsAutoRun;

        /// <summary>
        /// 获取登录信息
        /// </summary>
        public Func<IpcReqHead, IpcResult<ResGetLoginInfo>> GetLoginInfo
        {
            // Unlike the three slots above, this Func takes only the IpcReqHead. Anything the
            // handler needs beyond the head comes from whatever the delegate itself captures.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _getLoginInfo;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _getLoginInfo = value;
        }
        /// <summary>
        /// Backing slot for GetLoginInfo; it stays null until the setter runs.
        /// </summary>
        private Func<IpcReqHead, IpcResult<ResGetLoginInfo>> _getLoginInfo;

        /// <summary>
        /// 获取启动参数
        /// </summary>
        public Func<IpcReqHead, IpcResult<ResGetStartParam>> GetStartParam
        {
            // Like GetLoginInfo, this is a head-only Func; its result type is
            // IpcResult<ResGetStartParam>.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _getStartParam;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _getStartParam = value;
        }
        private Func<IpcReqHead, IpcResult<ResGetStartParam>> _getStartParam;

        /// <summary>
        /// 获取窗口句柄
        /// </summary>
        public Func<IpcReqHead, IpcResult<ResGetHandle>> GetHandle
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _getHandle;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _getHandle = value;
        }
        /// <summary>
        /// Last of the Func slots. The class never calls it, so the returned
        /// IpcResult&lt;ResGetHandle&gt; is produced entirely by whichever delegate was assigned.
        /// </summary>
        private Func<IpcReqHead, IpcResult<ResGetHandle>> _getHandle;

        #endregion

        #region Event

        /// <summary>
        /// 添加开机启动
        /// </summary>
        public Action<IpcReqHead, ReqAddStartup> AddStartup
        {
            // From here on every slot is an Action. Calling the stored delegate yields no value,
            // so a handler's outcome can surface only through exceptions or its own side effects.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _addStartup;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _addStartup = value;
        }
        /// <summary>
        /// Backing slot for AddStartup, typed to take the head and a ReqAddStartup.
        /// </summary>
        private Action<IpcReqHead, ReqAddStartup> _addStartup;

        /// <summary>
        /// 添加自动运行
        /// </summary>
        public Action<IpcReqHead, ReqAddAutoRun> AddAutoRun
        {
            // Because AddAutoRun is a property, AddAutoRun += h runs as a getter call, a
            // Delegate.Combine, then a setter call that writes the combined delegate back.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _addAutoRun;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _addAutoRun = value;
        }

        /// <summary>
        /// The field can hold a multicast delegate. Invoking it then runs each target in
        /// invocation-list order, and an exception from one target stops the rest.
        /// </summary>
        private Action<IpcReqHead, ReqAddAutoRun> _addAutoRun;

        /// <summary>
        /// 激活window
        /// </summary>
        public Action<IpcReqHead> Activated
        {
            // Activated carries only the IpcReqHead, as do Deactivated, GotoWindow, BindingGuest,
            // Exit, ShowAccPage and ShowHomePage, so handlers for these seven receive no request
            // payload.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _activated;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _activated = value;
        }
        /// <summary>
        /// Since this is an Action, a null-conditional call such as Activated?.Invoke(head) does
        /// nothing while the slot is still null.
        /// </summary>
        private Action<IpcReqHead> _activated;

        /// <summary>
        /// 取消激活window
        /// </summary>
        public Action<IpcReqHead> Deactivated
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _deactivated;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _deactivated = value;
        }
        /// <summary>
        /// Independent of _activated: setting one leaves the other unchanged, so handlers for both
        /// must be assigned separately.
        /// </summary>
        private Action<IpcReqHead> _deactivated;

        /// <summary>
        /// 切换至指定窗口
        /// </summary>
        public Action<IpcReqHead> GotoWindow
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _gotoWindow;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _gotoWindow = value;
        }
        /// <summary>
        /// Unlike GotoApp, which also takes a ReqGotoApp, this slot receives the head alone.
        /// </summary>
        private Action<IpcReqHead> _gotoWindow;

        /// <summary>
        /// 更新账号信息
        /// </summary>
        public Action<IpcReqHead, ReqUpdateAppAcc> UpdateAppAcc
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _updateAppAcc;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _updateAppAcc = value;
        }
        /// <summary>
        /// Distinct from the ChangeAppAcc slot. The two store different delegate types
        /// (ReqUpdateAppAcc versus ReqChangeAppAcc), and nothing in the class links them.
        /// </summary>
        private Action<IpcReqHead, ReqUpdateAppAcc> _updateAppAcc;

        /// <summary>
        /// 切换会话
        /// </summary>
        public Action<IpcReqHead, ReqUpdateSession> UpdateSession
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _updateSession;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _updateSession = value;
        }
        /// <summary>
        /// Backing slot for UpdateSession; its request argument is a ReqUpdateSession.
        /// </summary>
        private Action<IpcReqHead, ReqUpdateSession> _updateSession;

        /// <summary>
        /// 删除开机启动
        /// </summary>
        public Action<IpcReqHead, ReqDeleteStartup> DeleteStartup
        {
            // This accessor pair mirrors AddStartup. Assigning null clears the handler, after
            // which reads return null again.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _deleteStartup;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _deleteStartup = value;
        }
        /// <summary>
        /// Typed to ReqDeleteStartup, so it cannot hold the same delegate as AddStartup, even
        /// though both take a head and one request object.
        /// </summary>
        private Action<IpcReqHead, ReqDeleteStartup> _deleteStartup;

        /// <summary>
        /// 删除自动运行
        /// </summary>
        public Action<IpcReqHead, ReqDeleteAutoRun> DeleteAutoRun
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _deleteAutoRun;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _deleteAutoRun = value;
        }
        /// <summary>
        /// Matches _addAutoRun in shape, but holds its own delegate typed to ReqDeleteAutoRun.
        /// </summary>
        private Action<IpcReqHead, ReqDeleteAutoRun> _deleteAutoRun;

        /// <summary>
        /// 切换账户
        /// </summary>
        public Action<IpcReqHead, ReqChangeAppAcc> ChangeAppAcc
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _changeAppAcc;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _changeAppAcc = value;
        }
        /// <summary>
        /// Backing slot for ChangeAppAcc, taking the head and a ReqChangeAppAcc.
        /// </summary>
        private Action<IpcReqHead, ReqChangeAppAcc> _changeAppAcc;

        /// <summary>
        /// 绑定游客
        /// </summary>
        public Action<IpcReqHead> BindingGuest
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _bindingGuest;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _bindingGuest = value;
        }
        /// <summary>
        /// Head-only Action slot; like every other field it starts null.
        /// </summary>
        private Action<IpcReqHead> _bindingGuest;

        /// <summary>
        /// 显示窗口
        /// </summary>
        public Action<IpcReqHead, ReqShowApp> ShowApp
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _showApp;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _showApp = value;
        }
        /// <summary>
        /// Backing slot for ShowApp, typed to a ReqShowApp request.
        /// </summary>
        private Action<IpcReqHead, ReqShowApp> _showApp;

        /// <summary>
        /// 隐藏窗口
        /// </summary>
        public Action<IpcReqHead, ReqHideApp> HideApp
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _hideApp;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _hideApp = value;
        }
        /// <summary>
        /// ShowApp and HideApp are separate slots with their own request types, so assigning one
        /// has no effect on the other.
        /// </summary>
        private Action<IpcReqHead, ReqHideApp> _hideApp;

        /// <summary>
        /// 应用已退出
        /// </summary>
        public Action<IpcReqHead> Exit
        {
            // The getter only returns _exit. Reading the property does not run the handler; only
            // invoking the returned delegate does.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _exit;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _exit = value;
        }
        private Action<IpcReqHead> _exit;

        /// <summary>
        /// 应用状态已改变
        /// </summary>
        public Action<IpcReqHead, ReqStateChanged> StateChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _stateChanged;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _stateChanged = value;
        }
        /// <summary>
        /// Receives a ReqStateChanged alongside the head.
        /// </summary>
        private Action<IpcReqHead, ReqStateChanged> _stateChanged;
        
        /// <summary>
        /// 应用支付成功
        /// </summary>
        public Action<IpcReqHead, ReqPayComplete> PayComplete
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _payComplete;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _payComplete = value;
        }
        /// <summary>
        /// Backing slot for PayComplete, taking a ReqPayComplete.
        /// </summary>
        private Action<IpcReqHead, ReqPayComplete> _payComplete;

        /// <summary>
        /// 显示支付窗口
        /// </summary>
        public Action<IpcReqHead, ReqShowPaymentWindow> ShowPaymentWindow
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _showPaymentWindow;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _showPaymentWindow = value;
        }
        /// <summary>
        /// PayComplete and ShowPaymentWindow store unrelated delegate types, and the class neither
        /// orders nor chains their calls.
        /// </summary>
        private Action<IpcReqHead, ReqShowPaymentWindow> _showPaymentWindow;

        /// <summary>
        /// 展示账号管理界面
        /// </summary>
        public Action<IpcReqHead> ShowAccPage
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _showAccPage;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _showAccPage = value;
        }
        /// <summary>
        /// Head-only Action slot for ShowAccPage.
        /// </summary>
        private Action<IpcReqHead> _showAccPage;

        /// <summary>
        /// 展示首页界面
        /// </summary>
        public Action<IpcReqHead> ShowHomePage
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _showHomePage;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _showHomePage = value;
        }
        /// <summary>
        /// Head-only Action slot for ShowHomePage; it is set and cleared independently of
        /// ShowAccPage.
        /// </summary>
        private Action<IpcReqHead> _showHomePage;

        /// <summary>
        /// 跳转至指定应用
        /// </summary>
        public Action<IpcReqHead, ReqGotoApp> GotoApp
        {
            // Reading GotoApp returns the stored Action<IpcReqHead, ReqGotoApp>, or null if none
            // was assigned.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _gotoApp;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _gotoApp = value;
        }
        private Action<IpcReqHead, ReqGotoApp> _gotoApp;

        /// <summary>
        /// 应用加载完成
        /// </summary>
        public Action<IpcReqHead, ReqAppLoadComplete> AppLoadComplete
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _appLoadComplete;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _appLoadComplete = value;
        }
        /// <summary>
        /// Backing slot for AppLoadComplete, taking a ReqAppLoadComplete.
        /// </summary>
        private Action<IpcReqHead, ReqAppLoadComplete> _appLoadComplete;

        /// <summary>
        /// 设置窗口位置
        /// </summary>
        public Action<IpcReqHead, ReqSetWindowPos> SetWindowPos
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _setWindowPos;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _setWindowPos = value;
        }
        /// <summary>
        /// Last slot of the class. Like every field here, it is written only by its own setter and
        /// read only by its own getter.
        /// </summary>
        private Action<IpcReqHead, ReqSetWindowPos> _setWindowPos;

        #endregion
    }
}
