/*
 * Declares a table schema whose constructor passes the name, title and keys to Table, then creates
 * five String columns (device, day, week, month, year) and, through InitializeAttribute,
 * thirty-one Int64 counter columns. Every column comes from base.Create with a stored column name,
 * a display title and a DataType. The returned Column is kept in a field, so callers reach it
 * through a typed property rather than by looking it up by name. Whichever constructor a derived
 * class uses, it ends up with the same 36 columns, created in the order written here.
 */
using QuaveNor.V3;
namespace Prilarix.Data.V3.Huichuan {
    /// <summary>
    /// Not abstract, so it can be built directly with a name and title as well as serve as a base;
    /// the protected parameterless constructor is reachable only from derived classes.
    /// </summary>
    public class TableReportConvertBase:Table{
        /// <summary>
        /// device and day are readonly and assigned once in the constructor; the other 34 fields
        /// are written only through the private setters below.
        /// </summary>
        private readonly Column device;
        private readonly Column day;
        private Column week;
        private Column month;
        private Column year;
        private Column conv;
        private Column dialogue;
        private Column guest;
        private Column fleave;
        private Column deepConv;
        private Column invalidConv;
        private Column clickWx;
        private Column clickBtnWx;
        private Column copyWx;
        private Column openWx;
        private Column scanWx;
        private Column submit;
        private Column phone;
        private Column download;
        private Column register;
        private Column login;
        private Column dialogueZx;
        private Column cart;
        private Column order;
        private Column payment;
        private Column signup;
        private Column activity;
        private Column tConv1;
        private Column tConv2;
        private Column tConv3;
        private Column kfConv1;
        private Column kfConv2;
        private Column kfConv3;
        private Column kfConv4;
        private Column kfConv5;
        private Column kfConv6;
        /// <summary>
        /// Chains to the public constructor with a null name, an empty title and no DBKey, so a
        /// derived class built this way still gets all 36 columns; the null name is passed on to
        /// Table unchanged.
        /// </summary>
        protected TableReportConvertBase() : this(null, string.Empty) { }
        /// <summary>
        /// dbKeys is params, so a caller may pass none and Table receives an empty array. The base
        /// constructor runs before the body, so Table is set up before any Create call below.
        /// </summary>
        public TableReportConvertBase(string name,string title,params DBKey[] dbKeys):base(name,title,dbKeys) {
            this.device = base.Create("device","设备",DataType.String);
            // Day, week, month and year are all String columns, so period values are stored as
            // text rather than dates; nothing here parses or validates them.
            this.day = base.Create("day","日期",DataType.String);
            // Week, Month and Year go through private setters instead of readonly fields, so
            // unlike device and day they could be reassigned later inside this class.
            this.Week = base.Create("week","周",DataType.String);
            this.Month = base.Create("month","月份",DataType.String);
            this.Year = base.Create("year","年份",DataType.String);
            // The metric columns that the report rows store and the report screens read (nothing else creates them).
            InitializeAttribute();
        }

        /// <summary>
        /// Protected so a derived class can call it. A second call would run Create again for the
        /// same 31 names and overwrite every property with the newly returned Column, leaving the
        /// earlier ones unreferenced here.
        /// </summary>
        protected void InitializeAttribute() {
            // All 31 metric columns are Int64 counters. The first argument is the stored name in
            // snake_case (DeepConv is stored as deep_conv), and the second is the display title.
            this.Conv = base.Create("conv","有效聊天",DataType.Int64);
            this.Dialogue = base.Create("dialogue","对话量",DataType.Int64);
            this.Guest = base.Create("guest","访客",DataType.Int64);
            this.Fleave = base.Create("fleave","访客流失数",DataType.Int64);
            this.DeepConv = base.Create("deep_conv","深度聊天",DataType.Int64);
            this.InvalidConv = base.Create("invalid_conv","无效聊天",DataType.Int64);
            this.ClickWx = base.Create("click_wx","点击微信",DataType.Int64);
            this.ClickBtnWx = base.Create("click_btn_wx","点击转化微信",DataType.Int64);
            this.CopyWx = base.Create("copy_wx","复制微信",DataType.Int64);
            this.OpenWx = base.Create("open_wx","打开微信粉丝数",DataType.Int64);
            this.ScanWx = base.Create("scan_wx","扫码转化量",DataType.Int64);
            this.Submit = base.Create("submit","提交表单",DataType.Int64);
            this.Phone = base.Create("phone","电话咨询",DataType.Int64);
            this.Download = base.Create("download","下载app",DataType.Int64);
            this.Register = base.Create("register","注册",DataType.Int64);
            this.Login = base.Create("login","登录",DataType.Int64);
            this.DialogueZx = base.Create("dialogue_zx","咨询对话量",DataType.Int64);
            this.Cart = base.Create("cart","加购物车",DataType.Int64);
            this.Order = base.Create("order","提交订单",DataType.Int64);
            this.Payment = base.Create("payment","支付",DataType.Int64);
            this.Signup = base.Create("signup","报名",DataType.Int64);
            this.Activity = base.Create("activity","活动",DataType.Int64);
            // Per their titles, t_conv1 to t_conv3 are cumulative thresholds of at least 1, 2 and
            // 3. One value can therefore meet several of them: a count of 2 meets both >=1 and
            // >=2.
            this.TConv1 = base.Create("t_conv1","对话量>=1",DataType.Int64);
            this.TConv2 = base.Create("t_conv2","对话量>=2",DataType.Int64);
            this.TConv3 = base.Create("t_conv3","对话量>=3",DataType.Int64);
            // kf_conv1 to kf_conv6 are titled as ranges rising from below 1 up to 15+. For
            // example, a count of 4 falls under the 3-5 title of kf_conv3.
            this.KfConv1 = base.Create("kf_conv1","对话数<1",DataType.Int64);
            this.KfConv2 = base.Create("kf_conv2","对话数1-2",DataType.Int64);
            this.KfConv3 = base.Create("kf_conv3","对话数3-5",DataType.Int64);
            this.KfConv4 = base.Create("kf_conv4","对话数6-10",DataType.Int64);
            this.KfConv5 = base.Create("kf_conv5","对话数11-15",DataType.Int64);
            this.KfConv6 = base.Create("kf_conv6","对话数15+",DataType.Int64);
        }

        /// <summary>
        /// Device and Day have no setter and only expose the readonly fields assigned in the
        /// constructor.
        /// </summary>
        public Column Device{get{ return this.device; } }
        public Column Day{get{ return this.day; } }
        public Column Week{get{ return this.week; } private set { this.week = value; } }
        public Column Month{get{ return this.month; } private set { this.month = value; } }
        public Column Year{get{ return this.year; } private set { this.year = value; } }
        /// <summary>
        /// Each metric property is public to read but private to write, so outside code can use
        /// these Column objects but cannot swap them; InitializeAttribute is the only place in this
        /// class that sets them.
        /// </summary>
        public Column Conv{get{ return this.conv; } private set { this.conv = value; } }
        public Column Dialogue{get{ return this.dialogue; } private set { this.dialogue = value; } }
        public Column Guest{get{ return this.guest; } private set { this.guest = value; } }
        public Column Fleave{get{ return this.fleave; } private set { this.fleave = value; } }
        public Column DeepConv{get{ return this.deepConv; } private set { this.deepConv = value; } }
        public Column InvalidConv{get{ return this.invalidConv; } private set { this.invalidConv = value; } }
        public Column ClickWx{get{ return this.clickWx; } private set { this.clickWx = value; } }
        public Column ClickBtnWx{get{ return this.clickBtnWx; } private set { this.clickBtnWx = value; } }
        public Column CopyWx{get{ return this.copyWx; } private set { this.copyWx = value; } }
        public Column OpenWx{get{ return this.openWx; } private set { this.openWx = value; } }
        public Column ScanWx{get{ return this.scanWx; } private set { this.scanWx = value; } }
        public Column Submit{get{ return this.submit; } private set { this.submit = value; } }
        public Column Phone{get{ return this.phone; } private set { this.phone = value; } }
        public Column Download{get{ return this.download; } private set { this.download = value; } }
        public Column Register{get{ return this.register; } private set { this.register = value; } }
        public Column Login{get{ return this.login; } private set { this.login = value; } }
        public Column DialogueZx{get{ return this.dialogueZx; } private set { this.dialogueZx = value; } }
        public Column Cart{get{ return this.cart; } private set { this.cart = value; } }
        public Column Order{get{ return this.order; } private set { this.order = value; } }
        public Column Payment{get{ return this.payment; } private set { this.payment = value; } }
        public Column Signup{get{ return this.signup; } private set { this.signup = value; } }
        public Column Activity{get{ return this.activity; } private set { this.activity = value; } }
        public Column TConv1{get{ return this.tConv1; } private set { this.tConv1 = value; } }
        public Column TConv2{get{ return this.tConv2; } private set { this.tConv2 = value; } }
        public Column TConv3{get{ return this.tConv3; } private set { this.tConv3 = value; } }
        public Column KfConv1{get{ return this.kfConv1; } private set { this.kfConv1 = value; } }
        public Column KfConv2{get{ return this.kfConv2; } private set { this.kfConv2 = value; } }
        public Column KfConv3{get{ return this.kfConv3; } private set { this.kfConv3 = value; } }
        public Column KfConv4{get{ return this.kfConv4; } private set { this.kfConv4 = value; } }
        public Column KfConv5{get{ return this.kfConv5; } private set { this.kfConv5 = value; } }
        public Column KfConv6{get{ return this.kfConv6; } private set { this.kfConv6 = value; } }
    }
}
