/*
 * Defines the request and response shapes for a goods, coupon and payment service, plus a small
 * facade over one shared GoodsApi instance that sends them. Each facade method wraps its arguments
 * in one of the nested request types and calls the matching GoodsApi method. It then unwraps the
 * returned Ellanix Result: a status of 0 yields the body, and any other status yields null.
 * Payment is the exception, folding either outcome into an MPaymentInfo. The static constructor
 * creates the GoodsApi before any Goods method runs, so every caller shares it. Most nested types
 * are plain property bags over private fields with no validation.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;

namespace QuaveNor
{
    /// <summary>
    /// Acts both as a container for the nested data types and as the entry point for service calls.
    /// The query methods are static, while Payment needs an instance; that instance holds no state
    /// of its own and uses the same static goodsApi.
    /// </summary>
    public class Goods
    {
        /// <summary>
        /// Request handed unchanged to GoodsApi.GetGoodsAmount by GetGoodsAmount. Apart from unit,
        /// every field is a long id.
        /// </summary>
        [Serializable]
        public class MGoodsAmount
        {
            private long _uid;
            private long _objid;
            private long _amountid;
            private long _coupid;
            /// <summary>
            /// Stored as int here, while CouponsRequest keeps its unit as long, so moving a value
            /// from that type into this one needs an explicit narrowing cast.
            /// </summary>
            private int _unit;

            public long uid
            {
                get
                {
                    return _uid;
                }
                set
                {
                    _uid = value;
                }
            }

            public long objid
            {
                get
                {
                    return _objid;
                }
                set
                {
                    _objid = value;
                }
            }

            public long amountid
            {
                get
                {
                    return _amountid;
                }
                set
                {
                    _amountid = value;
                }
            }

            public long coupid
            {
                get
                {
                    return _coupid;
                }
                set
                {
                    _coupid = value;
                }
            }

            public int unit
            {
                get
                {
                    return _unit;
                }
                set
                {
                    _unit = value;
                }
            }

            /// <summary>
            /// Without this line unit would hold the int default of 0. Any object initializer on
            /// new MGoodsAmount runs after this constructor, so it can still override the 1.
            /// </summary>
            public MGoodsAmount()
            {
                this.unit = 1;
            }
        }

        /// <summary>
        /// Body that GetGoodsAmount returns on status 0. The prices are decimal, so amounts keep
        /// exact base-10 digits with no binary rounding. PerIds stays null until assigned, because
        /// no constructor creates the list.
        /// </summary>
        [Serializable]
        public class MGoodsAmountInfo
        {
            private string _name;
            private decimal _payPrice;
            private decimal _reducePrice;
            private int _buyHour;
            private List<long> _perIds;

            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }

            public decimal PayPrice
            {
                get
                {
                    return _payPrice;
                }
                set
                {
                    _payPrice = value;
                }
            }

            public decimal ReducePrice
            {
                get
                {
                    return _reducePrice;
                }
                set
                {
                    _reducePrice = value;
                }
            }

            public int BuyHour
            {
                get
                {
                    return _buyHour;
                }
                set
                {
                    _buyHour = value;
                }
            }

            public List<long> PerIds
            {
                get
                {
                    return _perIds;
                }
                set
                {
                    _perIds = value;
                }
            }
        }

        /// <summary>
        /// Input to the instance method Payment, which forwards it as is to GoodsApi.Payment. There
        /// is no constructor, so unit starts at 0 and describe starts null unless the caller sets
        /// them.
        /// </summary>
        [Serializable]
        public class MPayment
        {
            private int _payway;
            /// <summary>
            /// An int, while GoodsItem.Goodsid is a long; copying that long id in here needs an
            /// explicit cast, which in an unchecked context silently truncates values above
            /// int.MaxValue.
            /// </summary>
            private int _goodsid;
            private decimal _price;
            private int _unit;
            private string _describe;

            public int payway
            {
                get
                {
                    return _payway;
                }
                set
                {
                    _payway = value;
                }
            }

            public int goodsid
            {
                get
                {
                    return _goodsid;
                }
                set
                {
                    _goodsid = value;
                }
            }

            public decimal price
            {
                get
                {
                    return _price;
                }
                set
                {
                    _price = value;
                }
            }

            public int unit
            {
                get
                {
                    return _unit;
                }
                set
                {
                    _unit = value;
                }
            }

            public string describe
            {
                get
                {
                    return _describe;
                }
                set
                {
                    _describe = value;
                }
            }
        }

        /// <summary>
        /// Raw body inside the Result from GoodsApi.Payment. Payment does not hand this object out;
        /// it copies its two values into a new MPaymentInfo instead.
        /// </summary>
        [Serializable]
        public class PaymentResponse
        {
            private string _codeUrl;
            private string _uniqueid;

            public string code_url
            {
                get
                {
                    return _codeUrl;
                }
                set
                {
                    _codeUrl = value;
                }
            }

            public string uniqueid
            {
                get
                {
                    return _uniqueid;
                }
                set
                {
                    _uniqueid = value;
                }
            }
        }

        /// <summary>
        /// Inherits code_url and uniqueid and adds error_fleave, so one object can report either
        /// outcome. On status 0, Payment fills the two inherited values and leaves error_fleave
        /// null. On any other status it fills error_fleave and leaves the inherited two null.
        /// </summary>
        [Serializable]
        public class MPaymentInfo : PaymentResponse
        {
            private string _errorFleave;

            public string error_fleave
            {
                get
                {
                    return _errorFleave;
                }
                set
                {
                    _errorFleave = value;
                }
            }
        }

        /// <summary>
        /// Combines the id and unit fields of MGoodsAmount with the payway and describe of
        /// MPayment, and adds source. Unlike MGoodsAmount, no constructor sets unit here, so it
        /// starts at 0.
        /// </summary>
        [Serializable]
        public class GoodsPaymentRequest
        {
            private int _payway;
            private long _objid;
            private long _source;
            private long _amountid;
            private long _coupid;
            private int _unit;
            private string _describe;

            public int payway
            {
                get
                {
                    return _payway;
                }
                set
                {
                    _payway = value;
                }
            }

            public long objid
            {
                get
                {
                    return _objid;
                }
                set
                {
                    _objid = value;
                }
            }

            public long source
            {
                get
                {
                    return _source;
                }
                set
                {
                    _source = value;
                }
            }

            public long amountid
            {
                get
                {
                    return _amountid;
                }
                set
                {
                    _amountid = value;
                }
            }

            public long coupid
            {
                get
                {
                    return _coupid;
                }
                set
                {
                    _coupid = value;
                }
            }

            public int unit
            {
                get
                {
                    return _unit;
                }
                set
                {
                    _unit = value;
                }
            }

            public string describe
            {
                get
                {
                    return _describe;
                }
                set
                {
                    _describe = value;
                }
            }
        }

        /// <summary>
        /// Puts the fields of a PaymentResponse and an MGoodsAmountInfo side by side in one object,
        /// using camelCase names for the latter. It inherits from neither type, so any transfer
        /// between them must copy property by property.
        /// </summary>
        [Serializable]
        public class GoodsPaymentResponse
        {
            private string _codeUrl;
            private string _uniqueid;
            private string _name;
            private decimal _payPrice;
            private decimal _reducePrice;
            private int _buyHour;
            private List<long> _perids;

            public string code_url
            {
                get
                {
                    return _codeUrl;
                }
                set
                {
                    _codeUrl = value;
                }
            }

            public string uniqueid
            {
                get
                {
                    return _uniqueid;
                }
                set
                {
                    _uniqueid = value;
                }
            }

            public string name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }

            public decimal payPrice
            {
                get
                {
                    return _payPrice;
                }
                set
                {
                    _payPrice = value;
                }
            }

            public decimal reducePrice
            {
                get
                {
                    return _reducePrice;
                }
                set
                {
                    _reducePrice = value;
                }
            }

            public int buyHour
            {
                get
                {
                    return _buyHour;
                }
                set
                {
                    _buyHour = value;
                }
            }

            public List<long> perids
            {
                get
                {
                    return _perids;
                }
                set
                {
                    _perids = value;
                }
            }
        }

        /// <summary>
        /// Element type of the list returned by GetGoodsByTags. Amounts, PerIds and GoodsDetail
        /// start null because no constructor assigns them, so readers must check before iterating
        /// or dereferencing them.
        /// </summary>
        [Serializable]
        public class GoodsItem
        {
            private long _objidValue;
            private string _goodsName;
            private List<AmountsItem> _amounts;
            private long _goodsid;
            private long _proid;
            private long _platform;
            private string _version;
            private List<long> _perIds;
            private ResGoodsDetail _goodsDetail;

            /// <summary>
            /// Despite the leading underscore, this is a public property, not a field, and it is
            /// backed by _objidValue. It is the only settable path to the object id.
            /// </summary>
            public long _objid
            {
                get
                {
                    return _objidValue;
                }
                set
                {
                    _objidValue = value;
                }
            }

            /// <summary>
            /// Read-only view that returns the _objid property above, so both names always report
            /// the same value. Code that needs to assign the id must go through _objid.
            /// </summary>
            public long Objid
            {
                get
                {
                    return _objid;
                }
            }

            public string GoodsName
            {
                get
                {
                    return _goodsName;
                }
                set
                {
                    _goodsName = value;
                }
            }

            public List<AmountsItem> Amounts
            {
                get
                {
                    return _amounts;
                }
                set
                {
                    _amounts = value;
                }
            }

            public long Goodsid
            {
                get
                {
                    return _goodsid;
                }
                set
                {
                    _goodsid = value;
                }
            }

            public long Proid
            {
                get
                {
                    return _proid;
                }
                set
                {
                    _proid = value;
                }
            }

            public long Platform
            {
                get
                {
                    return _platform;
                }
                set
                {
                    _platform = value;
                }
            }

            public string Version
            {
                get
                {
                    return _version;
                }
                set
                {
                    _version = value;
                }
            }

            public List<long> PerIds
            {
                get
                {
                    return _perIds;
                }
                set
                {
                    _perIds = value;
                }
            }

            public ResGoodsDetail GoodsDetail
            {
                get
                {
                    return _goodsDetail;
                }
                set
                {
                    _goodsDetail = value;
                }
            }
        }

        /// <summary>
        /// One price option inside GoodsItem.Amounts or AccPerItemResponse.Amounts.
        /// GoodsListItem.AmountItem is a different type with some of the same fields (Amount,
        /// PayAmount, Unit, UnitDes, GDes). It lacks Id, ATitle and GLabel, and adds Sort, IsDef
        /// and validity dates.
        /// </summary>
        [Serializable]
        public class AmountsItem
        {
            private long _id;
            private string _aTitle;
            /// <summary>
            /// Amount and PayAmount are independent decimals; nothing in this type computes one
            /// from the other or checks how they compare.
            /// </summary>
            private decimal _amount;
            private decimal _payAmount;
            private int _unit;
            private string _unitDes;
            private string _gLabel;
            private string _gDes;

            public long Id
            {
                get
                {
                    return _id;
                }
                set
                {
                    _id = value;
                }
            }

            public string ATitle
            {
                get
                {
                    return _aTitle;
                }
                set
                {
                    _aTitle = value;
                }
            }

            public decimal Amount
            {
                get
                {
                    return _amount;
                }
                set
                {
                    _amount = value;
                }
            }

            public decimal PayAmount
            {
                get
                {
                    return _payAmount;
                }
                set
                {
                    _payAmount = value;
                }
            }

            public int Unit
            {
                get
                {
                    return _unit;
                }
                set
                {
                    _unit = value;
                }
            }

            public string UnitDes
            {
                get
                {
                    return _unitDes;
                }
                set
                {
                    _unitDes = value;
                }
            }

            public string GLabel
            {
                get
                {
                    return _gLabel;
                }
                set
                {
                    _gLabel = value;
                }
            }

            public string GDes
            {
                get
                {
                    return _gDes;
                }
                set
                {
                    _gDes = value;
                }
            }
        }

        /// <summary>
        /// Detail block attached to a GoodsItem through GoodsDetail. Logo as text and LogoByte as
        /// raw bytes are separate fields, and setting one never fills the other. Items starts null
        /// until a list is assigned.
        /// </summary>
        [Serializable]
        public class ResGoodsDetail
        {
            private string _logo;
            private string _title;
            private string _titleColor;
            private List<ResGoodsDetailItem> _items;
            private byte[] _logoByte;

            public string Logo
            {
                get
                {
                    return _logo;
                }
                set
                {
                    _logo = value;
                }
            }

            public string Title
            {
                get
                {
                    return _title;
                }
                set
                {
                    _title = value;
                }
            }

            public string TitleColor
            {
                get
                {
                    return _titleColor;
                }
                set
                {
                    _titleColor = value;
                }
            }

            public List<ResGoodsDetailItem> Items
            {
                get
                {
                    return _items;
                }
                set
                {
                    _items = value;
                }
            }

            public byte[] LogoByte
            {
                get
                {
                    return _logoByte;
                }
                set
                {
                    _logoByte = value;
                }
            }
        }

        /// <summary>
        /// One line of a ResGoodsDetail, pairing a description with a boolean that decides which
        /// text ToolTip builds.
        /// </summary>
        [Serializable]
        public class ResGoodsDetailItem
        {
            private string _desc;
            private bool _status;

            public string Desc
            {
                get
                {
                    return _desc;
                }
                set
                {
                    _desc = value;
                }
            }

            public bool Status
            {
                get
                {
                    return _status;
                }
                set
                {
                    _status = value;
                }
            }

            /// <summary>
            /// Computed on every read and never stored, so a change to Status or Desc shows up in
            /// the next ToolTip. A true Status picks the text that Strings.Get returns for 311398,
            /// and false picks 311414. Desc is the single format argument, so a null Desc is
            /// formatted as an empty string. If the looked-up text refers to an argument index
            /// above 0, string.Format throws FormatException.
            /// </summary>
            public string ToolTip
            {
                get
                {
                    if (Status)
                    {
                        return string.Format(Strings.Get(311398), Desc);
                    }
                    return string.Format(Strings.Get(311414), Desc);
                }
            }
        }

        /// <summary>
        /// Request built by GetGoodsList. Both lists hold the same instances the caller passed in,
        /// not copies, so later changes to those lists are visible through this object.
        /// </summary>
        [Serializable]
        public class GetList
        {
            private List<EProduct> _proids;
            private List<long> _goodsids;

            public List<EProduct> Proids
            {
                get
                {
                    return _proids;
                }
                set
                {
                    _proids = value;
                }
            }

            public List<long> Goodsids
            {
                get
                {
                    return _goodsids;
                }
                set
                {
                    _goodsids = value;
                }
            }
        }

        /// <summary>
        /// Element type of the list returned by GetGoodsList, a different shape from GoodsItem. Its
        /// ids are int rather than long, PerIds is a single string instead of a List&lt;long&gt;,
        /// and it adds GoodsType, ProName, ProVersion, Note and UDate.
        /// </summary>
        [Serializable]
        public class GoodsListItem
        {
            private int _goodsId;
            private int _goodsType;
            private string _goodsName;
            private string _proName;
            private int _proId;
            private string _proVersion;
            private string _perIds;
            private string _note;
            /// <summary>
            /// A DateTime that is never assigned reads as DateTime.MinValue, so an unset UDate
            /// looks like a real value rather than an absent one.
            /// </summary>
            private DateTime _uDate;
            private List<AmountItem> _amounts;

            /// <summary>
            /// Starts Amounts as an empty list, so code can iterate or add to a fresh item without
            /// a null check. Assigning null through the Amounts setter still replaces the list.
            /// </summary>
            public GoodsListItem()
            {
                _amounts = new List<AmountItem>();
            }

            public int GoodsId
            {
                get
                {
                    return _goodsId;
                }
                set
                {
                    _goodsId = value;
                }
            }

            public int GoodsType
            {
                get
                {
                    return _goodsType;
                }
                set
                {
                    _goodsType = value;
                }
            }

            public string GoodsName
            {
                get
                {
                    return _goodsName;
                }
                set
                {
                    _goodsName = value;
                }
            }

            public string ProName
            {
                get
                {
                    return _proName;
                }
                set
                {
                    _proName = value;
                }
            }

            public int ProId
            {
                get
                {
                    return _proId;
                }
                set
                {
                    _proId = value;
                }
            }

            public string ProVersion
            {
                get
                {
                    return _proVersion;
                }
                set
                {
                    _proVersion = value;
                }
            }

            public string PerIds
            {
                get
                {
                    return _perIds;
                }
                set
                {
                    _perIds = value;
                }
            }

            public string Note
            {
                get
                {
                    return _note;
                }
                set
                {
                    _note = value;
                }
            }

            public DateTime UDate
            {
                get
                {
                    return _uDate;
                }
                set
                {
                    _uDate = value;
                }
            }

            public List<AmountItem> Amounts
            {
                get
                {
                    return _amounts;
                }
                set
                {
                    _amounts = value;
                }
            }

            /// <summary>
            /// Price option nested inside GoodsListItem, separate from the top-level AmountsItem.
            /// Besides Amount and PayAmount, it carries a sort value, a default flag and a validity
            /// window.
            /// </summary>
            public class AmountItem
            {
                private int _sort;
                private bool _isDef;
                private decimal _amount;
                private decimal _payAmount;
                private int _unit;
                private string _unitDes;
                /// <summary>
                /// Like UDate, BeginValidDate and EndValidDate read as DateTime.MinValue when
                /// unset, so a window with neither date assigned starts and ends at the same
                /// instant.
                /// </summary>
                private DateTime _beginValidDate;
                private DateTime _endValidDate;
                private string _gDes;

                public int Sort
                {
                    get
                    {
                        return _sort;
                    }
                    set
                    {
                        _sort = value;
                    }
                }

                public bool IsDef
                {
                    get
                    {
                        return _isDef;
                    }
                    set
                    {
                        _isDef = value;
                    }
                }

                public decimal Amount
                {
                    get
                    {
                        return _amount;
                    }
                    set
                    {
                        _amount = value;
                    }
                }

                public decimal PayAmount
                {
                    get
                    {
                        return _payAmount;
                    }
                    set
                    {
                        _payAmount = value;
                    }
                }

                public int Unit
                {
                    get
                    {
                        return _unit;
                    }
                    set
                    {
                        _unit = value;
                    }
                }

                public string UnitDes
                {
                    get
                    {
                        return _unitDes;
                    }
                    set
                    {
                        _unitDes = value;
                    }
                }

                public DateTime BeginValidDate
                {
                    get
                    {
                        return _beginValidDate;
                    }
                    set
                    {
                        _beginValidDate = value;
                    }
                }

                public DateTime EndValidDate
                {
                    get
                    {
                        return _endValidDate;
                    }
                    set
                    {
                        _endValidDate = value;
                    }
                }

                public string GDes
                {
                    get
                    {
                        return _gDes;
                    }
                    set
                    {
                        _gDes = value;
                    }
                }
            }
        }

        /// <summary>
        /// Request built by GetCoupons. Unit is a long here, whereas MGoodsAmount.unit is an int.
        /// </summary>
        [Serializable]
        public class CouponsRequest
        {
            private long _gAid;
            private long _unit;
            private long _objid;

            public long GAid
            {
                get
                {
                    return _gAid;
                }
                set
                {
                    _gAid = value;
                }
            }

            public long Unit
            {
                get
                {
                    return _unit;
                }
                set
                {
                    _unit = value;
                }
            }

            public long Objid
            {
                get
                {
                    return _objid;
                }
                set
                {
                    _objid = value;
                }
            }

            /// <summary>
            /// Defaults Unit to 1. GetCoupons always overwrites Unit in its object initializer, so
            /// this default only matters to code that builds the request itself.
            /// </summary>
            public CouponsRequest()
            {
                this.Unit = 1L;
            }
        }

        /// <summary>
        /// Element type of the list returned by GetCoupons: an id, five text fields and two decimal
        /// prices. Nothing here derives one price from the other or checks how they compare.
        /// </summary>
        [Serializable]
        public class ComponsItem
        {
            private long _id;
            private string _coupName;
            private string _coupTitleSmal;
            private string _coupTitle;
            private string _coupLimit;
            private string _coupDes;
            private decimal _payPrice;
            private decimal _reducePrice;

            public long Id
            {
                get
                {
                    return _id;
                }
                set
                {
                    _id = value;
                }
            }

            public string CoupName
            {
                get
                {
                    return _coupName;
                }
                set
                {
                    _coupName = value;
                }
            }

            public string CoupTitleSmal
            {
                get
                {
                    return _coupTitleSmal;
                }
                set
                {
                    _coupTitleSmal = value;
                }
            }

            public string CoupTitle
            {
                get
                {
                    return _coupTitle;
                }
                set
                {
                    _coupTitle = value;
                }
            }

            public string CoupLimit
            {
                get
                {
                    return _coupLimit;
                }
                set
                {
                    _coupLimit = value;
                }
            }

            public string CoupDes
            {
                get
                {
                    return _coupDes;
                }
                set
                {
                    _coupDes = value;
                }
            }

            public decimal PayPrice
            {
                get
                {
                    return _payPrice;
                }
                set
                {
                    _payPrice = value;
                }
            }

            public decimal ReducePrice
            {
                get
                {
                    return _reducePrice;
                }
                set
                {
                    _reducePrice = value;
                }
            }
        }

        /// <summary>
        /// Carries only a tag array; GoodsByTagsRequest has the same Tags property plus a ModType.
        /// </summary>
        [Serializable]
        public class AccPerByTagsRequest
        {
            private string[] _tags;

            public string[] Tags
            {
                get
                {
                    return _tags;
                }
                set
                {
                    _tags = value;
                }
            }
        }

        /// <summary>
        /// Reuses AmountsItem for its price options, so code that reads GoodsItem.Amounts can read
        /// these the same way. It lacks GoodsItem's Goodsid, Version, PerIds and GoodsDetail.
        /// </summary>
        [Serializable]
        public class AccPerItemResponse
        {
            private long _objid;
            private string _goodsName;
            private long _proid;
            private long _platform;
            private List<AmountsItem> _amounts;

            public long Objid
            {
                get
                {
                    return _objid;
                }
                set
                {
                    _objid = value;
                }
            }

            public string GoodsName
            {
                get
                {
                    return _goodsName;
                }
                set
                {
                    _goodsName = value;
                }
            }

            public long Proid
            {
                get
                {
                    return _proid;
                }
                set
                {
                    _proid = value;
                }
            }

            public long Platform
            {
                get
                {
                    return _platform;
                }
                set
                {
                    _platform = value;
                }
            }

            public List<AmountsItem> Amounts
            {
                get
                {
                    return _amounts;
                }
                set
                {
                    _amounts = value;
                }
            }
        }

        /// <summary>
        /// Request built by GetGoodsByTags, which always sets both ModType and Tags in its
        /// initializer.
        /// </summary>
        [Serializable]
        public class GoodsByTagsRequest
        {
            private EModType _modType;
            private string[] _tags;

            /// <summary>
            /// Sets ModType to Goods (value 2). A request created without naming a mode therefore
            /// still carries a defined EModType member rather than the enum default of 0, which no
            /// member names.
            /// </summary>
            public GoodsByTagsRequest()
            {
                ModType = EModType.Goods;
            }

            public EModType ModType
            {
                get
                {
                    return _modType;
                }
                set
                {
                    _modType = value;
                }
            }

            public string[] Tags
            {
                get
                {
                    return _tags;
                }
                set
                {
                    _tags = value;
                }
            }
        }

        /// <summary>
        /// ModType is a plain long, not EModType, so comparing it with the enum needs a cast. For
        /// example, a ModType of 3 cast to EModType gives Acc, and a value of 0 or 5 gives no named
        /// member.
        /// </summary>
        [Serializable]
        public class GoodsTypeResponse
        {
            private long _modType;
            private string _name;

            public long ModType
            {
                get
                {
                    return _modType;
                }
                set
                {
                    _modType = value;
                }
            }

            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
        }

        /// <summary>
        /// Numbering starts at 2, so Goods is 2, Acc is 3 and VIP is 4. default(EModType) is 0,
        /// which none of these names.
        /// </summary>
        public enum EModType
        {
            Goods = 2,
            Acc,
            VIP
        }

        /// <summary>
        /// The single GoodsApi used by every Goods method and every Goods instance. Only the static
        /// constructor assigns it, and nothing in this class replaces it afterwards.
        /// </summary>
        private static GoodsApi goodsApi;

        /// <summary>
        /// Sends a CouponsRequest built from aGAid, Objid and aUnit (default 1) and returns the
        /// coupon list only when the Result status is 0. Any other status returns null, so callers
        /// must handle null as well as an empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<ComponsItem> GetCoupons(long aGAid, long Objid, long aUnit = 1L)
        {
            // The object initializer runs after the CouponsRequest constructor, so its default
            // Unit of 1 is replaced by aUnit, which itself defaults to 1L.
            QuaveNor.Ellanix.Result<List<Goods.ComponsItem>> result = goodsApi.GetCoupons(new CouponsRequest
            {
                GAid = aGAid,
                Objid = Objid,
                Unit = aUnit
            });
            // Status 0 is the only value treated as success. The body is returned without further
            // checks, and the head of a failed Result is not read.
            if (result.status == 0)
            {
                return result.body;
            }
            return null;
        }

        /// <summary>
        /// Wraps the product list and goods id list into a GetList and returns the GoodsListItem
        /// list on status 0, or null for any other status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<GoodsListItem> GetGoodsList(List<EProduct> products, List<long> goods)
        {
            // Products go into Proids and goods ids into Goodsids. Either list may be null or
            // empty, and it is placed in the request exactly as given.
            QuaveNor.Ellanix.Result<List<Goods.GoodsListItem>> result = goodsApi.GetGoodsList(new GetList
            {
                Goodsids = goods,
                Proids = products
            });
            if (result.status == 0)
            {
                return result.body;
            }
            return null;
        }

        /// <summary>
        /// mod defaults to EModType.Goods and tags is a params array. So GetGoodsByTags() sends
        /// ModType 2 with an empty Tags array, and GetGoodsByTags(EModType.VIP, "x", "y") sends
        /// ModType 4 with two tags. A positional call must pass mod before any tag. Passing a null
        /// literal as the only tags argument sends a null Tags array rather than an empty one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<GoodsItem> GetGoodsByTags(EModType mod = EModType.Goods, params string[] tags)
        {
            // The initializer overrides the Goods default set by the GoodsByTagsRequest
            // constructor with whatever mod the caller gave.
            QuaveNor.Ellanix.Result<List<Goods.GoodsItem>> result = goodsApi.GetGoodsByTags(new GoodsByTagsRequest
            {
                ModType = mod,
                Tags = tags
            });
            if (result.status == 0)
            {
                return result.body;
            }
            return null;
        }

        /// <summary>
        /// Passes the caller's MGoodsAmount object straight to GoodsApi without copying it, then
        /// returns the MGoodsAmountInfo body on status 0 or null for any other status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static MGoodsAmountInfo GetGoodsAmount(MGoodsAmount gamount)
        {
            QuaveNor.Ellanix.Result<MGoodsAmountInfo> result = goodsApi.GetGoodsAmount(gamount);
            if (result.status == 0)
            {
                return result.body;
            }
            return null;
        }

        /// <summary>
        /// Unlike the other calls this is an instance method, though it uses only the static
        /// goodsApi. It always returns a new MPaymentInfo, never null. Callers inspect which of its
        /// properties were filled rather than checking for null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MPaymentInfo Payment(MPayment postData)
        {
            QuaveNor.Ellanix.Result<PaymentResponse> result = goodsApi.Payment(postData);
            MPaymentInfo mpaymentInfo = new MPaymentInfo();
            // Status 0 is the only success case; every other status takes the error branch,
            // whatever the body holds.
            if (result.status == 0)
            {
                // Copied value by value because result.body is a PaymentResponse, not an
                // MPaymentInfo, so it cannot be returned as the derived type.
                mpaymentInfo.code_url = result.body.code_url;
                mpaymentInfo.uniqueid = result.body.uniqueid;
            }
            else
            {
                // Prefers the service's own description in result.head.des when head is present
                // and des is non-empty. A null head, or a null or empty des, falls back to the
                // text Strings.Get returns for 136232. Either way, a failed call sets error_fleave
                // from one of those two sources.
                mpaymentInfo.error_fleave = ((result.head != null && !string.IsNullOrEmpty(result.head.des)) ? result.head.des : Strings.Get(136232));
            }
            return mpaymentInfo;
        }

        /// <summary>
        /// Sets no state; Payment is the only instance member, so creating an instance exists to
        /// reach it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Goods()
        {
        }

        /// <summary>
        /// Runs once, before the first access to a static member of Goods or the first Goods
        /// instance, so goodsApi is set before any of the service methods use it. Creating only
        /// nested types, such as new Goods.MPayment(), does not trigger it. If the GoodsApi
        /// constructor throws, the runtime reports a TypeInitializationException and Goods stays
        /// unusable for the rest of the application domain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Goods()
        {
            goodsApi = new GoodsApi();
        }
    }
}
