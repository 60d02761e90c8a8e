/*
 * Declares plain data types nested inside AccService that carry account records for three families
 * of types: the SG full request, the Velsalix cache and SM response and request types, and the Tx
 * response and full request. Each property only reads or writes its backing field, so no value is
 * checked, converted or defaulted beyond what the constructors and field defaults leave. Each
 * full-request type derives from a response type, so an instance holds every response value plus
 * its own extra members. The two Velsalix request types add nothing to their AccInfo and AccInfos
 * bases. Instances share no state, and no call order is required: values are set through
 * properties and read back unchanged.
 */
using QuaveNor;
using Prilarix.Common;
using System;
using System.Web;
using System.Windows;
using log4net;

namespace QuaveNor.Ellanix
{
    public partial class AccService : ServiceBase
    {
        /// <summary>
        /// 完整帐户信息
        /// </summary>
        public partial class AccInfoSGFullRequest : AccService.AccInfoSGResponse
        {
            /// <summary>
            /// 二级域名
            /// </summary>
            public string Reference
            {
                // The getter and setter pass the value through untouched, so null, empty or any
                // other string is stored and returned as is. Like every accessor and constructor
                // in this file, it carries MethodImplOptions.NoInlining, so the JIT keeps each
                // access as a real call instead of folding it into the caller, and stack traces
                // and profilers show it as its own frame.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.reference;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.reference = value;
                }
            }

            /// <summary>
            /// IP列表
            /// </summary>
            public string EndpointList
            {
                // EndpointList holds what its summary calls the IP list as one string. Nothing
                // here splits or validates it, so the separator format is fixed only by the code
                // that fills and reads it.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.endpointList;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.endpointList = value;
                }
            }

            /// <summary>
            /// 备注信息
            /// </summary>
            public string Description
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.description;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.description = value;
                }
            }

            /// <summary>
            /// 账户类型
            /// </summary>
            public string Option
            {
                // Option holds the account type as a string, whereas the Level members of the
                // other account types hold it as an int. Comparing the two needs an explicit
                // conversion, for example int.Parse("3") == 3.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.option;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.option = value;
                }
            }

            /// <summary>
            /// The constructor body is empty, so the initial state comes only from field
            /// initializers and from the AccInfoSGResponse base constructor, which runs first.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AccInfoSGFullRequest()
            {
                
            }
        }
        
        /// <summary>
        /// 神马缓存帐户
        /// </summary>
        [System.Serializable]
        public class MUserCacheVelsalix
        {
            /// <summary>
            /// MUserCacheVelsalix has the same ten fields as AccInfoSMResponse, with the same types
            /// in the same order, so one can be filled from the other member by member. Because the
            /// class is [Serializable], binary serialization stores these private fields under
            /// their field names. Renaming a field, and not just its property, therefore changes
            /// the stored form, and copies stored under the old name stop loading.
            /// </summary>
            private long userId;
            /// <summary>
            /// 用户ID
            /// </summary>
            public long UserId
            {
                // A new instance has UserId 0, and nothing in this class marks that as unset. Code
                // that must tell an empty cache entry from a real one has to apply its own test.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.userId;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.userId = value;
                }
            }

            private string userName;
            /// <summary>
            /// 账户名
            /// </summary>
            public string UserName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.userName;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.userName = value;
                }
            }

            /// <summary>
            /// Balance, Credit, Points and Budget are doubles, so arithmetic on them rounds in
            /// binary. For example, 0.1 + 0.2 yields 0.30000000000000004, and an == test of that
            /// sum against 0.3 is false.
            /// </summary>
            private double balance;
            /// <summary>
            /// 账户余额
            /// </summary>
            public double Balance
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.balance;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.balance = value;
                }
            }

            private double credit;
            /// <summary>
            /// 信用额度
            /// </summary>
            public double Credit
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.credit;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.credit = value;
                }
            }

            /// <summary>
            /// A fresh instance reads 0 here. Any amount scaled by this unset coefficient therefore
            /// comes out 0, for example 250 × 0 = 0.
            /// </summary>
            private double points;
            /// <summary>
            /// 价格系数
            /// </summary>
            public double Points
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.points;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.points = value;
                }
            }

            /// <summary>
            /// No range is enforced, so any int, including negatives, is stored as the account
            /// type.
            /// </summary>
            private int level;
            /// <summary>
            /// 用户类型
            /// </summary>
            public int Level
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.level;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.level = value;
                }
            }

            /// <summary>
            /// Budget is a separate field from Balance, and setting one never changes the other.
            /// </summary>
            private double budget;
            /// <summary>
            /// 统招账户余额
            /// </summary>
            public double Budget
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.budget;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.budget = value;
                }
            }

            /// <summary>
            /// Because RegionCode is stored as a string, an ID such as "007" keeps its leading
            /// zeros. It also means "7" and "007" count as different values.
            /// </summary>
            private string regionCode;
            /// <summary>
            /// 系统商ID
            /// </summary>
            public string RegionCode
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.regionCode;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.regionCode = value;
                }
            }

            /// <summary>
            /// A new instance reads 0, the code the summary assigns to normal. An entry whose
            /// status was never set therefore looks normal rather than frozen (1) or deleted (2).
            /// Values outside 0–2 are stored without complaint.
            /// </summary>
            private int statusCode;
            /// <summary>
            /// 用户状态：0=正常，1=冻结，2=删除
            /// </summary>
            public int StatusCode
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.statusCode;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.statusCode = value;
                }
            }

            /// <summary>
            /// updateTime defaults to DateTime.MinValue. The setter does no time-zone conversion,
            /// so entries can hold Local, Utc or Unspecified kinds side by side.
            /// </summary>
            private DateTime updateTime;
            /// <summary>
            /// 更新时间
            /// </summary>
            public DateTime UpdateTime5
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.updateTime;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.updateTime = value;
                }
            }
            
            /// <summary>
            /// With an empty constructor and no field initializers, a new cache entry reads 0 for
            /// every numeric member, null for UserName and RegionCode, and DateTime.MinValue for
            /// UpdateTime5 until each is set.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MUserCacheVelsalix()
            {
                
            }
        }

        /// <summary>
        /// 获得单个神马帐户信息
        /// </summary>
        [System.Serializable]
        public class GetInfoVelsalixRequest : AccService.AccInfo
        {
            /// <summary>
            /// GetInfoVelsalixRequest adds no members, so it carries exactly what AccInfo carries.
            /// SerializableAttribute is not inherited and binary serialization walks the whole
            /// hierarchy, so the AccInfo base must itself be serializable for an instance to
            /// serialize.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public GetInfoVelsalixRequest()
            {
                
            }
        }

        /// <summary>
        /// 批量查询多个神马帐户信息
        /// </summary>
        [System.Serializable]
        public class GetInfosVelsalixRequest : AccService.AccInfos
        {
            /// <summary>
            /// This batch request type likewise adds nothing to AccInfos. Its [Serializable] mark
            /// covers only this class and not its base.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public GetInfosVelsalixRequest()
            {
                
            }
        }

        /// <summary>
        /// 返回的神马帐户信息
        /// </summary>
        [System.Serializable]
        public class AccInfoSMResponse
        {
            /// <summary>
            /// AccInfoSMResponse is also the base of AccInfoSMFullRequest. Any change to these
            /// fields therefore flows into every full request as well.
            /// </summary>
            private long userId;
            /// <summary>
            /// 用户ID
            /// </summary>
            public long UserId
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.userId;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.userId = value;
                }
            }

            private string userName;
            /// <summary>
            /// 帐户名
            /// </summary>
            public string UserName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.userName;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.userName = value;
                }
            }

            private double balance;
            /// <summary>
            /// 帐户余额
            /// </summary>
            public double Balance
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.balance;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.balance = value;
                }
            }

            private double credit;
            /// <summary>
            /// 信用额度
            /// </summary>
            public double Credit
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.credit;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.credit = value;
                }
            }

            private double points;
            /// <summary>
            /// 价格系数
            /// </summary>
            public double Points
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.points;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.points = value;
                }
            }

            /// <summary>
            /// Level, the account type, and StatusCode, the 0/1/2 state, are independent ints.
            /// Setting one neither implies nor validates the other.
            /// </summary>
            private int level;
            /// <summary>
            /// 帐户类型
            /// </summary>
            public int Level
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.level;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.level = value;
                }
            }

            private double budget;
            /// <summary>
            /// 统招用户余额
            /// </summary>
            public double Budget
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.budget;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.budget = value;
                }
            }

            private string regionCode;
            /// <summary>
            /// 系统商ID
            /// </summary>
            public string RegionCode
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.regionCode;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.regionCode = value;
                }
            }

            /// <summary>
            /// The same 0/1/2 meaning as MUserCacheVelsalix.StatusCode, so copying between the two
            /// keeps the code unchanged.
            /// </summary>
            private int statusCode;
            /// <summary>
            /// 用户状态：0=正常，1=冻结，2=删除
            /// </summary>
            public int StatusCode
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.statusCode;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.statusCode = value;
                }
            }

            /// <summary>
            /// The JSON key follows the property name UpdateTime4, which differs from UpdateTime5
            /// in MUserCacheVelsalix. Mapping one class onto the other by name will not carry this
            /// value across.
            /// </summary>
            private DateTime updateTime;
            /// <summary>
            /// 更新时间
            /// </summary>
            public DateTime UpdateTime4
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.updateTime;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.updateTime = value;
                }
            }
            
            /// <summary>
            /// The constructor sets nothing. AccInfoSMFullRequest runs it before its own
            /// constructor, so a full request also starts with zeros, nulls and DateTime.MinValue
            /// in these inherited members.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AccInfoSMResponse()
            {
                
            }
        }

        /// <summary>
        /// 完整帐户信息
        /// </summary>
        [System.Serializable]
        public class AccInfoSMFullRequest : AccService.AccInfoSMResponse
        {
            /// <summary>
            /// The four members added here line up with those of AccInfoSGFullRequest by summary
            /// and order: ReturnTarget with Reference, ExtraInfo with EndpointList, OrderDetail
            /// with Description, and Channel with Option. Their names do not match, so code moving
            /// data between the two types must pair them this way. Code holding a full request
            /// through its AccInfoSMResponse type sees only the response members.
            /// </summary>
            private string returnTarget;
            /// <summary>
            /// 二级域名
            /// </summary>
            public string ReturnTarget
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.returnTarget;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.returnTarget = value;
                }
            }

            /// <summary>
            /// ExtraInfo carries the IP list as one unparsed string. As with EndpointList, the
            /// separator format is set by whoever fills it.
            /// </summary>
            private string extraInfo;
            /// <summary>
            /// IP列表
            /// </summary>
            public string ExtraInfo
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.extraInfo;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.extraInfo = value;
                }
            }

            private string orderDetail;
            /// <summary>
            /// 备注信息
            /// </summary>
            public string OrderDetail
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.orderDetail;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.orderDetail = value;
                }
            }

            /// <summary>
            /// Channel, a string account type, sits beside the inherited int Level, which also
            /// holds an account type. Nothing here keeps the two in step.
            /// </summary>
            private string channel;
            /// <summary>
            /// 账户类型
            /// </summary>
            public string Channel
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.channel;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.channel = value;
                }
            }

            /// <summary>
            /// This constructor runs after the AccInfoSMResponse constructor, and the four added
            /// strings start as null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AccInfoSMFullRequest()
            {
                
            }
        }

        /// <summary>
        /// 批量查询多个腾讯帐户信息
        /// </summary>
        public class GetInfosTencentRequest : AccService.AccInfos
        {
            /// <summary>
            /// Unlike the Velsalix request types, this class has no [Serializable]. The binary
            /// formatter rejects it, while JSON serialization still works.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public GetInfosTencentRequest()
            {
                
            }
        }

        /// <summary>
        /// 返回的腾讯转账余额账户信息
        /// </summary>
        [System.Serializable]
        public class AccInfoTxResponse
        {
            /// <summary>
            /// AccountId and AccountName are the JSON keys here, not UserId/UserName as in the
            /// Velsalix types, so shared code cannot read both by the same member names.
            /// </summary>
            private long accountId;
            /// <summary>
            /// 用户ID
            /// </summary>
            public long AccountId
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountId;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.accountId = value;
                }
            }

            private string accountName;
            /// <summary>
            /// 账户名
            /// </summary>
            public string AccountName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountName;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.accountName = value;
                }
            }

            /// <summary>
            /// Deposit is a decimal while the Velsalix balances are doubles, so a cast is needed in
            /// both directions. (decimal)0.1 gives 0.1m, after which decimal arithmetic stays
            /// exact, so 0.1m + 0.2m == 0.3m is true. Casting a double NaN, an infinity or an
            /// out-of-range double to decimal throws OverflowException.
            /// </summary>
            private decimal deposit;
            /// <summary>
            /// 帐户余额
            /// </summary>
            public decimal Deposit
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.deposit;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.deposit = value;
                }
            }

            /// <summary>
            /// The status is a string here, while the Velsalix types use an int. The 0/1/2 codes
            /// arrive as text, and a comparison must match strings such as "0" rather than numbers.
            /// </summary>
            private string statusValue;
            /// <summary>
            /// 用户状态：0=正常，1=冻结，2=删除
            /// </summary>
            public string status
            {
                // A new instance reads null here, not "0", so an unset status does not match the
                // normal code the way the int default does in the Velsalix types. The property
                // name is lowercase, so any name-based mapping must use "status" exactly.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.statusValue;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.statusValue = value;
                }
            }

            /// <summary>
            /// CreateTime defaults to DateTime.MinValue, and its Kind is whatever the assigner
            /// supplied.
            /// </summary>
            private DateTime createTime;
            /// <summary>
            /// 更新时间
            /// </summary>
            public DateTime CreateTime
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.createTime;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.createTime = value;
                }
            }

            /// <summary>
            /// Amount holds the credit line per its summary. The decimal type keeps exact cents,
            /// unlike the double Credit in the Velsalix types.
            /// </summary>
            private decimal amount;
            /// <summary>
            /// 信用额度
            /// </summary>
            public decimal Amount
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.amount;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.amount = value;
                }
            }
            
            /// <summary>
            /// With an empty constructor and no field initializers, a new instance reads 0 for
            /// AccountId, Deposit and Amount, null for AccountName and status, and
            /// DateTime.MinValue for CreateTime.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AccInfoTxResponse()
            {
                
            }
        }

        /// <summary>
        /// 完整帐户信息
        /// </summary>
        [System.Serializable]
        public partial class AccInfoTxFullRequest : AccService.AccInfoTxResponse
        {
            /// <summary>
            /// AccInfoTxFullRequest extends the Tx response with snake_case properties. Name-based
            /// serializers and mappers use these exact spellings, so renaming a property such as
            /// reject_message changes the key it reads and writes.
            /// </summary>
            private string rejectMessage;
            /// <summary>
            /// 未通过审核的原因
            /// </summary>
            public string reject_message
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.rejectMessage;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.rejectMessage = value;
                }
            }

            private string corporationLicence;
            /// <summary>
            /// 营业执照
            /// </summary>
            public string corporation_licence
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.corporationLicence;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.corporationLicence = value;
                }
            }

            /// <summary>
            /// certification_image_id and certification_image are independent strings, and the
            /// setter of one never updates the other. A new upload GUID and its URL must therefore
            /// be assigned together.
            /// </summary>
            private string certificationImageId;
            /// <summary>
            /// 企业资质上传GUID
            /// </summary>
            public string certification_image_id
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.certificationImageId;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.certificationImageId = value;
                }
            }

            private string certificationImage;
            /// <summary>
            /// 企业资质 URL
            /// </summary>
            public string certification_image
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.certificationImage;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.certificationImage = value;
                }
            }

            private string identityNumber;
            /// <summary>
            /// 授权委托书编号
            /// </summary>
            public string identity_number
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.identityNumber;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.identityNumber = value;
                }
            }

            /// <summary>
            /// The front and back upload GUIDs are two separate strings, and a pair with only one
            /// side filled is stored as is.
            /// </summary>
            private string identificationFrontImageId;
            /// <summary>
            /// 正方授权书上传GUID
            /// </summary>
            public string identification_front_image_id
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.identificationFrontImageId;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.identificationFrontImageId = value;
                }
            }

            private string identificationBackImageId;
            /// <summary>
            /// 反方授权书上传GUID
            /// </summary>
            public string identification_back_image_id
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.identificationBackImageId;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.identificationBackImageId = value;
                }
            }

            private string corporateImageName;
            /// <summary>
            /// 自定义公司名称
            /// </summary>
            public string corporate_image_name
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.corporateImageName;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.corporateImageName = value;
                }
            }

            private string corporateImageLogo;
            /// <summary>
            /// 公司图标
            /// </summary>
            public string corporate_image_logo
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.corporateImageLogo;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.corporateImageLogo = value;
                }
            }

            /// <summary>
            /// A fresh instance holds 0, which is none of the codes 1002–1015 listed above. The
            /// setter accepts any long, so a value outside that list also passes through unchanged.
            /// </summary>
            private long systemIndustryId;
            /// <summary>
            /// 系统行业 Id
            /// <remarks>
            /// 交通运输 = 1002,
            /// 商业服务 = 1003,
            /// 日常消费 = 1004,
            /// 房产家居 = 1005,
            /// 教育培训 = 1006,
            /// 金融服务 = 1007,
            /// 酒店旅游 = 1008,
            /// 汽车 = 1009,
            /// 数码电子 = 1010,
            /// 婚纱摄影 = 1011,
            /// 文化娱乐 = 1012,
            /// 餐饮 = 1013,
            /// 医疗健康 = 1014,
            /// 政法 = 1015
            /// </remarks>
            /// </summary>
            public long system_industry_id
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.systemIndustryId;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.systemIndustryId = value;
                }
            }

            /// <summary>
            /// customized_industry is free text that is independent of system_industry_id. Setting
            /// one neither clears nor checks the other.
            /// </summary>
            private string customizedIndustry;
            /// <summary>
            /// 自定义行业
            /// </summary>
            public string customized_industry
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.customizedIndustry;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.customizedIndustry = value;
                }
            }

            /// <summary>
            /// The backing fields website3 and websites3 differ by one letter, as do their
            /// properties: website holds the site address and websites holds the ICP filing. Both
            /// are strings, so swapping them by mistake still compiles.
            /// </summary>
            private string website3;
            /// <summary>
            /// 官网地址
            /// </summary>
            public string website
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.website3;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.website3 = value;
                }
            }

            private string websites3;
            /// <summary>
            /// 备案ICP
            /// </summary>
            public string websites
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.websites3;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.websites3 = value;
                }
            }

            /// <summary>
            /// The qualification GUID list is a single string that nothing here splits. The
            /// separator is set by whoever fills it.
            /// </summary>
            private string industryQualificationImageIdList;
            /// <summary>
            /// 行业资质上传GUID列表
            /// </summary>
            public string industry_qualification_image_id_list
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.industryQualificationImageIdList;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.industryQualificationImageIdList = value;
                }
            }

            /// <summary>
            /// Binary serialization of this [Serializable] type writes these private fields like
            /// every other field, keyed by field name. Renaming one therefore changes the
            /// serialized form.
            /// </summary>
            private string industryQualificationImage;
            private string adQualificationImageIdList;
            private string adQualificationImage;
            private string contactPerson;
            private string contactPersonEmail;
            /// <summary>
            /// bankAccount is a string, so long account numbers keep every digit and any leading
            /// zeros. A long or double field could lose these.
            /// </summary>
            private string bankAccount;
            private string bankName;
            private string contactPhone;
            private string contactEmail;
            private string address;
            /// <summary>
            /// auditTime is a long rather than a DateTime, so it defaults to 0. Any time it holds
            /// is a raw number whose unit this code does not fix.
            /// </summary>
            private long auditTime;
            private string province;
            private string city;
            private string district;
            /// <summary>
            /// postalCode and fax are strings, so values with leading zeros, such as "01234", keep
            /// them.
            /// </summary>
            private string postalCode;
            private string fax;
            private string remarks;
        }
    }
}
