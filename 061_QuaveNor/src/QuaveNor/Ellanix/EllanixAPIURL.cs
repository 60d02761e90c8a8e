using System.Configuration;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// The endpoint paths of the account server, by the names the services use. Each path is read
    /// from the app setting "Ellanix.Path.&lt;class&gt;.&lt;name&gt;"; without that setting it is the route of
    /// the same name in myConst (the route table of the sources), or empty where myConst has no
    /// route of that name. Nothing here decodes a hidden string.
    /// </summary>
    internal static class EllanixPath
    {
        internal static string Get(string key, string route = "")
        {
            return ConfigurationManager.AppSettings["Ellanix.Path." + key] ?? route;
        }
    }

    /// <summary>用户接口路径</summary>
    internal static class EllanixAPIURL
    {
        static string P(string name, string route) { return EllanixPath.Get("EllanixAPIURL." + name, route); }

        internal static readonly string Logon = P("Logon", myConst.v2User.logon);
        internal static readonly string LogonGuest = P("LogonGuest", myConst.v2User.logonguest);
        internal static readonly string LogonToken = P("LogonToken", myConst.v2User.logontoken);
        internal static readonly string Exit = P("Exit", myConst.v2User.exit);
        internal static readonly string IsMobile = P("IsMobile", myConst.v2User.ismobile);
        internal static readonly string IsEmail = P("IsEmail", myConst.v2User.isemail);
        internal static readonly string SendSms = P("SendSms", myConst.v2User.sendsms);
        internal static readonly string Register = P("Register", myConst.v2User.register);
        internal static readonly string RegisterGuest = P("RegisterGuest", myConst.v2User.registerguest);
        internal static readonly string UserAddChild = P("UserAddChild", myConst.v2User.useraddchild);
        internal static readonly string EditPwdByMobile = P("EditPwdByMobile", myConst.v2User.editpwdmob);
        internal static readonly string BindMobile = P("BindMobile", myConst.v2User.bindmobile);
        internal static readonly string GetUser = P("GetUser", myConst.v2User.getuser);
        internal static readonly string SetUser = P("SetUser", myConst.v2User.setuser);
        internal static readonly string Info = P("Info", myConst.v2User.info);
        internal static readonly string Edit = P("Edit", myConst.v2User.edit);
        internal static readonly string EditUName = P("EditUName", myConst.v2User.edituname);
        internal static readonly string EditPwdByOld = P("EditPwdByOld", myConst.v2User.editpwdbyold);
        internal static readonly string EditPwd = P("EditPwd", myConst.v2User.editpwd);
        internal static readonly string AccAdd = P("AccAdd", myConst.v2User.accadd);
        internal static readonly string AccAdds = P("AccAdds", myConst.v2User.accadds);
        internal static readonly string AccAddsAgent = P("AccAddsAgent", myConst.v2User.accaddsagent);
        internal static readonly string AccEdit = P("AccEdit", myConst.v2User.accedit);
        internal static readonly string AccDelete = P("AccDelete", myConst.v2User.accdel);
        internal static readonly string AccNote = P("AccNote", myConst.v2User.accnote);
        internal static readonly string AccNotes = P("AccNotes", myConst.v2User.accnotes);
        internal static readonly string AccCmp = P("AccCmp", myConst.v2User.acccmp);
        internal static readonly string AccCmps = P("AccCmps", myConst.v2User.acccmps);
        internal static readonly string AccList = P("AccList", myConst.v2User.acclist);
        internal static readonly string AccPlatNum = P("AccPlatNum", myConst.v2User.accplatnum);
        internal static readonly string AccSimpleList = P("AccSimpleList", myConst.v2User.accsimplelist);
        internal static readonly string PlatAgentInfo = P("PlatAgentInfo", myConst.v2User.painfo);
        internal static readonly string PlatAgentEditPwd = P("PlatAgentEditPwd", myConst.v2User.paepwd);
        internal static readonly string GetPers = P("GetPers", myConst.v2User.pers);
        internal static readonly string PerList = P("PerList", myConst.v2User.perlist);
        internal static readonly string Payment = P("Payment", myConst.v2User.payment);
        internal static readonly string SendNotice = P("SendNotice", myConst.v2User.sendnotice);
        internal static readonly string SetWarnRule = P("SetWarnRule", myConst.v2User.setwarnrule);
        internal static readonly string SetWarnRules = P("SetWarnRules", myConst.v2User.setwarnrules);
        internal static readonly string GetWarnRule = P("GetWarnRule", myConst.v2User.getwarnrule);
        internal static readonly string DelWarnRule = P("DelWarnRule", myConst.v2User.delwarnrule);
        internal static readonly string GetWarnRecord = P("GetWarnRecord", myConst.v2User.getwarnrecord);
        internal static readonly string IsBindWeixin = P("IsBindWeixin", myConst.v2User.isbindwx);
        internal static readonly string SetWarnInfo = P("SetWarnInfo", myConst.v2User.setwarninfo);
        internal static readonly string SetWarnRptHour = P("SetWarnRptHour", myConst.v2User.setwarnaccrpthour);
        internal static readonly string Transfer = P("Transfer", myConst.v2User.transfer);
        internal static readonly string Trial = P("Trial", myConst.v2User.trial);
        internal static readonly string AccTop = P("AccTop", myConst.v2User.acctop);
        internal static readonly string RecordUsing = P("RecordUsing", myConst.v2User.recordusing);
        internal static readonly string RecordUsingTop = P("RecordUsingTop", myConst.v2User.recordusingtop);
        internal static readonly string RecordUsingTopAcc = P("RecordUsingTopAcc", myConst.v2User.recordusingtopacc);
        internal static readonly string RecordUsingDel = P("RecordUsingDel", myConst.v2User.recordusingdel);
        internal static readonly string RecordGetGoods = P("RecordGetGoods", myConst.v2User.recordgoods);
        internal static readonly string RecordGetAccount = P("RecordGetAccount", myConst.v2User.recordaccount);
        internal static readonly string AccountTodayReport = P("AccountTodayReport", myConst.v2User.accounttodayreport);
        internal static readonly string HistoryReport = P("HistoryReport", myConst.v2User.historyreport);
        internal static readonly string SiteCheck = P("SiteCheck", myConst.v2User.sitecheck);
        internal static readonly string FavoriteAdd = P("FavoriteAdd", myConst.v2User.favoriteadd);
        internal static readonly string FavoriteDel = P("FavoriteDel", myConst.v2User.favoritedel);
        internal static readonly string FavoriteSort = P("FavoriteSort", myConst.v2User.favoritesort);
        internal static readonly string FavoriteList = P("FavoriteList", myConst.v2User.favoritelist);
        internal static readonly string CompanyList = P("CompanyList", myConst.v2User.usercmplist);
        internal static readonly string CompanyAdd = P("CompanyAdd", myConst.v2User.usercmpadd);
        internal static readonly string CompanyAdds = P("CompanyAdds", myConst.v2User.usercmpadds);
        internal static readonly string CompanyEdit = P("CompanyEdit", myConst.v2User.usercmpedit);
        internal static readonly string CompanyDel = P("CompanyDel", myConst.v2User.usercmpdel);
    }

    /// <summary>文件与商品接口路径</summary>
    internal static class ApiPath
    {
        static string P(string name, string route) { return EllanixPath.Get("ApiPath." + name, route); }

        internal static readonly string POST_FileUpload = P("POST_FileUpload", myConst.v2File.getaccess);
        internal static readonly string POST_FileUploadAck = P("POST_FileUploadAck", myConst.v2File.uploadfile);
        internal static readonly string POST_FileReport = P("POST_FileReport", myConst.v2File.setReport);
        internal static readonly string POST_FileReportTokenGet = P("POST_FileReportTokenGet", myConst.v2File.getReportToken);
        internal static readonly string POST_FileReportDirectoryGet = P("POST_FileReportDirectoryGet", myConst.v2File.getReport);
        internal static readonly string POST_FileReportDel = P("POST_FileReportDel", myConst.v2File.delReport);
        internal static readonly string POST_FileSoftDataSet = P("POST_FileSoftDataSet", myConst.v2File.setSoftData);
        internal static readonly string POST_FileSoftDataTokenGet = P("POST_FileSoftDataTokenGet", myConst.v2File.getSoftDataToken);
        internal static readonly string POST_FileSoftDataGet = P("POST_FileSoftDataGet", myConst.v2File.getSoftData);
        internal static readonly string POST_FileSoftDataLength = P("POST_FileSoftDataLength", myConst.v2File.getSoftDataLength);
        internal static readonly string POST_FileSoftDataDescributSe = P("POST_FileSoftDataDescributSe", myConst.v2File.updateSoftDataDesc);
        internal static readonly string POST_FileSoftDataDel = P("POST_FileSoftDataDel", myConst.v2File.delSoftData);
        internal static readonly string PUT_FileTaskInst = P("PUT_FileTaskInst", myConst.v2File.setTaskInst);
        internal static readonly string POST_FileTaskInstList = P("POST_FileTaskInstList", myConst.v2File.getTaskInst);
        internal static readonly string POST_GoodsList = P("POST_GoodsList", myConst.v2Goods.getlist);
        internal static readonly string POST_Coupons = P("POST_Coupons", myConst.v2Goods.coupons);
        internal static readonly string POST_GoodsType = P("POST_GoodsType", myConst.v2Goods.goodstype);
        internal static readonly string POST_GoodsByTags = P("POST_GoodsByTags", myConst.v2Goods.goodsbytags);
        internal static readonly string POST_AccPerByTag = P("POST_AccPerByTag", myConst.v2Goods.accperbytags);
        internal static readonly string POST_GoodsPayment = P("POST_GoodsPayment", myConst.v2Goods.goodspayment);
        internal static readonly string POST_GoodsAmount = P("POST_GoodsAmount", myConst.v2Goods.goodsamount);
        internal static readonly string POST_GoodsPayUrl = P("POST_GoodsPayUrl", myConst.v2Goods.payment);
    }

    /// <summary>素材与组织接口路径</summary>
    internal static class RequestURL
    {
        static string P(string name, string route = "") { return EllanixPath.Get("RequestURL." + name, route); }

        internal static class material
        {
            internal static class text
            {
                internal static readonly string add = P("material.text.add", myConst.v2Material.addtext);
                internal static readonly string search = P("material.text.search", myConst.v2Material.textsearch);
                internal static readonly string edit = P("material.text.edit", myConst.v2Material.edittext);
                internal static readonly string del = P("material.text.del", myConst.v2Material.deltext);
                internal static readonly string settexttag = P("material.text.settexttag", myConst.v2Material.settexttag);
                internal static readonly string deltexttag = P("material.text.deltexttag", myConst.v2Material.deltexttag);
            }

            internal static class tag
            {
                internal static readonly string add = P("material.tag.add", myConst.v2Material.addtag);
                internal static readonly string edit = P("material.tag.edit", myConst.v2Material.edittag);
                internal static readonly string search = P("material.tag.search", myConst.v2Material.tagsearch);
                internal static readonly string del = P("material.tag.del", myConst.v2Material.deltag);
            }
        }

        internal static class organization
        {
            internal static class group
            {
                internal static readonly string search = P("organization.group.search", myConst.v2Group.groupsearch);
                internal static readonly string add = P("organization.group.add", myConst.v2Group.groupadd);
                internal static readonly string edit = P("organization.group.edit", myConst.v2Group.groupedit);
                internal static readonly string info = P("organization.group.info", myConst.v2Group.groupinfo);
                internal static readonly string delete = P("organization.group.delete", myConst.v2Group.groupdelete);
                internal static readonly string teamuserlistbyorg = P("organization.group.teamuserlistbyorg", myConst.v2Group.groupaccountlistsimple);
                internal static readonly string loginGroupAccList = P("organization.group.loginGroupAccList", myConst.v2Group.groupacclogon);
            }

            internal static class team
            {
                internal static readonly string search = P("organization.team.search", myConst.v2Group.groupteamsearch);
                internal static readonly string tree = P("organization.team.tree", myConst.v2Group.groupteamtree);
                internal static readonly string list = P("organization.team.list", myConst.v2Group.groupteamlist);
                internal static readonly string add = P("organization.team.add", myConst.v2Group.groupteamadd);
                internal static readonly string edit = P("organization.team.edit", myConst.v2Group.groupteamedit);
                internal static readonly string order = P("organization.team.order", myConst.v2Group.groupteamorder);
                internal static readonly string delete = P("organization.team.delete", myConst.v2Group.groupteamdelete);
            }

            internal static class teamUser
            {
                internal static readonly string search = P("organization.teamUser.search", myConst.v2Group.groupteamusersearch);
                internal static readonly string add = P("organization.teamUser.add", myConst.v2Group.groupteamuseradd);
                internal static readonly string edit = P("organization.teamUser.edit", myConst.v2Group.groupteamuseredit);
                internal static readonly string delete = P("organization.teamUser.delete", myConst.v2Group.groupteamuserdelete);
                internal static readonly string agree = P("organization.teamUser.agree", myConst.v2Group.groupuseradd);
                internal static readonly string add2team = P("organization.teamUser.add2team", myConst.v2Group.groupuserapply);
                internal static readonly string apply = P("organization.teamUser.apply", myConst.v2Group.groupuserapplylist);
                internal static readonly string add2cm = P("organization.teamUser.add2cm", myConst.v2Group.groupuserinvitelink);
                // myConst has no route to leave a group: empty unless the setting names one.
                internal static readonly string quit = P("organization.teamUser.quit");

                internal static class team
                {
                    internal static readonly string list = P("organization.teamUser.team.list", myConst.v2Group.groupteamuserlist);
                    internal static readonly string teamuserlist = P("organization.teamUser.team.teamuserlist", myConst.v2Group.groupteamuseraccountlist);
                }
            }
        }
    }

    /// <summary>会话接口路径</summary>
    internal static class Xsv3Info
    {
        internal static readonly string Logon = EllanixAPIURL.Logon;
    }

    /// <summary>The status that the services compare a reply with.</summary>
    internal static class EllanixStatus
    {
        internal const ResutStatus success = ResutStatus.Success;
    }
}
