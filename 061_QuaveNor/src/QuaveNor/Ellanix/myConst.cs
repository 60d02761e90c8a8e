/*
 * Holds the relative API paths for a set of versioned controllers, with one nested class for each
 * controller, plus the reply types those calls are read into. Each nested class starts with a
 * controller prefix and lists action paths under it, and a few entries point at v1 routes instead.
 * Result and Result<T> pair a ResultHeader with a body. The plain form keeps the body as a raw
 * string, while the generic form lets Newtonsoft.Json fill a typed object. The header maps short
 * JSON keys to readable properties, and lowercase alias properties that are left out of JSON let
 * code use the wire names as well.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Contains nothing but const string fields inside nested classes. Because they are const, each
    /// value is compiled into the code that uses it, so other assemblies pick up a changed path
    /// only after they are rebuilt.
    /// </summary>
    public class myConst
    {
        /// <summary>
        /// Each constant is the controller prefix plus one action segment. None starts with a
        /// slash; every one begins with "api/".
        /// </summary>
        public class v2User
        {
            /// <summary>
            /// This is the shared prefix, but the action constants below spell it out in full
            /// instead of building on it, so changing this value alone changes no other path.
            /// </summary>
            public const string controller = "api/v2/user";
            public const string logon = "api/v2/user/logon";
            public const string logonguest = "api/v2/user/logonguest";
            public const string exit = "api/v2/user/exit";
            public const string ismobile = "api/v2/user/ismobile";
            public const string isemail = "api/v2/user/isemail";
            public const string sendsms = "api/v2/user/sendsms";
            public const string register = "api/v2/user/register";
            public const string registerguest = "api/v2/user/registerguest";
            public const string useraddchild = "api/v2/user/useraddchild";
            public const string editpwdmob = "api/v2/user/editpwdmob";
            public const string bindmobile = "api/v2/user/bindmobile";
            public const string getuser = "api/v2/user/getuser";
            public const string setuser = "api/v2/user/setuser";
            public const string info = "api/v2/user/info";
            public const string edit = "api/v2/user/edit";
            public const string edituname = "api/v2/user/edituname";
            public const string editpwdbyold = "api/v2/user/editpwdbyold";
            public const string editpwd = "api/v2/user/editpwd";
            public const string accadd = "api/v2/user/accadd";
            public const string accadds = "api/v2/user/accadds";
            public const string accaddsagent = "api/v2/user/accaddsagent";
            public const string accedit = "api/v2/user/accedit";
            public const string accdel = "api/v2/user/accdel";
            public const string accnote = "api/v2/user/accnote";
            public const string accnotes = "api/v2/user/accnotes";
            public const string acccmp = "api/v2/user/acccmp";
            public const string acccmps = "api/v2/user/acccmps";
            public const string acclist = "api/v2/user/acclist";
            public const string accplatnum = "api/v2/user/accplatnum";
            public const string accsimplelist = "api/v2/user/accsimplelist";
            public const string painfo = "api/v2/user/painfo";
            public const string paepwd = "api/v2/user/paepwd";
            public const string pers = "api/v2/user/pers";
            public const string perlist = "api/v2/user/perlist";
            public const string payment = "api/v2/user/payment";
            public const string sendnotice = "api/v2/user/sendnotice";
            public const string setwarnrule = "api/v2/user/setwarnrule";
            public const string setwarnrules = "api/v2/user/setwarnrules";
            public const string getwarnrule = "api/v2/user/getwarnrule";
            public const string delwarnrule = "api/v2/user/delwarnrule";
            public const string getwarnrecord = "api/v2/user/getwarnrecord";
            public const string isbindwx = "api/v2/user/isbindwx";
            public const string setwarninfo = "api/v2/user/setwarninfo";
            public const string setwarnaccrpthour = "api/v2/user/setwarnaccrpthour";
            public const string transfer = "api/v2/user/transfer";
            public const string trial = "api/v2/user/trial";
            public const string logontoken = "api/v2/user/logontoken";
            /// <summary>
            /// This value keeps its capital letters, unlike most of its neighbours, so any code
            /// that compares paths with ordinal equality must match this exact casing.
            /// </summary>
            public const string acctop = "api/v2/user/AccTop";
            public const string recordusing = "api/v2/user/recordusing";
            public const string recordusingtop = "api/v2/user/recordusingtop";
            public const string recordusingtopacc = "api/v2/user/recordusingtopacc";
            public const string recordusingdel = "api/v2/user/recordusingdel";
            public const string recordgoods = "api/v2/user/recordgoods";
            public const string recordaccount = "api/v2/user/recordaccount";
            public const string accounttodayreport = "api/v2/user/accounttodayreport";
            public const string historyreport = "api/v2/user/historyreport";
            public const string sitecheck = "api/v2/user/sitecheck";
            public const string favoriteadd = "api/v2/user/favoriteadd";
            public const string favoritedel = "api/v2/user/favoritedel";
            public const string favoritesort = "api/v2/user/favoritesort";
            public const string favoritelist = "api/v2/user/favoritelist";
            /// <summary>
            /// These field names carry a user prefix, but the paths end in plain cmp segments, so
            /// the field name does not rebuild the path here.
            /// </summary>
            public const string usercmplist = "api/v2/user/cmplist";
            public const string usercmpadd = "api/v2/user/cmpadd";
            public const string usercmpadds = "api/v2/user/cmpadds";
            public const string usercmpedit = "api/v2/user/cmpedit";
            public const string usercmpdel = "api/v2/user/cmpdel";
        }
        /// <summary>
        /// The first four action segments are lowercase, and the ones from getReportToken on are
        /// camelCase; the field names keep the same casing as their paths.
        /// </summary>
        public class v2File
        {
            public const string controller = "api/v2/file";
            public const string getaccess = "api/v2/file/getaccess";
            public const string uploadfile = "api/v2/file/uploadfile";
            public const string fileurl = "api/v2/file/fileurl";
            public const string fileurls = "api/v2/file/fileurls";
            public const string getReportToken = "api/v2/file/getReportToken";
            public const string setReport = "api/v2/file/setReport";
            public const string getReport = "api/v2/file/getReport";
            public const string delReport = "api/v2/file/delReport";
            public const string setTaskInst = "api/v2/file/setTaskInst";
            public const string getTaskInst = "api/v2/file/getTaskInst";
            public const string getSoftDataToken = "api/v2/file/getSoftDataToken";
            public const string setSoftData = "api/v2/file/setSoftData";
            public const string getSoftData = "api/v2/file/getSoftData";
            public const string getSoftDataLength = "api/v2/file/getSoftDataLength";
            public const string updateSoftDataDesc = "api/v2/file/updateSoftDataDesc";
            public const string delSoftData = "api/v2/file/delSoftData";
        }

        /// <summary>
        /// Field names and paths differ in case and sometimes in wording: gettoken holds getToken,
        /// and getFileExists holds fileExists.
        /// </summary>
        public class v2Cloud
        {
            public const string controller = "api/v2/cloud";
            public const string gettoken = "api/v2/cloud/getToken";
            public const string folderAdd = "api/v2/cloud/folderAdd";
            public const string folderEdit = "api/v2/cloud/folderEdit";
            public const string folderDelete = "api/v2/cloud/folderDelete";
            public const string folderList = "api/v2/cloud/folderList";
            public const string getFileExists = "api/v2/cloud/fileExists";
            public const string upload = "api/v2/cloud/upload";
            public const string userfilelist = "api/v2/cloud/userfilelist";
        }
        /// <summary>
        /// Constants are grouped by a shared stem with differing suffixes, such as the setinfo,
        /// info, infos and setlogon variants. Pick the exact field, since similar names can point
        /// at paths that differ by one letter, for example tokendj and tokendja.
        /// </summary>
        public class v2Acc
        {
            public const string controller = "api/v2/acc";
            public const string todayreport = "api/v2/acc/todayreport";
            public const string setinfobd = "api/v2/acc/setinfobd";
            public const string infobd = "api/v2/acc/infobd";
            public const string infosbd = "api/v2/acc/infosbd";
            public const string setlogonbd = "api/v2/acc/setlogonbd";
            public const string logonbd = "api/v2/acc/logonbd";
            public const string innerbd = "api/v2/acc/innerbd";
            public const string setinfosg = "api/v2/acc/setinfosg";
            public const string setinfotx = "api/v2/acc/setinfotx";
            public const string infosg = "api/v2/acc/infosg";
            public const string infossg = "api/v2/acc/infossg";
            public const string setlogonsg = "api/v2/acc/setlogonsg";
            public const string infostx = "api/v2/acc/infostx";
            public const string logonsg = "api/v2/acc/logonsg";
            public const string setinfodj = "api/v2/acc/setinfodj";
            public const string infodj = "api/v2/acc/infodj";
            public const string infosdj = "api/v2/acc/infosdj";
            public const string setlogondj = "api/v2/acc/setlogondj";
            public const string setlogonhc = "api/v2/acc/setlogonhc";
            public const string setlogondja = "api/v2/acc/setlogondja";
            public const string tokendj = "api/v2/acc/tokendj";
            public const string settokendja = "api/v2/acc/settokendja";
            public const string tokendja = "api/v2/acc/tokendja";
            public const string setinfosm = "api/v2/acc/setinfosm";
            public const string infosm = "api/v2/acc/infosm";
            public const string infossm = "api/v2/acc/infossm";
            public const string setlogonsm = "api/v2/acc/setlogonsm";

            /// <summary>
            /// Most token constants come in pairs with an a-suffixed twin, for example tokensm and
            /// tokensma, and each twin is a separate path; tokenks has no twin.
            /// </summary>
            public const string tokensm = "api/v2/acc/tokensm";
            public const string tokensma = "api/v2/acc/tokensma";
            public const string tokentt = "api/v2/acc/tokentt";
            public const string tokentta = "api/v2/acc/tokentta";
            public const string tokenks = "api/v2/acc/tokenks";
            public const string tokentx = "api/v2/acc/tokentx";
            public const string tokentxa = "api/v2/acc/tokentxa";
            public const string tokenhc = "api/v2/acc/tokenhc";
            public const string tokenhca = "api/v2/acc/tokenhca";
            public const string tokenwb = "api/v2/acc/tokenwb";
            public const string tokenwba = "api/v2/acc/tokenwba";

            public const string accdata = "api/v2/acc/accdata";
            public const string accreport = "api/v2/acc/accreport";

            public const string reportaccountsimples = "api/v2/acc/reportaccountsimples";
            
            /// <summary>
            /// The report constants repeat one pattern for each name in the path: reportindex,
            /// reportaccount and setreportaccount, followed by reportplanindex, reportplan and
            /// setreportplan.
            /// </summary>
            public const string reportindexbaidu = "api/v2/acc/reportindexbaidu";
            public const string reportaccountbaidu = "api/v2/acc/reportaccountbaidu";
            
            public const string setreportaccountbaidu = "api/v2/acc/setreportaccountbaidu";
            public const string reportindexsogou = "api/v2/acc/reportindexsogou";
            public const string reportaccountsogou = "api/v2/acc/reportaccountsogou";
            public const string setreportaccountsogou = "api/v2/acc/setreportaccountsogou";
            public const string reportindexdianjing = "api/v2/acc/reportindexdianjing";
            public const string reportaccountdianjing = "api/v2/acc/reportaccountdianjing";
            /// <summary>
            /// Unlike its lowercase neighbours, this path keeps mixed case in its last segment.
            /// </summary>
            public const string setreportaccountdianjing = "api/v2/acc/SetReportAccountDianjing";
            public const string reportindexshenma = "api/v2/acc/reportindexshenma";
            public const string reportaccountshenma = "api/v2/acc/reportaccountshenma";
            /// <summary>
            /// The last segment of this path does not repeat the ending of the field name, so the
            /// field name cannot be used to rebuild this path.
            /// </summary>
            public const string setreportaccountshenma = "api/v2/acc/SetReportAccountVelsalix";
            public const string reportplanindexbaidu = "api/v2/acc/reportplanindexbaidu";
            public const string reportplanbaidu = "api/v2/acc/reportplanbaidu";
            public const string setreportplanbaidu = "api/v2/acc/setreportplanbaidu";
            public const string reportplanindexsogou = "api/v2/acc/reportplanindexsogou";
            public const string reportplansogou = "api/v2/acc/reportplansogou";
            public const string setreportplansogou = "api/v2/acc/setreportplansogou";
            public const string reportplanindexdianjing = "api/v2/acc/reportplanindexdianjing";
            public const string reportplandianjing = "api/v2/acc/reportplandianjing";
            public const string setreportplandianjing = "api/v2/acc/setreportplandianjing";
            public const string reportplanindexshenma = "api/v2/acc/reportplanindexshenma";
            public const string reportplanshenma = "api/v2/acc/reportplanshenma";
            public const string setreportplanshenma = "api/v2/acc/setreportplanshenma";
        }
        /// <summary>
        /// payment here holds a path with a capital P and is a different route from v2User.payment,
        /// even though the field names match, so qualify it by class to pick the right one.
        /// </summary>
        public class v2Goods
        {
            public const string controller = "api/v2/goods";
            public const string getlist = "api/v2/goods/getlist";
            public const string coupons = "api/v2/goods/coupons";
            public const string projectbytags = "api/v2/goods/projectbytags";
            public const string goodstype = "api/v2/goods/goodstype";
            public const string goodsbytags = "api/v2/goods/goodsbytags";
            public const string accperbytags = "api/v2/goods/AccPerByTags";
            public const string getobjgoods = "api/v2/goods/getobjgoods";

            public const string goodsamount = "api/v2/goods/goodsamount";
            public const string goodspayment = "api/v2/goods/goodspayment";
            public const string payment = "api/v2/goods/Payment";
        }
        public class v2Mobj
        {
            public const string controller = "api/v2/mobj";
            public const string modtargetbytag = "api/v2/mobj/modtargetbytag";
            public const string objectbytag = "api/v2/mobj/objectbytag";
        }

        /// <summary>
        /// queuestatusremove is its own action segment beside queuestatus, not a sub-path of it.
        /// </summary>
        public class v2State
        {
            public const string controller = "api/v2/state";
            public const string queuestatus = "api/v2/state/queuestatus";
            public const string queuestatusremove = "api/v2/state/queuestatusremove";
        }

        /// <summary>
        /// The field names here match their paths exactly, including the PascalCase of
        /// HuiChuanToken through HuiChuanFix and GetState.
        /// </summary>
        public class v2Auth
        {
            public const string controller = "api/v2/auth";
            public const string authsgdel = "api/v2/auth/authsgdel";
            public const string authsgisexists = "api/v2/auth/authsgisexists";
            public const string HuiChuanToken = "api/v2/auth/HuiChuanToken";
            public const string HuiChuanAgentToken = "api/v2/auth/HuiChuanAgentToken";
            public const string GetState = "api/v2/auth/GetState";
            public const string HuiChuanCaptcha = "api/v2/auth/HuiChuanCaptcha";
            public const string HuiChuanAuth = "api/v2/auth/HuiChuanAuth";
            public const string HuiChuanFix = "api/v2/auth/HuiChuanFix";

        }

        /// <summary>
        /// Every field name equals its action segment under the group prefix, so in this class the
        /// field name alone rebuilds the path.
        /// </summary>
        public class v2Group
        {
            public const string controller = "api/v2/group";
            public const string groupsearch = "api/v2/group/groupsearch";
            public const string groupadd = "api/v2/group/groupadd";
            public const string groupedit = "api/v2/group/groupedit";
            public const string groupdelete = "api/v2/group/groupdelete";
            public const string groupteamsearch = "api/v2/group/groupteamsearch";
            public const string groupteamtree = "api/v2/group/groupteamtree";
            public const string groupteamlist = "api/v2/group/groupteamlist";
            public const string groupteamadd = "api/v2/group/groupteamadd";
            public const string groupteamedit = "api/v2/group/groupteamedit";
            public const string groupteamorder = "api/v2/group/groupteamorder";
            public const string groupteamdelete = "api/v2/group/groupteamdelete";
            public const string groupteamusersearch = "api/v2/group/groupteamusersearch";
            public const string groupteamuseradd = "api/v2/group/groupteamuseradd";
            public const string groupuseradd = "api/v2/group/groupuseradd";
            public const string groupteamuseredit = "api/v2/group/groupteamuseredit";
            public const string groupteamuserdelete = "api/v2/group/groupteamuserdelete";
            public const string groupuserapply = "api/v2/group/groupuserapply";


            public const string groupinfo = "api/v2/group/groupinfo";
            public const string groupteamuserlist = "api/v2/group/groupteamuserlist";
            public const string groupteamuseraccountlist = "api/v2/group/groupteamuseraccountlist";
            public const string groupaccountlistsimple = "api/v2/group/groupaccountlistsimple";
            public const string groupuserapplylist = "api/v2/group/groupuserapplylist";
            public const string groupacclogon = "api/v2/group/groupacclogon";


            public const string groupuserinvitelink = "api/v2/group/groupuserinvitelink";
            public const string groupusernumrefresh = "api/v2/group/groupusernumrefresh"; 

        }

        public class v2Per
        {
            public const string controller = "api/v2/per";
            public const string accperactive = "api/v2/per/accperactive";
            /// <summary>
            /// The action segment keeps mixed case, AccPerFee, while the field name is all
            /// lowercase.
            /// </summary>
            public const string accperfee = "api/v2/per/AccPerFee";
            public const string userperactive = "api/v2/per/userperactive";
            public const string perbyid = "api/v2/per/perbyid";
            public const string perbyuid = "api/v2/per/perbyuid";
            public const string accperadd = "api/v2/per/accperadd";
            public const string accperlist = "api/v2/per/accperlist";
            public const string planperadd = "api/v2/per/planperadd";
            public const string planperlist = "api/v2/per/planperlist";
            public const string planperdel = "api/v2/per/planperdel";

            /// <summary>
            /// This entry points at a v1 tracking route outside the per prefix, so it does not
            /// share this class's controller value.
            /// </summary>
            public const string datalinkpermission = "api/v1/tracking/account/permission";
        }

        /// <summary>
        /// Holds several versions of similar actions. The V12 and V14 paths are separate routes
        /// from the unsuffixed ones, so choosing apppopular over apppopularv14 picks a different
        /// endpoint.
        /// </summary>
        public class v2Soft
        {

            public const string controller = "api/v2/soft";
            public const string currenttime = "api/v2/soft/currenttime";
            public const string apppopular = "api/v2/soft/apppopular";
            public const string apprecommend = "api/v2/soft/apprecommend";
            public const string appbid = "api/v2/soft/appbid";
            public const string appreport = "api/v2/soft/appreport";
            public const string appbasev12 = "api/v2/soft/AppBaseV12";
            public const string apppopularv14 = "api/v2/soft/AppPopularV14";
            public const string apprecommendv14 = "api/v2/soft/AppRecommendV14";
            public const string appbidv14 = "api/v2/soft/AppBidV14";
            public const string appreportv14 = "api/v2/soft/AppReportV14";
            public const string resultstatus = "api/v2/soft/resultstatus";
            public const string pzshenmasoft = "api/v2/soft/pzshenmasoft";
            /// <summary>
            /// config, about and softc each have a matching clear path, and each clear path is a
            /// separate route.
            /// </summary>
            public const string config = "api/v2/soft/config";
            public const string configid = "api/v2/soft/configid";
            public const string configclear = "api/v2/soft/configclear";
            public const string about = "api/v2/soft/about";
            public const string aboutclear = "api/v2/soft/aboutclear";
            public const string appdj = "api/v2/soft/appdj";
            public const string appsm = "api/v2/soft/appsm";
            public const string appbd = "api/v2/soft/appbd";
            public const string appsg = "api/v2/soft/appsg";
            public const string softc = "api/v2/soft/softc";
            public const string softcclear = "api/v2/soft/softcclear";
            public const string getdjregionip = "api/v2/soft/getdjregionip";
            public const string setdjregionip = "api/v2/soft/setdjregionip";
            public const string setsuggest = "api/v2/soft/setsuggest";
            public const string getmsgusertopic = "api/v2/soft/getMsgUserTopic";
            public const string getweixinimage = "api/v2/soft/getWeixinImage";
            public const string getbdapp = "api/v2/soft/getBdApp";
            public const string getbdapppage = "api/v2/soft/getBdAppPage";
            public const string decode = "api/v2/soft/decode";
            //软件日志
            public const string setsoftoplog = "api/v2/soft/setsoftoplog";
            public const string getsoftoplog = "api/v2/soft/getsoftoplog";
            public const string softoplogstatic = "api/v2/soft/softoplogstatic";
            public const string platsite = "api/v2/soft/platsite";
        }
        /// <summary>
        /// Four action paths sit under the track prefix, and each field name equals its action
        /// segment.
        /// </summary>
        public class v2Track
        {

            public const string controller = "api/v2/track";
            public const string init = "api/v2/track/init";
            public const string pulse = "api/v2/track/pulse";
            public const string soft = "api/v2/track/soft";
            public const string even = "api/v2/track/even";

        }

        /// <summary>
        /// The controller value is the tracking client prefix, but systemaccountconvreport lies
        /// under a v1 system route outside it.
        /// </summary>
        public class v1Report
        {
            public const string controller = "api/v1/tracking/client";
            public const string datalinkgeneratereport = "api/v1/tracking/client/generatereport";
            public const string datalinkbuildreport = "api/v1/tracking/client/buildreport";

            public const string systemaccountconvreport = "api/v1/system/account/conv";
        }

        /// <summary>
        /// Text actions and tag actions share one prefix. settexttag and deltexttag are separate
        /// routes from the tag actions addtag through deltag.
        /// </summary>
        public class v2Material
        {
            public const string controller = "api/v2/material";
            public const string addtext = "api/v2/material/addtext";
            public const string textsearch = "api/v2/material/textsearch";
            public const string edittext = "api/v2/material/edittext";
            public const string deltext = "api/v2/material/deltext";
            public const string settexttag = "api/v2/material/settexttag";
            public const string deltexttag = "api/v2/material/deltexttag";
            public const string addtag = "api/v2/material/addtag";
            public const string edittag = "api/v2/material/edittag";
            public const string tagsearch = "api/v2/material/tagsearch";
            public const string deltag = "api/v2/material/deltag";

        }

    }

    /// <summary>
    /// Reply whose body is kept as a raw string. When Newtonsoft.Json reads a reply into this type,
    /// the body key must hold a JSON string, because an object there fails to convert to string.
    /// </summary>
    [Serializable]
    public class Result
    {
        /// <summary>
        /// Has no JsonProperty, so Newtonsoft.Json writes and reads it under its own name, status.
        /// It is filled from a reply only if the reply carries that key; otherwise SetError or the
        /// caller sets it.
        /// </summary>
        public ResutStatus status { get; set; }
        /// <summary>
        /// Bound to the head key. Since the lowercase alias is excluded from JSON, this is the only
        /// member mapped to that key.
        /// </summary>
        [JsonProperty("head")]
        public ResultHeader Head { get; set; }
        [JsonProperty("body")]
        public string Body { get; set; }

        /// <summary>The reply's keys, as the SDK's callers read them: the same as Head and Body.</summary>
        [JsonIgnore]
        public ResultHeader head { get { return Head; } set { Head = value; } }
        /// <summary>
        /// Without JsonIgnore, this property would claim the same body key as Body, and
        /// Newtonsoft.Json rejects a type that has two members under one name.
        /// </summary>
        [JsonIgnore]
        public string body { get { return Body; } set { Body = value; } }

        /// <summary>
        /// Head starts as an empty header, so the error helpers give a message even before any
        /// reply is read; Body and status keep their defaults.
        /// </summary>
        public Result()
        {
            // The helpers still test Head for null, because deserializing a reply whose head is
            // null, or assigning null, replaces this object.
            Head = new ResultHeader();
        }

        //设置错误信息
        public void SetError(ResutStatus aStatus, int aCode, string aDes)
        {
            // Overwrites status and swaps in a new header instead of editing the old one.
            this.status = aStatus;
            // The new header holds only the given code and description. The earlier Timestamp,
            // OperationRate and Position reset to 0, and Body is left as it was.
            this.Head = new ResultHeader() { Code = aCode, Description = aDes };
        }

        //得到错误
        public string GetFirstErroMsg()
        {
            // Builds the text from the header alone. For Code 1001 and Description busy the result
            // is 错误码:1001 [busy, and a null Description adds nothing after the bracket, because
            // string concatenation treats null as empty.
            if (this.Head != null)
            {
                return "错误码:" + this.Head.Code.ToString() + " [" + this.Head.Description;
            }
            // Reached only when Head has been set to null, since the constructor always supplies a
            // header.
            return string.Empty;
        }

        /// <summary>
        /// Returns the header code unchanged, which is 0 for a fresh header, and returns -1 only
        /// when Head is null. The code is a long, so values beyond the int range are kept.
        /// </summary>
        public long GetErroCode()
        {
            if (this.Head != null)
            {
                return this.Head.Code;
            }
            return -1;
        }
    }
    /// <summary>
    /// Typed reply in which Newtonsoft.Json fills Body as a T from the body key, so the JSON under
    /// that key must fit T's members. The class constraint allows Body to be null.
    /// </summary>
    [Serializable]
    public class Result<T> where T : class, new()
    {
        public ResutStatus status { get; set; }
        [JsonProperty("head")]
        public ResultHeader Head { get; set; }
        [JsonProperty("body")]
        public T Body { get; set; }

        /// <summary>The reply's keys, as the SDK's callers read them: the same as Head and Body.</summary>
        [JsonIgnore]
        public ResultHeader head { get { return Head; } set { Head = value; } }
        /// <summary>
        /// Like the head alias, this is left out of JSON so it does not clash with Body over the
        /// body key; both names read and write one backing value.
        /// </summary>
        [JsonIgnore]
        public T body { get { return Body; } set { Body = value; } }

        public Result()
        {
            Head = new ResultHeader();
            // For a class type, default(T) is null, so Body stays null rather than a new T until a
            // reply or the caller sets it. Code that reads Body's members must check it first.
            Body = default(T);
        }
        //得到错误
        public string GetFirstErroMsg()
        {
            // Builds the same text as in Result, from Head's code and description only; Body plays
            // no part in it.
            if (this.Head != null)
            {
                return "错误码:" + this.Head.Code.ToString() + " [" + this.Head.Description;
            }
            return string.Empty;
        }
    }
    /// <summary>
    /// Reply header whose short wire keys are mapped to readable property names. Code is the value
    /// that the error helpers report.
    /// </summary>
    [Serializable]
    public class ResultHeader
    {
        /// <summary>
        /// Each JsonProperty names the wire key, and Newtonsoft.Json reads and writes that key
        /// rather than the property name. Renaming a property leaves the JSON form unchanged, but
        /// changing a key breaks the match with replies.
        /// </summary>
        [JsonProperty("ts")]
        public long Timestamp { get; set; }
        [JsonProperty("opr")]
        public double OperationRate { get; set; }
        [JsonProperty("s")]
        public long Code { get; set; }
        [JsonProperty("des")]
        public string Description { get; set; }
        /// <summary>
        /// Position is an int while Timestamp and Code are longs, so a pos value beyond the int
        /// range fails to deserialize.
        /// </summary>
        [JsonProperty("pos")]
        public int Position { get; set; }

        /// <summary>
        /// The reply keys, as the services read them: the same values as Timestamp, Code and
        /// Description.
        /// </summary>
        [JsonIgnore]
        public long ts { get { return Timestamp; } set { Timestamp = value; } }
        /// <summary>
        /// Each alias has the same name as a JsonProperty key (ts, s, des), so JsonIgnore keeps
        /// Newtonsoft.Json from seeing two members for one key. opr and pos have no alias.
        /// </summary>
        [JsonIgnore]
        public long s { get { return Code; } set { Code = value; } }
        [JsonIgnore]
        public string des { get { return Description; } set { Description = value; } }

        /// <summary>
        /// Leaves every property at its default: Timestamp, Code and Position are 0, OperationRate
        /// is 0.0 and Description is null. This is the empty header that both Result constructors
        /// start from.
        /// </summary>
        public ResultHeader()
        {
        }
    }
}
