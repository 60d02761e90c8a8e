/*
 * Routes account operations across several platforms through one static class. A table of
 * per-platform IAccount handlers, filled once by the static constructor, serves the info, edit and
 * login calls. The shared Xiaolu AccService and UserService instances carry the add, edit, note,
 * delete and list requests. Each service request converts this project's EPlatform and EProduct to
 * the Prilarix.Common enums by numeric value, so both enum pairs must keep matching numbers. The
 * list methods also hand the fetched accounts to DataManager.Methods.SetAccountToken, and the
 * nested classes are plain data holders for these requests and answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Ellanix;
using QuaveNor.Baidu;
using QuaveNor.Sogou;
using System.Runtime.CompilerServices;
using Xiaolu = QuaveNor.Ellanix;

namespace QuaveNor
{
    public partial class Account
    {
        /// <summary>
        /// Handler table indexed by the numeric value of EPlatform. Only the four slots set in the
        /// static constructor hold an object, and every other slot stays null. It is shared by all
        /// callers and never changes after the constructor runs.
        /// </summary>
        static readonly QuaveNor.IAccount[] _instances;
        /// <summary>
        /// Shared service instance used by GetInnerBaidu. GetTokenKuaiShou does not use it and
        /// makes its own AccService.
        /// </summary>
        static readonly Xiaolu.AccService api;
        /// <summary>
        /// Shared service instance behind AddAcount, EditAcount, both AccNote overloads,
        /// DeleteAcount and GetAccList.
        /// </summary>
        static readonly Xiaolu.UserService user;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Account()
        {
            // The length of 12 sets the valid platform range to 0 through 11. Casting any other
            // EPlatform value to an index here throws IndexOutOfRangeException in Info and Edit
            // before the null check is reached.
            _instances = new IAccount[12];
            api = new Xiaolu.AccService();
            user = new Xiaolu.UserService();

            // Slots are chosen by casting the enum, so reordering or renumbering EPlatform moves a
            // handler to a different platform.
            _instances[(int)EPlatform.Baidu] = new Baidu.Account();
            _instances[(int)EPlatform.BaiduFeed] = new Baidu.Feed.Account();
            _instances[(int)EPlatform.Sogou] = new Sogou.Account();
            _instances[(int)EPlatform.Velsalix] = new Velsalix.Account();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<QuaveNor.Model.AccountInfo> Info(Auth auth)
        {
            // The null-conditional call turns an empty slot into a null result rather than a
            // failed Return. Callers must check for null as well as for status.
            return _instances[(int)auth.Plat]?.Info(auth);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<QuaveNor.Model.AccountInfo> Info(EPlatform plat, string userName, string userPwd, string token)
        {
            // Same lookup as the Auth overload, but the platform and credentials come in as
            // separate arguments. A platform without a handler yields null.
            return _instances[(int)plat]?.Info(userName, userPwd, token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<QuaveNor.Model.AccountInfo> Edit(Auth auth, AccountEdit info)//指定配额修改
        {
            // Only platforms with a filled slot can be edited through this overload. Tencent and
            // Toutiao reach their own handlers through the typed overloads below.
            return _instances[(int)auth.Plat]?.Edit(auth, info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return Edit(Auth auth, QuaveNor.Model.AccountTenEdit info)//指定配额修改
        {
            // The Tencent Account is no IAccount and has no slot, so a Tencent auth reaches a
            // Tencent Account directly; any other platform returns null.
            return auth.Plat == EPlatform.Tencent ? new QuaveNor.Tencent.Account().Edit(auth, info) : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return Edit(Auth auth, QuaveNor.Model.AccountTtEdit info)//头条配额设置
        {
            // Same rule as above. A non-null result needs a Toutiao auth, and the call goes to
            // UpdateBudget rather than Edit.
            return auth.Plat == EPlatform.TouTiao ? QuaveNor.Toutiao.Account.UpdateBudget(auth.AccountId, info) : null;
        }

        #region 管理员账户登录
        //账户登录进入账户列表页，只能选择一个客户账户进入。只做账户登录
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSupportedPlatform(int plat)
        {if (plat == 0 || plat == 1 || plat == 2 || plat == 3) return true; return false;}
        /// <summary>
        /// Manager login always goes through the BaiduFeed handler, whatever platform the caller
        /// has in mind. The as-cast gives null if that slot ever holds a different IAccount type,
        /// and the null-conditional call then returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<CustomerItem> ManagerLogin(string userName, string password)//管理员登录
        {
            return (_instances[(int)EPlatform.BaiduFeed] as Baidu.Feed.Account)?.ManagerLogin(userName, password);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<CustomerItem> GetChildAccounts(string token)//只为神马
        {
            // Child accounts are listed only through the Velsalix instance. A token for another
            // platform is still sent there.
            return (_instances[(int)EPlatform.Velsalix] as Velsalix.Account)?.GetChildrenAccountbyAccountId(token);
        }
        #endregion

        #region 发布

        /// <summary>
        /// Returns null when the service reports failure or sends no body, but returns an empty
        /// list when a successful body has no entries. Callers therefore have to tell "failed"
        /// apart from "nothing found".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.List<BaiduInner> GetInnerBaidu(int count)
        {
            List<BaiduInner> rl = new List<BaiduInner>();

            // The count argument is passed to the service unchanged. No range check or default is
            // applied here.
            var result = api.GetInnerBaidu(new Xiaolu.AccService.AccInnerBaiduRequest()
            {
                count = count
            });
            if (result.status == ResutStatus.Success && result.body != null)
            {
                foreach (var b in result.body)
                {
                    // Copies the account id, name and password from each service record into a
                    // BaiduInner. The resulting list keeps the order of the service body.
                    rl.Add(new BaiduInner() {
                        aid = b.AccountId, an = b.AccountName, ap = b.AccountPassword
                    });
                }
            }
            else return null;

            return rl;
        }

        /// <summary>
        /// Instance method, unlike the static members around it, so it needs an Account object to
        /// be called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AccData(MAccData postData)//发布完成第一次获取
        {
            return true;
        }
        #endregion

        //账户信息（百度账户信息）
        [Serializable]
        public class AccInfoBDResponse
        {
            //账户Id
            private long _uid = 0;
            /// <summary>
            /// Each property here wraps a private field with the same suffix. Numeric fields start
            /// at zero and strings at null until the deserializer or a caller sets them.
            /// </summary>
            public long uid { get { return this._uid; } set { this._uid = value; } }
            //账户名称
            private string _un;
            public string un { get { return this._un; } set { this._un = value; } }
            //账户余额 balance
            private double _ba = 0;
            public double ba { get { return this._ba; } set { this._ba = value; } }
            //总充值额度 balancepaychangenum
            private double _bapc = 0;
            public double bapc { get { return this._bapc; } set { this._bapc = value; } }
            //账户预算 balancemonthly
            private double _bam = 0;
            public double bam { get { return this._bam; } set { this._bam = value; } }
            //消费 cost
            private double _c = 0;
            public double c { get { return this._c; } set { this._c = value; } }
            //点击次数 clicks
            private double _p = 0;
            public double p { get { return this._p; } set { this._p = value; } }
            //账户状态 status
            private int _but = 0;
            public int but { get { return this._but; } set { this._but = value; } }
            //本月消费 costm
            private double _bu = 0;
            public double bu { get { return this._bu; } set { this._bu = value; } }
            //返点或已扣的税点 rd
            private string _rd;
            public string rd { get { return this._rd; } set { this._rd = value; } }

            /// <summary>
            /// 0	账户可用
            /// 1	账户审核中
            /// 2	账户已删除
            /// 5	账户冻结
            /// 6	账户暂停
            /// 8	账户审核失败
            /// 9	账户不可用
            /// </summary>
            public int us { get; set; }
            public DateTime dt { get; set; }
        }
        //扩展属性
        [Serializable]
        public class AccInfoBDFull : AccInfoBDResponse
        {
            /// <summary>
            /// 返点或已扣的税点的属性
            /// 0：已经扣除
            /// 1：返点
            /// </summary>
            private string _rt = string.Empty;
            /// <summary>
            /// String fields in this subclass start as string.Empty, unlike the null string fields
            /// of the base class.
            /// </summary>
            public string rt { get { return this._rt; } set { this._rt = value; } }
            /// <summary>
            /// 账户启用时间
            /// </summary>
            private string _ei = string.Empty;
            public string ei { get { return this._ei; } set { this._ei = value; } }
            /// <summary>
            /// 欠费停投日期
            /// 格式:YYYY-MM-DD
            /// </summary>
            private string _od = string.Empty;
            public string od { get { return this._od; } set { this._od = value; } }
            private string _buoft = string.Empty;
            public string buoft { get { return this._buoft; } set { this._buoft = value; } }
            /// <summary>
            /// 欠费启用日期
            /// 格式:YYYY-MM-DD
            /// </summary>
            private string _wbu = string.Empty;
            public string wbu { get { return this._wbu; } set { this._wbu = value; } }
            /// <summary>
            /// 预算超消耗后是否可用
            /// </summary>
            private bool _idc = true;
            /// <summary>
            /// This flag and the three boolean flags below it default to true, so an answer that
            /// omits them reads as enabled.
            /// </summary>
            public bool idc { get { return this._idc; } set { this._idc = value; } }
            private string _dcp = string.Empty;
            public string dcp { get { return this._dcp; } set { this._dcp = value; } }
            /// <summary>
            /// 达到消耗停止时间范围 idts
            /// </summary>
            private bool _idts = true;
            public bool idts { get { return this._idts; } set { this._idts = value; } }
            /// <summary>
            /// 是否支持设置时间范围 idt
            /// </summary>
            private bool _idt = true;
            public bool idt { get { return this._idt; } set { this._idt = value; } }
            /// <summary>
            /// 是否支持账户可用时段设置 idhr 
            /// </summary>
            private bool _idhr = true;
            public bool idhr { get { return this._idhr; } set { this._idhr = value; } }
            /// <summary>
            /// 锁定级别 ul
            /// </summary>
            private int _ul = 0;
            /// <summary>
            /// Defaults to zero when not supplied.
            /// </summary>
            public int ul { get { return this._ul;} set { this._ul = value; } }
        }

        /// <summary>
        /// A data holder with an account id, a platform and many long counters, all zero until set.
        /// It is the parameter type of AccData.
        /// </summary>
        [Serializable]
        public class MAccData
        {
            private long _AccID = 0L;
            public long AccID { get { return this._AccID; } set { this._AccID = value; } }

            private EPlatform _plat;
            public EPlatform Platform { get { return this._plat; } set { this._plat = value; } }
            //账户名称
            public string ProName = string.Empty;

            private long _p = 0L;
            public long P { get { return this._p; } set { this._p = value; } }

            private long _g = 0L;
            public long G { get { return this._g; } set { this._g = value; } }

            private long _k = 0L;
            public long K { get { return this._k; } set { this._k = value; } }

            private long _i = 0L;
            public long I { get { return this._i; } set { this._i = value; } }

            private long _F_W = 0L;
            public long F_W { get { return this._F_W; } set { this._F_W = value; } }

            private long _F_G = 0L;
            public long F_G { get { return this._F_G; } set { this._F_G = value; } }

            private long _F_Lin = 0L;
            public long F_Lin { get { return this._F_Lin; } set { this._F_Lin = value; } }

            private long _F_Lis = 0L;
            public long F_Lis { get { return this._F_Lis; } set { this._F_Lis = value; } }

            private long _F_PCSS = 0L;
            public long F_PCSS { get { return this._F_PCSS; } set { this._F_PCSS = value; } }

            private long _F_MSS = 0L;
            public long F_MSS { get { return this._F_MSS; } set { this._F_MSS = value; } }

            private long _F_SG = 0L;
            public long F_SG { get { return this._F_SG; } set { this._F_SG = value; } }

            private long _WL_A = 0L;
            public long WL_A { get { return this._WL_A; } set { this._WL_A = value; } }
            private long _WL_I = 0L;
            public long WL_I { get { return this._WL_I; } set { this._WL_I = value; } }
            private long _WL_P = 0L;
            public long WL_P { get { return this._WL_P; } set { this._WL_P = value; } }
            private long _WL_S = 0L;
            public long WL_S { get { return this._WL_S; } set { this._WL_S = value; } }
            private long _WL_H = 0L;
            public long WL_H { get { return this._WL_H; } set { this._WL_H = value; } }
            private long _WL_SC = 0L;
            public long WL_SC { get { return this._WL_SC; } set { this._WL_SC = value; } }
            private long _WL_SA = 0L;
            public long WL_SA { get { return this._WL_SA; } set { this._WL_SA = value; } }
            private long _WL_SIL = 0L;
            public long WL_SIL { get { return this._WL_SIL; } set { this._WL_SIL = value; } }
            private long _WL_SG = 0L;
            public long WL_SG { get { return this._WL_SG; } set { this._WL_SG = value; } }
            private long _WL_SAM = 0L;
            public long WL_SAM { get { return this._WL_SAM; } set { this._WL_SAM = value; } }
            private long _WL_SB = 0L;
            public long WL_SB { get { return this._WL_SB; } set { this._WL_SB = value; } }
            private long _WL_SBa = 0L;
            public long WL_SBa { get { return this._WL_SBa; } set { this._WL_SBa = value; } }
            private long _WL_SBo = 0L;
            public long WL_SBo { get { return this._WL_SBo; } set { this._WL_SBo = value; } }
            private long _WL_SD = 0L;
            public long WL_SD { get { return this._WL_SD; } set { this._WL_SD = value; } }
            private long _WL_SI = 0L;
            public long WL_SI { get { return this._WL_SI; } set { this._WL_SI = value; } }
            private long _WL_SIM = 0L;
            public long WL_SIM { get { return this._WL_SIM; } set { this._WL_SIM = value; } }
            private long _WL_SH = 0L;
            public long WL_SH { get { return this._WL_SH; } set { this._WL_SH = value; } }

            /// <summary>
            /// Sets ProName to empty again, matching its field initializer, so a new instance never
            /// carries a null name.
            /// </summary>
            public MAccData()
            {
                this.ProName = string.Empty;
            }
        }

        /// <summary>
        /// A slim result row built by GetAccList and GetHcAccounts. GetHcAccounts leaves ANote at
        /// its empty default because its source lines carry no note.
        /// </summary>
        [Serializable]
        public class AccItem
        {
            private long _Aid = 0L;//账户ID
            private string _AName = string.Empty;//账户名
            private EPlatform _Plat;//平台
            private string _ANote = string.Empty;//备注
            public long Aid { get => this._Aid; set => this._Aid = value; }
            public string AName { get => this._AName; set => this._AName = value; }
            public EPlatform Plat { get => this._Plat; set => this._Plat = value; }
            public string ANote { get => this._ANote; set => this._ANote = value; }
        }
        /// <summary>
        /// Target type for the JSON in a permission's Details text, read by GetHcAccounts. Only its
        /// account property is used there.
        /// </summary>
        public class MHcInfo
        {
            private long objid = 0L;
            /// <summary>
            /// 对象Id
            /// </summary>
            public long _objid { get => objid; set => objid = value; }
            private long modid = 0L;
            /// <summary>
            /// 修改主体Id
            /// </summary>
            public long _modid { get => modid; set => modid = value; }
            private bool _iscopy = false;
            /// <summary>
            /// 是否是复制账户
            /// </summary>
            public bool iscopy { get => _iscopy; set => _iscopy = value; }
            /// <summary>
            /// Holds newline-separated records of four comma-separated fields each, parsed by
            /// GetHcAccounts.
            /// </summary>
            private string _account = string.Empty;
            /// <summary>
            /// 原账户信息
            /// </summary>
            public string account { get => _account; set => _account = value; }
        }

        /// <summary>
        /// Caller input for AddAcount, EditAcount and AddAndActiveBidAccount. AccPerId is not
        /// forwarded by any of them. PaymentCallback is read only by AddAndActiveBidAccount.
        /// </summary>
        [Serializable]
        public class MAccAdd
        {
            private long _Aid = 0L;//账户ID
            private string _AName = string.Empty;//账户名称
            private EPlatform _Plat;//账户平台
            private string _LName = string.Empty;//登录名
            private string _LPwd = string.Empty;//登录密码
            private EProduct _Proid;//业务类型
            private string _AccessToken = string.Empty;//授权Token
            private long _AccPerId = 0L;//账户权限ID
            /// <summary>
            /// AddAndActiveBidAccount invokes this with a null argument. Only a false result stops
            /// it with code 3; a null callback or a true result leads to a second permission
            /// lookup.
            /// </summary>
            private Func<object, bool> _PaymentCallback = null;//Func方法，激活账户

            public long Aid { get => _Aid; set => _Aid = value; }
            public string AName { get => _AName; set => _AName = value; }
            public EPlatform Plat { get => _Plat; set => _Plat = value; }
            public string LName { get => _LName; set => _LName = value; }
            public string LPwd { get => _LPwd; set => _LPwd = value; }
            public EProduct Proid { get => _Proid; set => _Proid = value; }
            public string AccessToken { get => _AccessToken; set => _AccessToken = value; }
            public long AccPerId { get => _AccPerId; set => _AccPerId = value; }
            public Func<object, bool> PaymentCallback { get => _PaymentCallback; set => _PaymentCallback = value; }
        }

        /// <summary>
        /// Element type of AccSimpleList. Its string fields start as null rather than string.Empty.
        /// </summary>
        [Serializable]
        public class AccSimpleInfo
        {
            private int _Status = 0;
            /// <summary>
            /// 状态
            /// </summary>
            public int Status { get => _Status; set => _Status = value; }
            /// <summary>
            /// Initialized to 0, which matches neither named AccRole member, so an unset role is
            /// distinguishable from General and Server.
            /// </summary>
            private AccRole _ARole = 0;
            /// <summary>
            /// 权限
            /// </summary>
            public AccRole ARole { get => _ARole; set => _ARole = value; }
            private EPlatform _Plat;
            private long _ParId;
            private string _ParName;
            private long _Aid;
            private string _AName;
            private string _LName;
            private long _CmpId;
            private string _CmpName;
            private string _ANote;
            public EPlatform Plat { get => _Plat; set => _Plat = value; }
            public long ParId { get => _ParId; set => _ParId = value; }
            public string ParName { get => _ParName; set => _ParName = value; }
            public long Aid { get => _Aid; set => _Aid = value; }
            public string AName { get => _AName; set => _AName = value; }
            public string LName { get => _LName; set => _LName = value; }
            public long CmpId { get => _CmpId; set => _CmpId = value; }
            public string CmpName { get => _CmpName; set => _CmpName = value; }
            public string ANote { get => _ANote; set => _ANote = value; }
        }

        /// <summary>
        /// Backed by int with members 1 and 2. The default value 0 has no name.
        /// </summary>
        public enum AccRole : int
        {
            General = 1,
            Server = 2
        }
        #region 账户激活
        /// <summary>
        /// 账户激活
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddAcount(MAccAdd postData)//添加账户
        {
            // Copies the account fields into the service's own MAccAdd type. Platform and product
            // are converted by numeric value. The result is true only when the service status is
            // Success.
            return user.AccAdd(new Xiaolu.Account.MAccAdd()
            {
                AccessToken = postData.AccessToken,
                Aid = postData.Aid,
                AName = postData.AName,
                LName = postData.LName,
                LPwd = postData.LPwd,
                Plat = (Prilarix.Common.EPlatform)postData.Plat,
                Proid = (Prilarix.Common.EProduct)postData.Proid
            }).status == ResutStatus.Success;
        }

        /// <summary>
        /// 更新账户信息
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EditAcount(MAccAdd postData)//编辑账户
        {
            // Sends the same seven fields as AddAcount, but in an AccAddRequest to the edit
            // endpoint. The success rule is the same.
            return user.AccEdit(new Xiaolu.User.AccAddRequest()
            {
                AccessToken = postData.AccessToken,
                Aid = postData.Aid,
                AName = postData.AName,
                LName = postData.LName,
                LPwd = postData.LPwd,
                Plat = (Prilarix.Common.EPlatform)postData.Plat,
                Proid = (Prilarix.Common.EProduct)postData.Proid
            }).status == ResutStatus.Success;
        }

        /// <summary>
        /// 修改账户备注
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accountId"></param>
        /// <param name="note"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AccNote(EPlatform plat, long accountId, string note)//账户备注
        {
            // Edits the note of a single account. The platform is converted to the Prilarix.Common
            // enum by numeric value.
            return user.AccNote(new Xiaolu.UserService.AccNoteRequest()
            {
                Accid = accountId,
                Note = note,
                Plat = (Prilarix.Common.EPlatform)plat
            }).status == ResutStatus.Success;
        }
        /// <summary>
        /// 不同平台账户批量修改备注接口
        /// </summary>
        /// <param name="AccIds">账户集合（平台：账户集合）</param>
        /// <param name="note">备注</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AccNote(Dictionary<EPlatform, List<long>> AccIds, string note)
        {
            // ToDictionary converts each platform key and keeps the id lists as given. A null
            // dictionary makes ToDictionary throw ArgumentNullException before any request is
            // sent.
            return user.AccNotes(new Xiaolu.UserService.AccNotesEditorRequest()
            {
                Note = note, AccIds= AccIds.ToDictionary(p => (Prilarix.Common.EPlatform)p.Key, p => p.Value)
            }).status == ResutStatus.Success;
        }

        /// <summary>
        /// All ids in one call share a single product and platform. To delete across platforms,
        /// call this once per platform.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteAcount(EProduct product, EPlatform plat, List<long> accountIds)
        {
            return user.AccDelete(new Xiaolu.User.AccDeleteRequest()
            {
                Accids = accountIds,
                Plat = (Prilarix.Common.EPlatform)plat,
                Proid = (Prilarix.Common.EProduct)product
            }).status == ResutStatus.Success;
        }

        /// <summary>
        /// 获取当前业务下平台账户简易信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<AccSimpleInfo> AccSimpleList(EProduct product)
        {

            return null;



        }
        #endregion
        #region 配额

        /// <summary>
        /// Codes are assigned in order. Code 2 means the add failed, and nothing further is tried.
        /// Example: the add succeeds, the first permission lookup is empty and PaymentCallback is
        /// null. Then null == false is false, so the lookup runs again, and if it is still empty
        /// the result is 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AddAndActiveBidAccount(MAccAdd postData)//1 正常 2添加失败 3有配额 4再次激活失败 5激活失败
        {
            if (!AddAcount(postData))
            {
                return 2;
            }
            // Lookup is keyed by the numeric platform and product values. A null list and an empty
            // list are treated alike.
            var pers = PermissionService.AccPerList((int)postData.Plat, (int)postData.Proid);
            if (pers == null || pers.Count <= 0)
            {
                if (postData.PaymentCallback?.Invoke(null) == false)
                {
                    return 3;
                }
                else
                {
                    // The second lookup runs after the callback either returned true or was
                    // absent. It expects the callback to have created a permission by then.
                    pers = PermissionService.AccPerList((int)postData.Plat, (int)postData.Proid);
                    if (pers == null || pers.Count <= 0)
                    {
                        return 4;
                    }
                }
            }
            // Only the first permission returned is activated. It is bound to the Aid supplied by
            // the caller, not to any id reported by the add.
            if (!PermissionService.AccperActive(pers[0].Id, postData.Aid, (Prilarix.Common.EProduct)postData.Proid, (Prilarix.Common.EPlatform)postData.Plat))
            {
                return 5;
            }
            return 1;//添加到服务器的账户需要发布刷新账户
        }
        #endregion
        #region 获取账户
        /// <summary>
        /// 获取当前业务下平台账户授权Token
        /// </summary>
        /// <param name="Proid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<AccItem> GetAccList(EProduct Proid,params EPlatform[] platforms)
        {
            // With no platforms given, an empty array is sent. What that selects is up to the
            // service.
            var apiCall = user.AccList(new Xiaolu.UserService.AccListRequest()
            {
                Proid = (Prilarix.Common.EProduct)Proid,
                Plats = platforms.Select(p => (Prilarix.Common.EPlatform)p).ToArray()
             }
            );
            var data = new List<AccItem>();
            // On failure or an empty body, an empty list comes back and no tokens are stored. This
            // differs from GetInnerBaidu, which returns null on failure.
            if (apiCall.status == ResutStatus.Success && apiCall.body != null)
            {
                foreach (var item in apiCall.body)
                {
                    data.Add(new AccItem()
                    {
                        Aid = item.Aid,
                        AName = item.AName,
                        Plat = (EPlatform)item.Plat,
                        ANote = item.ANote,
                    });
                }
                // The full service records, not the slimmed AccItem rows, are handed on to the
                // token store.
                DataManager.Methods.SetAccountToken(apiCall.body);
            }
            return data;
        }

        /// <summary>
        /// Builds the HC account list from permission details rather than from the account list
        /// service. Every early exit returns an empty list, never null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<AccItem> GetHcAccounts()
        {
            List<AccItem> result = new List<AccItem>();
            // Only the first Huichuan permission is read. Any further permissions are ignored.
            var pers = Xiaolu.User.GetPermissions(new Prilarix.Common.EProduct[] { Prilarix.Common.EProduct.HuiChuan })?.Body;
            if (pers != null && pers.Count > 0) //只有直接的组
            {
                var item = pers[0];
                if (string.IsNullOrEmpty(item.Details))
                {
                    return result;
                }
                // If the Details JSON cannot be turned into an MHcInfo, the method stops with an
                // empty list.
                MHcInfo clients = Prilarix.Common.MyJson.Deserialize<MHcInfo>(item.Details);
                if (clients == null)
                    return result;

                // Splits on line feed only, dropping blank lines. With CRLF line ends, the
                // trailing carriage return stays on the fourth field of each record.
                string[] arr = clients.account.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (arr == null || arr.Length == 0)
                {
                    return result;
                }

                List<Xiaolu.User.ResAccListResponse> l = new List<Xiaolu.User.ResAccListResponse>();
                foreach (var s in arr)
                {
                    if (s == null)
                        continue;

                    // A record needs exactly four fields, in the order id, name, password, token.
                    // Example: "12,shop,pw,tok" gives Aid 12, with name and login both "shop". A
                    // line with three or five fields is skipped silently.
                    string[] ss = s.Split(new char[] { ',' });
                    if (ss != null && ss.Length == 4)
                    {
                        // The name field fills both AName and LName, since the record has no
                        // separate login name.
                        l.Add(new Xiaolu.User.ResAccListResponse()
                        {
                            Aid = MyConvert.ToLong(ss[0], 0),
                            AName = ss[1],
                            LName = ss[1],
                            AToken = ss[3],
                            LPwd = ss[2],
                            Plat = (Prilarix.Common.EPlatform)EPlatform.HC
                        });
                        result.Add(new AccItem()
                        {
                            Aid = MyConvert.ToLong(ss[0], 0),
                            AName = ss[1],
                            Plat = EPlatform.HC
                        });
                    }
                }

                // Stores the parsed credentials and tokens for every valid record. Only id, name
                // and platform are returned to the caller.
                DataManager.Methods.SetAccountToken(l);
            }

            return result;
        }


        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MKuaishouToken GetTokenKuaiShou(long accId)
        {
            // A new local AccService is created here and hides the static api field within this
            // method.
            var api = new Xiaolu.AccService();
            var result = api.GetTokenKuaiShou(accId, 0);
            // Any failure, or a missing body, gives null instead of a partly filled token.
            if (result.status == ResutStatus.Success && result.body != null)
            {
                return new MKuaishouToken()
                {
                    // The token answer carries no account name or app key: an and ak keep their defaults.
                    aid = result.body.AccountId,
                    at = result.body.AccessToken,
                    dt = result.body.ExpireTime
                };
            }
            return null;
        }

        /// <summary>
        /// Token holder filled by GetTokenKuaiShou, which sets only aid, at and dt.
        /// </summary>
        [Serializable]
        public class MKuaishouToken
        {
            private long _aid = 0L;
            private long _ak = 0L;
            private string _at = string.Empty;
            private string _an = string.Empty;
            private DateTime _dt;

            public long aid { get => this._aid; set => this._aid = value; }
            public long ak { get => this._ak; set => this._ak = value; }
            public string at { get => this._at; set => this._at = value; }
            public string an { get => this._an; set => this._an = value; }
            public DateTime dt { get => this._dt; set => this._dt = value; }
        }

        /// <summary>
        /// Row type of GetInnerBaidu. It carries the account password copied from the service
        /// answer.
        /// </summary>
        [Serializable]
        public class BaiduInner
        {
            private long _aid = 0L;
            private string _an = string.Empty;
            private string _ap = string.Empty;

            public long aid { get => this._aid; set => this._aid = value; }
            public string an { get => this._an; set => this._an = value; }
            public string ap { get => this._ap; set => this._ap = value; }
        }
    }
}
