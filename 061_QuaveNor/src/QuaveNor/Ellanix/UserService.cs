using System;
using Prilarix.Common;
using log4net;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    // EPlatform and EProduct are Prilarix.Common's, as in the part's own build (QuaveNor has enums of the same names).
    using EPlatform = global::Prilarix.Common.EPlatform;
    using EProduct = global::Prilarix.Common.EProduct;

    /// <summary>
    /// 用户管理系统
    /// </summary>
    public class UserService : ServiceBase
    {
         /// <summary>
        ///  系统登录
        /// </summary>
        public Result<User.MUserCache> Logon(LogonRequest logonRequest)
        {             
            // The logon call uses AccessToken rather than LogonAccessToken, because no logon token
            // exists yet at this point.
            var result= Request<User.MUserCache>(EllanixAPIURL.Logon, logonRequest, EAMToken.AccessToken,0,true);
            if (result.status == ResutStatus.Success)
            {
                // The token from the response is stored only when the call succeeds. A failed
                // logon leaves the stored token as it was.
                EllanixConfig.InitToken(result.Body.AToken);
            }

            return result;
        }

        /// <summary>
        /// 试用登录
        /// </summary>
        public Result<User.MUserCache> LogonGuest(LogonGuestRequest postData)
        {
            // Guest logon follows the same token rules as Logon.
            var result = Request<User.MUserCache>(EllanixAPIURL.LogonGuest, postData,EAMToken.AccessToken,0,true);
            if (result.status == ResutStatus.Success)
            {
                // Stores the guest session token only when the call succeeds.
                EllanixConfig.InitToken(result.Body.AToken);
            }

            return result;
        }

        /// <summary>
        /// 系统注册
        /// </summary>
        public Result Register(RegisterRequest postData)
        {
            return Request(EllanixAPIURL.Register, postData, EAMToken.AccessToken, 0, true);
        }

        /// <summary>
        /// 试用注册
        /// </summary>
        public Result<ResRegisterGuestResponse> RegisterGuest(RegisterGuestRequest postData)
        {
            return Request<ResRegisterGuestResponse>(EllanixAPIURL.RegisterGuest, postData, EAMToken.AccessToken, 0, true);
        }

        /// <summary>
        /// 子账号注册
        /// </summary>
        public Result UserAddChild(UserAddChildRequest postData)
        {
            return Request(EllanixAPIURL.UserAddChild, postData, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 获取用户信息
        /// </summary>
        public Result<User.MUserCache> GetUser()
        {
            // Takes no request body; the user is identified by the logon token.
            return Request<User.MUserCache>(EllanixAPIURL.GetUser,null,EAMToken.LogonAccessToken,0,true);
        }

        /// <summary>
        /// 设置用户信息 agid
        /// </summary>
        public Result SetUser(SetUserRequest postData)
        {
            return Request(EllanixAPIURL.SetUser, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        public Result<InfoResponse> Info()
        {
            return Request<InfoResponse>(EllanixAPIURL.Info,null,EAMToken.LogonAccessToken,0,true);
        }

        /// <summary>
        /// 用户开通试用权限 产品
        /// </summary>
        public Result Trial(MUserTrialRequest postData)
        {
            return Request(EllanixAPIURL.Trial, postData, EAMToken.AccessToken, 0, true);
        }

        /// <summary>
        /// 登录UserToken
        /// </summary>
        public Result<User.MUserCache> LogonToken(string token)
        {
            LogonTokenRequest postData = new LogonTokenRequest()
            {
                Token = token
            };

            // Exchanges an existing user token for a session, using the pre-logon AccessToken.
            var result = Request<User.MUserCache>(EllanixAPIURL.LogonToken, postData,EAMToken.AccessToken,0,true);
            if (result.status == ResutStatus.Success)
            {
                // As in Logon, InitToken is called only when the call succeeds.
                EllanixConfig.InitToken(result.Body.AToken);
            }

            return result;
        }

        /// <summary>
        /// 获取用户权限
        /// </summary>
        public Result<List<User.ResPersResponse>> GetPermissions(GetPersRequest postData)
        {
            // Same endpoint as the generic overload, but the response is typed as ResPersResponse.
            return Request<List<User.ResPersResponse>>(EllanixAPIURL.GetPers, postData, EAMToken.LogonAccessToken, 0, true);
        }
        
        /// <summary>获取权限</summary>
        public Result<List<T>> GetPermissions<T>(GetPersRequest postData)
        {
            // T must match the shape the service returns for GetPers, otherwise the body cannot be
            // read into List<T>.
            return Request<List<T>>(EllanixAPIURL.GetPers, postData, EAMToken.LogonAccessToken, 0, true);
        }
        /// <summary>获取VIP权限</summary>
        public Result<User.ResPersResponse> GetVipPer()
        {
            // Asks only for the Vip product's permissions.
            GetPersRequest data = new GetPersRequest()
            {
                Proids = new EProduct[] { EProduct.VIP }
            };
            Result<List<User.ResPersResponse>> result = Request<List<User.ResPersResponse>>(EllanixAPIURL.GetPers, data, EAMToken.LogonAccessToken, 0, true);
            User.ResPersResponse per = null;
            // A null or empty body leaves per as null. The result then still carries the service's
            // head and status.
            if (result.Body != null && result.Body.Count > 0)
            {
                // Only the first returned entry is used; any further entries are dropped.
                per = result.Body[0];
            }

            // Re-wraps the list result as a single-item result, copying Head and status unchanged.
            return new Result<User.ResPersResponse>()
            {
                Head = result.Head
                ,
                status = result.status
                ,
                Body = per
            };
        }

        /// <summary>
        /// 全部权限
        /// </summary>
        public Result<List<PerItemResponse>> PerList()
        {
            return Request<List<PerItemResponse>>(EllanixAPIURL.PerList, null, EAMToken.LogonAccessToken, 0, true);
        }
        /// <summary>
        /// 检查手机号码是否存在
        /// </summary>
        public Result IsMobile(IsMobileRequest postData)
        {
            return Request(EllanixAPIURL.IsMobile, postData, EAMToken.AccessToken, 0, true);
        }
        
        /// <summary>
        /// 检查邮箱是否存在
        /// </summary>
        public Result IsEmail(IsEmailRequest postData)
        {
            return Request(EllanixAPIURL.IsEmail, postData, EAMToken.AccessToken, 0, true);
        }

        /// <summary>
        /// 通过手机设置密码
        /// </summary>
        public Result EditPwdByMobile(EditPwdByMobileRequest postData)
        {
            return Request(EllanixAPIURL.EditPwdByMobile, postData, EAMToken.AccessToken, 0, true);
        }

        /// <summary>
        /// 绑定手机
        /// </summary>
        public Result BindMobile(BindMobileRequest postData)
        {
            return Request(EllanixAPIURL.BindMobile, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        public Result Exit()
        {
            // Logout is sent with the current logon token.
            Result result= Request(EllanixAPIURL.Exit, null, EAMToken.LogonAccessToken, 0, true);
            if (result.status == ResutStatus.Success)
            {
                // Local state is cleared only after the service confirms the logout. A failed call
                // leaves it untouched.
                EllanixConfig.EmptyHook();
            }
            return result;
        }

        /// <summary>
        /// 编辑资料
        /// </summary>
        public Result Edit(EditRequest postData)
        {
            return Request(EllanixAPIURL.Edit, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 编辑账号名称
        /// </summary>
        public Result EditUName(EditUNameRequest postData)
        {
            return Request(EllanixAPIURL.EditUName, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 编辑密码
        /// </summary>
        public Result EditPwdByOld(EditPwdByOldRequest postData)
        {
            return Request(EllanixAPIURL.EditPwdByOld, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 设定密码
        /// </summary>
        /// <returns></returns>
        public Result EditPwd(EditPwdRequest postData)
        {
            return Request(EllanixAPIURL.EditPwd, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 添加账户
        /// </summary>
        /// <returns></returns>
        public Result AccAdd(Account.MAccAdd postData)
        {
            return Request(EllanixAPIURL.AccAdd, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 批量添加账户
        /// </summary>
        public Result<ResAccAddsResponse> AccAdds(AccAddsRequest postData)
        {
            return Request<ResAccAddsResponse>(EllanixAPIURL.AccAdds, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 批量添加代理账户
        /// </summary>
        public Result<AccAddsAgentResponse> AccAddsAgent(AccAddsAgentRequest postData)
        {
            return Request<AccAddsAgentResponse>(EllanixAPIURL.AccAddsAgent, postData, EAMToken.LogonAccessToken, 0, true);
        }
        

        /// <summary>
        /// 编辑账户
        /// </summary>
        public Result AccEdit(QuaveNor.Ellanix.User.AccAddRequest postData)
        {
            return Request(EllanixAPIURL.AccEdit, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 删除账户
        /// </summary>
        public Result AccDelete(QuaveNor.Ellanix.User.AccDeleteRequest postData)
        {
            return Request(EllanixAPIURL.AccDelete, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 账户备注
        /// </summary>
        public Result AccNote(AccNoteRequest postData)
        {
            return Request(EllanixAPIURL.AccNote, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 账户批量备注
        /// </summary>
        public Result AccNotes(AccNotesEditorRequest postData)
        {
            return Request(EllanixAPIURL.AccNotes, postData, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 账户归属
        /// </summary>
        public Result AccCmp(AccCompanyRequest postData)
        {
            return Request(EllanixAPIURL.AccCmp, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 账户批量归属
        /// </summary>
        public Result AccCmps(AccCompanysEditorRequest postData)
        {
            return Request(EllanixAPIURL.AccCmps, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 账户列表
        /// </summary>
        public Result<List<User.ResAccListResponse>> AccList(AccListRequest postData)
        {
            return Request<List<User.ResAccListResponse>>(EllanixAPIURL.AccList, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 账户个数
        /// </summary>
        public Result<Dictionary<EPlatform, int>> AccPlatNum(AccPlatNumRequest postData)
        {
            return Request<Dictionary<EPlatform, int>>(EllanixAPIURL.AccPlatNum, postData, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 账户选择项简报
        /// </summary>
        public Result<List<Account.AccSimpleInfo>> AccSimpleList(AccSimpleListRequest postData)
        {
            return Request<List<Account.AccSimpleInfo>>(EllanixAPIURL.AccSimpleList, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 查询平台代理
        /// </summary>
        public Result<PlatAgentInfoResponse> PlatAgentInfo(PlatAgentInfoRequest postData)
        {
            return Request<PlatAgentInfoResponse>(EllanixAPIURL.PlatAgentInfo, postData, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 修改平台密码
        /// </summary>
        public Result PlatAgentEditPwd(PlatAgentEditPwdRequest postData)
        {
            return Request(EllanixAPIURL.PlatAgentEditPwd, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 账户转移
        /// </summary>
        public Result Transfer(TransferRequest postData)
        {
            return Request(EllanixAPIURL.Transfer, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 发送短信验证码
        /// </summary>
        public Result<SendSmsResponse> SendSms(SendSmsRequest postData)
        {
            return Request<SendSmsResponse>(EllanixAPIURL.SendSms, postData, EAMToken.AccessToken, 0, true);
        }
        
        
        /// <summary> 发送通知-软件预警 </summary>
        public Result<Object> SendNotice(User.WeixinWarnNotice postData)
        {
            // Every SendNotice overload wraps its payload the same way. The payload is serialized
            // to JSON into Content, and MsgType tells the receiver how to read it back.
            SendNoticeReq reqData = new SendNoticeReq()
            {
                MsgType = EMsgType.Weixin_Ellanix_SoftWarn
                ,
                Content = MyJson.SerializeObject(postData, "")
            };

            // Sent with the logon token, so a session must already be established.
            return Request<Object>(EllanixAPIURL.SendNotice, reqData, EAMToken.LogonAccessToken, 0, true); 
        }


        /// <summary> 发送通知-账户报告 </summary>
        public Result<Object> SendNotice(Weixin_ReportNoticeRequest postData)
        {
            // Report notice; the Content holds a Weixin_ReportNoticeRequest as JSON.
            SendNoticeReq reqData = new SendNoticeReq()
            {
                MsgType = EMsgType.Weixin_Ellanix_Report
                ,
                Content = MyJson.SerializeObject(postData, "")
            };

            return Request<Object>(EllanixAPIURL.SendNotice, reqData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary> 发送通知-获奖通知 </summary>
        public Result<Object> SendNotice(Weixin_PrizeNoticeRequest postData)
        {
            // Prize notice; the Content holds a Weixin_PrizeNoticeRequest as JSON.
            SendNoticeReq reqData = new SendNoticeReq()
            {
                MsgType = EMsgType.Weixin_Ellanix_Prize
                ,
                Content = MyJson.SerializeObject(postData, "")
            };

            return Request<Object>(EllanixAPIURL.SendNotice, reqData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary> 短信消息-软件预警 </summary>
        public Result<Object> SendNotice(MobileMsgReqRequest postData)
        {
            // SMS warning notice; the Content holds a MobileMsgReqRequest as JSON.
            SendNoticeReq reqData = new SendNoticeReq()
            {
                MsgType = EMsgType.MoblieMsg_Aliyun_SoftWarn
                ,
                Content = MyJson.SerializeObject(postData, "")
            };

            return Request<Object>(EllanixAPIURL.SendNotice, reqData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 是否绑定微信
        /// </summary>
        public Result<Object> IsBindWeixin()
        {
            return Request<Object>(EllanixAPIURL.IsBindWeixin, EAMToken.LogonAccessToken, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 设置预警账户
        /// </summary>
        public Result<Object> SetWarnRule(WarnAlertRequest postData)
        {
            return Request<Object>(EllanixAPIURL.SetWarnRule, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 批量设置预警账户
        /// </summary>
        public Result<Object> SetWarnRules(List<WarnAlertRequest> postData)
        {
            return Request<Object>(EllanixAPIURL.SetWarnRules, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 查询预警规则
        /// </summary>
        public Result<WarnAlertRuleResponse> GetWarnRule()
        {
            return Request<WarnAlertRuleResponse>(EllanixAPIURL.GetWarnRule, null, EAMToken.LogonAccessToken, 0, true); 
        }


        /// <summary>
        /// 删除预警规则
        /// </summary>
        public Result<Object> DelWarnRule(WarnAlertDelRequest postData)
        {
            return Request<Object>(EllanixAPIURL.DelWarnRule, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 查询预警日志
        /// </summary>
        public Result<iSearchData<MUserWarn_RecordResponse>> getWarnRecord(WarnAlertRecordRequest postData)
        {
            return Request<iSearchData<MUserWarn_RecordResponse>>(EllanixAPIURL.GetWarnRecord, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 设置预警信息
        /// </summary>
        public Result<Object> SetWarnInfo(List<WarnAlertInfoRequest> postData)
        {
            return Request<Object>(EllanixAPIURL.SetWarnInfo, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 设置预警账户时间直接每小时播报
        /// </summary>
        public Result<Object> SetWarnRptHour(List<WarnAlertAccHourRptRequest> postData)
        {
            // Groups the incoming rows by account and platform so that each account is sent once,
            // with all of its hourly figures merged under it. A null list throws on the foreach
            // below. An empty list still makes the service call, with an empty list as the
            // payload.
            Dictionary<String,WarnAlertAccHourRpt> d= new Dictionary<string, WarnAlertAccHourRpt>();
            foreach (WarnAlertAccHourRptRequest item in postData)
            {
                // The key joins the account id and the numeric platform value. For example, aid
                // 123 on a platform whose value is 2 gives "123_2". Two rows for the same account
                // on different platforms stay separate.
                String key = item.aid.ToString() + "_" + ((int)item.plat).ToString();
                // Only the first row seen for a key supplies valid, the report dates and the
                // budget. Later rows with the same key add hours but never change these fields.
                if (!d.ContainsKey(key))
                {
                    d[key] = new WarnAlertAccHourRpt()
                    {
                        valid = item.valid,
                        aid = item.aid,
                        plat = item.plat,
                        rptcd = item.rptcd,
                        rpted = item.rpted,
                        rptsd = item.rptsd,
                        Budget = item.bg,
                        Hours = new Dictionary<string, Dictionary<int, String>>()
                    };
                }
                // A null rptHours is skipped, so a row can register the account without
                // contributing any hourly data.
                if (item.rptHours != null)
                {
                    foreach (WarnAlertRptHourItem dateItem in item.rptHours)
                    {
                        // Hours are bucketed by calendar day as "yyyy-MM-dd", so any time-of-day
                        // part of rptdate is dropped.
                        String drkey = dateItem.rptdate.ToString("yyyy-MM-dd");
                        // Each hour's value is one string of display, click and cost joined by
                        // commas. The cost uses the "F2" format, which gives two decimals with no
                        // group separators. For example, 100 displays, 5 clicks and a cost of 12.5
                        // give "100,5,12.50".
                        String dr = dateItem.display.ToString() + "," + dateItem.click.ToString() + "," + dateItem.cost.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                        // The inner per-day dictionary is created the first time a date is seen
                        // for this account.
                        if (!d[key].Hours.ContainsKey(drkey))
                        {
                            d[key].Hours[drkey]= new Dictionary<int, string>();
                        }

                        // If the same account, date and hour appear more than once, the last value
                        // written wins.
                        d[key].Hours[drkey][dateItem.hour] = dr;
                    }
                }
            }


            // The payload is the grouped values only; the "aid_plat" keys are not sent.
            List<WarnAlertAccHourRpt> lstData = new List<WarnAlertAccHourRpt>();
            foreach(KeyValuePair<String,WarnAlertAccHourRpt> kv in d)
            {
                lstData.Add(kv.Value);
            }

            return Request<Object>(EllanixAPIURL.SetWarnRptHour, lstData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 账户今日报告
        /// </summary>
        public Result<List<AccTodayReportItemResponse>> AccountTodayReport(AccTodayReportRequest data)
        {
            return Request<List<AccTodayReportItemResponse>>(EllanixAPIURL.AccountTodayReport, data, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 昨日数据历史查询
        /// </summary>
        public Result<ResHistoryReportResponse> HistoryReport(HistoryReportRequest data)
        {
            return Request<ResHistoryReportResponse>(EllanixAPIURL.HistoryReport, data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 更新站点检测次数
        /// </summary>
        public Result<ResSiteCheckResponse> SiteCheck(SiteCheckRequest data)
        {
            return Request<ResSiteCheckResponse>(EllanixAPIURL.SiteCheck, data, EAMToken.LogonAccessToken, 0, true);
        }



        /// <summary>
        /// 收藏-添加类别的对象
        /// </summary>
        public Result FavoriteAdd(FavoriteAddRequest data)
        {
            return Request(EllanixAPIURL.FavoriteAdd, data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 收藏-删除类别的对象
        /// </summary>
        public Result FavoriteDel(FavoriteDelRequest data)
        {
            return Request(EllanixAPIURL.FavoriteDel, data, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 收藏-重新对类别排序
        /// </summary>
        public Result FavoriteSort(FavoriteSortRequest data)
        {
            return Request(EllanixAPIURL.FavoriteSort, data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 收藏-获取收藏列表
        /// </summary>
        public Result<List<FavoriteItemResponse>> FavoriteList(FavoriteListRequest data)
        {
            return Request<List<FavoriteItemResponse>>(EllanixAPIURL.FavoriteList, data, EAMToken.LogonAccessToken, 0, true);
        }
        
        /// <summary>
        /// 置顶账户使用记录
        /// </summary>
        public Result AccTop(AccUsingRequest postData)
        {
            return Request(EllanixAPIURL.AccTop, postData, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 记录账户使用情况
        /// </summary>
        public Result RecordUsing(RecordUsingRequest postData)
        {
            return Request(EllanixAPIURL.RecordUsing, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 记录账户Top
        /// </summary>
        public Result RecordUsingTop(RecordUsingTopRequest postData)
        {
            return Request(EllanixAPIURL.RecordUsingTop, postData, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 记录账户Top
        /// </summary>
        public Result RecordUsingTopAcc(RecordUsingTopAccRequest postData)
        {
            return Request(EllanixAPIURL.RecordUsingTopAcc, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 删除记录账户使用情况
        /// </summary>
        public Result RecordUsingDel(RecordUsingDelRequest postData)
        {
            return Request(EllanixAPIURL.RecordUsingDel, postData, EAMToken.LogonAccessToken, 0, true);
        }
        
        /// <summary>
        /// 查询商品记录
        /// </summary>
        public Result<List<ResRecordGoodsResponse>> RecordGetGoods()
        {
            return Request<List<ResRecordGoodsResponse>>(EllanixAPIURL.RecordGetGoods, null, EAMToken.LogonAccessToken, 0, true);
        }
        
        /// <summary>
        /// 查询商品账户记录
        /// </summary>
        public Result<List<ResRecordAccountResponse>> RecordGetAccount()
        {
            return Request<List<ResRecordAccountResponse>>(EllanixAPIURL.RecordGetAccount, null, EAMToken.LogonAccessToken, 0, true);
        }
        
        /// <summary>
        /// 查询用户公司
        /// </summary>
        public Result<List<UserCompanyItem>> CompanyList()
        {
            return Request<List<UserCompanyItem>>(EllanixAPIURL.CompanyList, null, EAMToken.LogonAccessToken, 0, true);
        }
        
        
        /// <summary>
        /// 批量新增公司
        /// </summary>
        public Result CompanyAdds(List<UserCompanyAddItemRequest> companyItems)
        {
            return Request(EllanixAPIURL.CompanyAdds, companyItems, EAMToken.LogonAccessToken, 0, true);
        }
        
        /// <summary>
        /// 新增公司
        /// </summary>
        public Result<UserCompanyAddItemResponse> CompanyAdd(UserCompanyAddItemRequest companyItem)
        {
            return Request<UserCompanyAddItemResponse>(EllanixAPIURL.CompanyAdd, companyItem, EAMToken.LogonAccessToken, 0, true);
        }
        
        /// <summary>
        /// 编辑公司
        /// </summary>
        public Result CompanyEdit(UserCompanyItem companyItem)
        {
            return Request(EllanixAPIURL.CompanyEdit, companyItem, EAMToken.LogonAccessToken, 0, true);
        }
        
        /// <summary>
        /// 删除公司
        /// </summary>
        public Result CompanyDel(List<long> cmpids)
        {
            return Request(EllanixAPIURL.CompanyDel, cmpids, EAMToken.LogonAccessToken, 0, true);
        }
    
        
        /// <summary>
        /// 微信支付
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        public Result<PaymentResponse> Payment(PaymentRequest postData)
        {
            return Request<PaymentResponse>(EllanixAPIURL.Payment, postData, EAMToken.LogonAccessToken, 0, true);
        }
        
        #region 统计-账户报告

        /// <summary>
        /// 账户今日报告-请求参数
        /// </summary>
        [Serializable]
        public class AccTodayReportRequest
        {
                            /// <summary> 消费排名 </summary>
            public int top { get; set; }
                            /// <summary> 显示数量 </summary>
            public int show { get; set; }
        }

        /// <summary>
        /// 账户今日报告特定数据
        /// </summary>
        [Serializable]
        public class AccTodayReportItemResponse
        {
                            /// <summary> 所属平台 </summary>
            public EPlatform plat { get; set; }
                            /// <summary> 账户Id </summary>
            public long aid { get; set; }
                            /// <summary> 账户名称 </summary>
            public string aname { get; set; }
                            /// <summary> 展现 </summary>
            public Double impression { get; set; }
                            /// <summary> 点击 </summary>
            public Double click { get; set; }
                            /// <summary> 今日花费 </summary>
            public Double cost { get; set; }
                            /// <summary> 平均点击价格 </summary>
            public Double cpc { get; set; }
                            /// <summary> 点击率 </summary>
            public Double ctr { get; set; }
                            /// <summary> 更新时间 </summary>
            public DateTime dtime { get; set; }
            
            /// <summary>
            /// aname starts out empty rather than null, so it is never null unless a caller or
            /// deserialization sets it.
            /// </summary>
            public AccTodayReportItemResponse(){ aname=string.Empty;}

        }
        #endregion

        #region 账户选择项简报

        /// <summary>
        /// 账户选择项简报-请求数据
        /// </summary>
        [Serializable]
        public class AccSimpleListRequest {
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
        }

        #endregion

        #region 绑定手机

        /// <summary> 绑定手机-请求数据 </summary>
        [Serializable]
        public class BindMobileRequest
        {
            /// <summary> 手机号码 </summary>
            public string Mob { get; set; }
            /// <summary> 验证码类型 </summary>
            public bool IsM { get; set; }
            /// <summary> 登录密码(手机方式需要提供密码) </summary>
            public string Pwd { get; set; }
            /// <summary> 验证码 </summary>
            public string Code { get; set; }
        }

        #endregion
        
        #region 编辑用户资料

        /// <summary>
        /// 编辑用户资料请求数据
        /// </summary>
        [Serializable]
        public class EditRequest
        {
            /// <summary> 用户Id </summary>
            public long UMainId { get; set; }
            /// <summary> 账号名 </summary>
            public string UName { get; set; }
            /// <summary> 手机号码 </summary>
            public string Mobile { get; set; }
            /// <summary> 邮箱 </summary>
            public string Email { get; set; }
            /// <summary> 联系QQ </summary>
            public string QQ { get; set; }
            /// <summary> 公司名称 </summary>
            public string Company { get; set; }
            /// <summary> 公司网站 </summary>
            public string WebSite { get; set; }
            /// <summary> 省 </summary>
            public string Province { get; set; }
            /// <summary> 市 </summary>
            public string City { get; set; }
            /// <summary> 县 </summary>
            public string County { get; set; }
            /// <summary> 详细地址 </summary>
            public string Address { get; set; }
            /// <summary> 所属行业 </summary>
            public string Industry { get; set; }
        }

        #endregion

        #region 通过手机设置密码
        /// <summary> 通过手机设置密码-请求数据 </summary>
        [Serializable]
        public class EditPwdByMobileRequest
        {
            /// <summary> 手机号码 </summary>
            public string Mobile { get; set; }
            /// <summary> 产品编号 </summary>
            public EProduct SProId { get; set; }
            /// <summary> 密码 </summary>
            public string Pwd { get; set; }
            /// <summary> 短信验证码 </summary>
            public string Code { get; set; }
        }
        #endregion

        #region 编辑用户名称
        /// <summary> 编辑用户名称-请求数据 </summary>
        [Serializable]
        public class EditUNameRequest
        {
            /// <summary> 用户名称 </summary>
            public string UName { get; set; }
        }

        #endregion

        #region 编辑账户密码
        /// <summary>
        /// 设置密码请求数据
        /// </summary>
        [Serializable]
        public class EditPwdRequest
        {
            /// <summary> 产品编号 </summary>
            public int SProId { get; set; }
            /// <summary> 密码 </summary>
            public string Pwd { get; set; }
        }

        /// <summary>
        /// 设置密码请求数据
        /// </summary>
        [Serializable]
        public class EditPwdByOldRequest
        {
            /// <summary> 产品编号 </summary>
            public EProduct SProId { get; set; }
            /// <summary> 旧密码 </summary>
            public string Old { get; set; }
            /// <summary> 密码 </summary>
            public string Pwd { get; set; }
        }

        #endregion

        #region 收藏
        

        /// <summary>
        /// 收藏-添加类别的对象-请求数据
        /// </summary>
        [Serializable]
        public class FavoriteAddRequest
        {
            /// <summary> 收藏类别编号 </summary>
            public long Modid { get; set; }
            /// <summary> 对象Id </summary>
            public long Objid { get; set; }
            /// <summary> 排序 </summary>
            public int Sort { get; set; }
        }
        
        /// <summary>
        /// 收藏-删除类别的对象-请求数据
        /// </summary>
        [Serializable]
        public class FavoriteDelRequest 
        {
            /// <summary> 收藏类别编号：是否全部删除 </summary>
            public bool ALL { get; set; }
            /// <summary> 对象Id </summary>
            public long Objid { get; set; }
        }


        /// <summary>
        /// 收藏-获取收藏列表--请求数据
        /// </summary>
        [Serializable]
        public class FavoriteListRequest
        {
            /// <summary> 收藏类别编号：是否所有模块 </summary>
            public bool ALL { get; set; }
            /// <summary> 收藏类别编号 </summary>
            public long Modid { get; set; }
        }

        /// <summary>
        /// 收藏-获取收藏列表--应答数据
        /// </summary>
        [Serializable]
        public class FavoriteItemResponse
        {
            /// <summary> 收藏类别编号 </summary>
            public long Modid { get; set; }
            /// <summary> 对象Id </summary>
            public long Objid { get; set; }
            /// <summary> 数据 </summary>
            /// <example>
            /// Qq对象 = 账户QQ
            /// Tencent = 腾讯账户
            /// Mobile = 电话号码
            /// </example>
            public Object Data { get; set; }
            /// <summary> 排序 </summary>
            public int Sort { get; set; }
            /// <summary> Cdate </summary>
            public DateTime CDate { get; set; }
        }

        /// <summary>
        /// 收藏-重新对类别排序-请求数据
        /// </summary>
        [Serializable]
        public class FavoriteSortRequest
        {
            /// <summary> 收藏类别编号 </summary>
            public long Modid { get; set; }
            /// <summary> 设置的排序 对象Id-Sort </summary>
            public Dictionary<long,int> Sorts { get; set; }
        }


        #endregion

        #region 获取权限标签


        /// <summary>
        /// 获取权限标签
        /// </summary>
        [Serializable]
        public class GetPersRequest
        {
            /// <summary> 产品编号 </summary>
            public EProduct[] Proids { get; set; }
        }

        #endregion

        #region 全部权限

        /// <summary> 全部权限-应答数据 </summary>
        [Serializable]
        public class PerItemResponse
        {
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
            /// <summary> 产品名称 </summary>
            public string ProName { get; set; }
            /// <summary> 对象Id </summary>
            public long Objid { get; set; }
            /// <summary> 对象名称 </summary>
            public string ObjName { get; set; }
            /// <summary> 开始时间 </summary>
            public DateTime BDate { get; set; }
            /// <summary> 结束时间 </summary>
            public DateTime EDate { get; set; }
        }

        #endregion

        #region 数据分析-昨日数据历史查询

        /// <summary>
        /// 昨日数据历史查询-请求参数
        /// </summary>
        [Serializable]
        public class HistoryReportRequest
        {
            /// <summary> 类型 </summary>
            public EHistoryReportType type { get; set; }
        }

        /// <summary> 昨日数据历史查询-请求参数类型 </summary>
        public enum EHistoryReportType
        {
            /// <summary>到昨日</summary>
            Yesterday  = 1,
            /// <summary> 上周 </summary> 
            LastWeek = 2,
            /// <summary> 上月 </summary> 
            LastMonth = 3
        }

        /// <summary>
        /// 昨日数据历史查询-应答对象
        /// </summary>
        [Serializable]
        public class ResHistoryReportResponse
        {
            /// <summary> 展现量 </summary>
            public decimal impression { get; set; }

            /// <summary> 点击量 </summary>
            public decimal click { get; set; }

            /// <summary> 消费 </summary>
            public decimal cost { get; set; }

            /// <summary> CPC </summary>
            public decimal cpc
            {
                get
                {
                    // A zero click count returns 0 instead of dividing by zero. Otherwise this is
                    // cost per click; for example, a cost of 50 over 20 clicks gives 2.5.
                    return click == 0 ? 0 : cost / click;
                }
            }
        }

        #endregion

        #region 用户信息

        /// <summary> 用户信息-应答数据 </summary>
        [Serializable]
        public class InfoResponse
        {
            /// <summary> 用户Id </summary>
            public long UMainId { get; set; }
            /// <summary> 用户名称 </summary>
            public string UserName { get; set; }
            /// <summary> 公司名称 </summary>
            public string Company { get; set; }
            /// <summary> 公司网址 </summary>
            public string WebSite { get; set; }
            /// <summary> 省份 </summary>
            public string Province { get; set; }
            /// <summary> 城市 </summary>
            public string City { get; set; }
            /// <summary> 县 </summary>
            public string County { get; set; }
            /// <summary> 地址详情 </summary>
            public string AddressInfo { get; set; }
            /// <summary> 所在行业 </summary>
            public string Industry { get; set; }
            /// <summary> 手机号 </summary>
            public string Mobile { get; set; }
            /// <summary> 邮箱 </summary>
            public string Email { get; set; }
            /// <summary> QQ </summary>
            public string QQ { get; set; }
            /// <summary> 更新时间 </summary>
            public DateTime UDate { get; set; }
            /// <summary> 创建时间 </summary>
            public DateTime CDate { get; set; }
            /// <summary> 登录时间 </summary>
            public DateTime LDate { get; set; }
        }

        #endregion

        #region 检查邮箱是否存在-请求数据

        /// <summary>
        /// 检查邮箱是否存在-请求数据
        /// </summary>
        [Serializable]
        public class IsEmailRequest
        {
            /// <summary> 邮箱 </summary>
            public string Email { get; set; }
        }

        #endregion
        
        #region 检查手机号码是否存在-请求数据

        /// <summary>
        /// 检查手机号码是否存在-请求数据
        /// </summary>
        [Serializable]
        public class IsMobileRequest
        {
            /// <summary> 手机号 </summary>
            public string Mob { get; set; }
        }

        #endregion
        
        #region 系统登录

        /// <summary> 系统登录-请求数据  </summary>
        [Serializable]
        public class LogonRequest
        {
            /// <summary> 产品编号 </summary>
            public int Proid { get; set; }
            /// <summary> 角色类型 8（授权版 主账户）,16（授权版 子账户），91（大脸盘子 账号） </summary>
            public int Role { get; set; }
            /// <summary> 登录名 </summary>
            public string UN { get; set; }
            /// <summary> 密码 </summary>
            public string Pwd { get; set; }
        }


        #endregion
        #region 试用登录

        /// <summary> 系统登录-请求数据  </summary>
        [Serializable]
        public class LogonGuestRequest
        {
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
            /// <summary> unionId </summary>
            public string UnionId { get; set; }
        }

        #endregion

        #region 发送通知-请求数据

        /// <summary>
        /// 发送通知-请求数据
        /// </summary>
        [Serializable]
        public class SendNoticeReq
        {
            /// <summary> 信息类型 </summary>
            public EMsgType MsgType { get; set; }

            /// <summary> 具体信息 </summary>
            /// <remarks> 根据不同的信息类型进行转换 </remarks>
            public string Content { get; set; }
        }

        /// <summary> 短信请求预警-请求对象 </summary>
        public class MobileMsgReqRequest
        {
            /// <summary> 手机号 </summary>
            public string Mobile2 { set; get; }
            
            /// <summary> 值 </summary>
            public string Value { set; get; }
        }

        /// <summary> 消息类型 </summary>
        public enum EMsgType
        {
            /// <summary> 无类型 </summary>
            None = 0,
            /// <summary> 短信预警-阿里云 </summary>
            MoblieMsg_Aliyun_SoftWarn = 101,
            /// <summary> 公众号-报告 </summary>
            Weixin_Ellanix_Report = 200,
            /// <summary> 公众号-软件预警 </summary>
            Weixin_Ellanix_SoftWarn = 201,
            /// <summary> 公众号-获奖通知 </summary>
            Weixin_Ellanix_Prize = 202,
        }
        
        /// <summary> 公众号-获奖通知-请求对象 </summary>
        [Serializable]
        public class Weixin_PrizeNoticeRequest
        {
            /// <summary> 通知用户 </summary>
            public long uid { get; set; }
            /// <summary> 奖品名称 </summary>
            public string PrizeName { get; set; }
            /// <summary> 获奖人 </summary>
            public string UserName2 { get; set; }
            /// <summary> 描述 </summary>
            public string Description { get; set; }
            /// <summary> 获奖时间 </summary>
            public DateTime CreateDate { get; set; }
        }

        /// <summary> 公众号-账户播报-请求对象 </summary>
        [Serializable]
        public class Weixin_ReportNoticeRequest
        {
            /// <summary> 通知用户 </summary>
            public long uid { get; set; }
            /// <summary> 报告名称 </summary>
            public string ReportName { get; set; }
            /// <summary> 报告Id </summary>
            public long FileId { get; set; }
            /// <summary> 报告的时间 </summary>
            public DateTime FileCreateDate { get; set; }
            /// <summary> 报告链接 </summary>
            public string url { get; set; }
        }


        #endregion

        #region 平台代理

        /// <summary> 修改平台密码-请求数据 </summary>
        [Serializable]
        public class PlatAgentEditPwdRequest
        {
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
            /// <summary> 所属平台 </summary>
            public EPlatform Plat { get; set; }
            /// <summary> 代理名称 </summary>
            public string AgName { get; set; }
            /// <summary> 代理密码 </summary>
            public string AgPwd { get; set; }
        }

        /// <summary> 查询平台代理-请求数据 </summary>
        [Serializable]
        public class PlatAgentInfoRequest
        {
            /// <summary> 所属平台 </summary>
            public EPlatform Plat { get; set; }
            /// <summary> 代理编号 </summary>
            public long Id { get; set; }
        }

        /// <summary> 查询平台代理-应答数据 </summary>
        [Serializable]
        public class PlatAgentInfoResponse
        {
            /// <summary> 代理编号 </summary>
            public long Id { get; set; }
            /// <summary> 所属平台 </summary>
            public int Plat { get; set; }
            /// <summary> 代理名称 </summary>
            public string AgName { get; set; }
            /// <summary> 代理密码 </summary>
            public string AgPwd { get; set; }
            /// <summary> Token </summary>
            public string AToken { get; set; }
        }

        #endregion

        #region 账户使用记录

        /// <summary> 置顶账户使用记录-请求数据 </summary>
        [Serializable]
        public class AccUsingRequest
        {
            /// <summary> 所属平台 </summary>
            public EPlatform Plat { get; set; }
            /// <summary> 账户Id </summary>
            public long AccId { get; set; }
            /// <summary> 是否Top记录 </summary>
            public bool IsTop { get; set; }
        }

        /// <summary> 记录账户使用情况-请求数据 </summary>
        [Serializable]
        public class RecordUsingRequest
        {
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
            /// <summary> 所属平台 </summary>
            public int Plat { get; set; }
            /// <summary> 账户Id </summary>
            public long Accid { get; set; }
        }

        /// <summary> 删除记录账户使用情况-请求数据 </summary>
        [Serializable]
        public class RecordUsingDelRequest
        {
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
        }

        #endregion

        #region 账户批量归属
        /// <summary>
        /// 账户归属
        /// </summary>
        [Serializable]
        public class AccCompanyRequest
        {
            /// <summary> 所属平台 </summary>
            public EPlatform Plat { get; set; }
            /// <summary> 账户Id </summary>
            public long Accid { get; set; }
            /// <summary> 归属公司 </summary>
            public long Cmpid { get; set; }
        }

        /// <summary>
        /// 批量账户归属
        /// </summary>
        [Serializable]
        public class AccCompanysEditorRequest
        {
            /// <summary> 所属平台-账户Id集合 </summary>
            public Dictionary<EPlatform, List<long>> AccIds { get; set; }
            /// <summary> 归属公司 </summary>
            public long Cmpid { get; set; }
        }


        #endregion

        #region 账户个数

        /// <summary>
        /// 账户个数
        /// </summary>
        [Serializable]
        public class AccPlatNumRequest
        {
                            /// <summary> 用户编号 </summary>
            public long Uid2 { set; get; }
            
                                    /// <summary> 平台 </summary>
            public List<EPlatform> plats { set; get; }
            

        }

        #endregion


        #region 批量添加账户

        /// <summary>
        /// 批量代理添加账户
        /// </summary>
        [Serializable]
        public class AccAddsRequest
        {
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
            /// <summary> 代理平台 </summary>
            public EPlatform Plat { get; set; }
            /// <summary> 代理账户Id </summary>
            public long AgentId { get; set; }
            /// <summary> 代理登录账户 </summary>
            public string ParName { get; set; }
            /// <summary> 代理登录密码 </summary>
            public string ParPwd { get; set; }
            /// <summary> 账户详细 </summary>
            public List<User.AccAddRequest> Accs { get; set; }

        }

        /// <summary>
        /// 批量代理添加账户响应
        /// </summary>
        [Serializable]
        public class ResAccAddsResponse
        {
            public long Parid { get; set; }
            public string ParName { get; set; }
        }
        #endregion
        #region 账户列表
        /// <summary>
        /// 账户列表
        /// </summary>
        [Serializable]
        public class AccListRequest
        {
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
            /// <summary> 平台列表 </summary>
            public EPlatform[] Plats { get; set; }

        }
        #endregion


        #region 批量添加代理账户
        /// <summary>
        /// 批量添加代理账户
        /// </summary>
        [Serializable]
        public class AccAddsAgentRequest
        {
            public EProduct ProId { get; set; }

            public EPlatform Plat { set; get; }
            
            public Int64 ParentId { set; get; }
            
            public List<AccAddsAgentChild> Accs { set; get; }
        }

        /// <summary>
        /// 批量添加代理账户-孩子节点
        /// </summary>
        [Serializable]
        public class AccAddsAgentChild
        {
            public Int64 AccId { set; get; }
            
            public String AccName { set; get; }
        }

        /// <summary>
        /// 批量添加代理账户
        /// </summary>
        [Serializable]
        public class AccAddsAgentResponse
        {
            public Int64 ParentId { set; get; }
            
            public String ParentName { set; get; }
        }
        #endregion
        #region 公司管理
        #region 用户添加子账户
        /// <summary>
        /// 用户添加子账户
        /// </summary>
        [Serializable]
        public class UserAddChildRequest
        {
            /// <summary> 代理编号 </summary>
            public long Agid { get; set; }
            /// <summary> 代理名称 </summary>
            public string AgName { get; set; }
            /// <summary> 用户名称 </summary>
            public string UName { get; set; }
            /// <summary> 公司名称 </summary>
            public string Company { get; set; }
            /// <summary> 产品编号 </summary>
            public int SProid { get; set; }
            /// <summary> 验证码 </summary>
            public string Code { get; set; }
        }

        #endregion
        #region 公司

        /// <summary>
        /// 用户公司
        /// </summary>
        public class UserCompanyItem
        {
            /// <summary> 公司编号 </summary>
            public long Id { set; get; }
            /// <summary> 公司名称 </summary>
            public string Cmp { set; get; }
        }


        /// <summary>
        /// 新增公司请求对象
        /// </summary>
        public class UserCompanyAddItemRequest
        {

            /// <summary> 公司名称 </summary>
            public string Cmp { set; get; }
        }

        /// <summary>
        /// 新增公司应答对象
        /// </summary>
        public class UserCompanyAddItemResponse
        {

            /// <summary> 公司编号 </summary>
            public long Id { set; get; }
        }


        #endregion
        #endregion
        
        #region 请求试用产品
        /// <summary>
        /// 请求试用产品
        /// </summary>
        public class MUserTrialRequest
        {
            /// <summary> 试用人坐名 </summary>
            public String Name { get; set; }
            /// <summary> 手机号位 </summary>
            public String Tel { get; set; }
            /// <summary> 产品 </summary>
            public EProduct ProductId { get; set; }
                        
            /// <summary> 用户编号 </summary>
            public Int64 UserId { set; get; }

            /// <summary> 用户所在的产品编号 </summary>
            public EProduct SourceProductId { get; set; }
        }
        #endregion
        #region 预警账号

        /// <summary>
        /// The numeric values are sent to the service. Values 100 to 107 are account-state rules
        /// and 120 to 122 are time-range rules, so renumbering any of them changes the meaning on
        /// the wire.
        /// </summary>
        public enum EWarnType
        {
            /// <summary> 无状态  </summary>
            None = 0,
            
            #region 账户状态
            /// <summary> 账户日预算每天利用率低于指定百分数时提醒 </summary>
            /// <remark> 小于 </remark> 
            AccDayBudgetFixLesser = 100,
            /// <summary> 账户日预算每天利用率低于指定百分数时提醒 </summary>
            /// <remark> 小于 </remark> 
            AccDayBudgetPercentLesser = 101,
            /// <summary> 账户日预算小于指定固定值时(或者账户日预算小于指定账户日消费)提醒 </summary>
            /// <remark> 小于 </remark> 
            AccDayBudgetCostLesser = 102,
            /// <summary> 账户余额低于指定金额时提醒 </summary>
            /// <remark> 小于 </remark> 
            AccBalanceLesser = 103,
            /// <summary> 账户当日展现大于等于该值时提醒 </summary>
            /// <remark> 大于等于 </remark> 
            AccDayDisplayGreaterEqual = 104,
            /// <summary> 账户当日点击大于等于该值时提醒</summary>
            /// <remark> 大于等于 </remark> 
            /// <example> 
            /// （数字验证：可输入正整数(非0开头)，数字经过验证后即不可改变） 
            /// </example>
            AccDayClickGreaterEqual = 105,
            /// <summary> 账户当日消费大于等于该值时提醒更改 </summary>
            /// <remark> 大于等于 </remark> 
            /// <example> 
            /// （数字验证：可输入正整数(保留小数点后两位)，数字经过验证后即不可改变）
            /// </example>
            AccDayCostGreaterEqual = 106,
            /// <summary> 账户出现账户已下线状态时提醒 </summary>
            AccStatusValid = 107,
            #endregion
            
            #region 账户时间状态
            /// <summary> 账户当天时间段展现大于某个值时提醒 </summary>
            /// <remark> 时间段 </remark> 
            AccDaySpaceDisplay = 120,
            /// <summary> 账户当天时间段点击大于某个值时提醒 </summary>
            /// <remark> 时间段 </remark> 
            AccDaySpaceClick = 121,
            /// <summary> 账户当天时间段消费大于某个值时提醒 </summary>
            /// <remark> 时间段 </remark> 
            AccDaySpaceCost = 122
            #endregion
        }
        /// <summary> 预警类型-设置数值类型 </summary>
        public enum EWarnValueType
        {
            /// <summary>
            /// Fix means the warn value is an absolute amount.
            /// </summary>
            Fix = 0,
            /// <summary>
            /// Percent means the warn value is a percentage.
            /// </summary>
            Percent = 1
        }
        /// <summary> 预警类型-对比数据类型 </summary>
        public enum EWarnCompareData
        {
            /// <summary> 无 </summary>
            None = 0,
            /// <summary> 昨日 </summary>
            CompareYesterday = 1,
            /// <summary> 对比上周 </summary>
            CompareLastWeek = 2,
            /// <summary> 对比今日预算值 </summary>
            CompareTodayBudget = 3
        }
        /// <summary> 预警类型-比较运算符 </summary>
        public enum EWarnConditon
        {
            /// <summary> 无 </summary>
            None = 0,
            /// <summary> 等于 </summary>
            Equal = 1,
            /// <summary> 大于 </summary>
            Greater = 2,
            /// <summary> 小于 </summary>
            Lesser = 3,
            /// <summary> 大于等于 </summary>
            GreaterEqual = 4,
            /// <summary> 小于等于 </summary>
            LesserEqual = 5
        }
        

        #region 删除预警规则
        /// <summary>
        /// 删除非时间预警规则
        /// </summary>
        public class WarnAlertDelRequest 
        {
            /// <summary> 预警列表 </summary>
            public List<WarnAlertDelItem> Items{set;get;}
        }
        /// <summary>
        /// 账户预警规则项
        /// </summary>
        public class WarnAlertDelItem
        {
            /// <summary> 用户编号 </summary>
            public Int64 uid { set; get; }

            /// <summary> 所属平台 </summary>
            public EPlatform plat { set; get; }

            /// <summary> 账户编号 </summary>
            public Int64 aid { set; get; }
        }
        #endregion

        #region 非时间规则
        /// <summary>
        /// 预警账户
        /// </summary>
        public class WarnAlertRequest
        {

            /// <summary> 用户编号 </summary>
            public Int64 uid { set; get; }

            /// <summary> 所属平台 </summary>
            public EPlatform plat { set; get; }

            /// <summary> 账户编号 </summary>
            public Int64 aid { set; get; }

            /// <summary> 账户名称 </summary>
            public string AccountName { set; get; }

            /// <summary> 账户代理编号 </summary>
            public Int64 aparid { set; get; }

            /// <summary> 账户代理名称 </summary>
            public string aparn { set; get; }

            /// <summary> 账户项目列表 </summary>
            public List<WarnAlertItem> Items { set; get; }
        }

        /// <summary> 账户预警设置-请求项 </summary>
        public class WarnAlertItemRsp
        {
            /// <summary> 用户编号 </summary>
            public Int64 uid { set; get; }

            /// <summary> 所属平台 </summary>
            public EPlatform plat { set; get; }

            /// <summary> 账户编号 </summary>
            public Int64 aid { set; get; }

            /// <summary> 账户代理编号 </summary>
            public Int64 aparid { set; get; }

            /// <summary> 账户代理名称 </summary>
            public string aparn { set; get; }

            /// <summary> 账户名称 </summary>
            public string AccountName { set; get; }

            /// <summary> 账户项目列表 </summary>
            public List<WarnAlertItem> Items { set; get; }

            /// <summary> 账户状态(反馈值) </summary>
            public List<string> stats { set; get; }
        }
        /// <summary> 账户预警设置-项类型 </summary>
        public class WarnAlertItem
        {
            /// <summary> 预警类型 </summary>
            public EWarnType WarnType2 { set; get; }

            /// <summary> 预警类型对应数据 </summary>
            public string WarnValue3 { set; get; }

        }
        /// <summary> 账户日预算类型 </summary>
        public class AccDaySpaceItem
        {
            /// <summary> 时 开始 </summary>
            public int HourStart { get; set; }

            /// <summary> 时 结束 </summary>
            public int HourEnd { get; set; }

            /// <summary> 条件 </summary>
            public EWarnConditon Condition { get; set; }

            /// <summary> 设置预警数据类型 </summary>
            public EWarnValueType ValueType { get; set; }

            /// <summary> 预警对比数据类型 </summary>
            public EWarnCompareData CompareData { get; set; }

            /// <summary> 预警类型对应数据 </summary>
            public Decimal WarnValue2 { get; set; }

            /// <summary> 排序 </summary>
            public int sort { get; set; }

            /// <summary> Hash 返回key 修改key </summary>
            public string getHkey()
            {
                // Builds the key from the hour range, condition, value type and compare data,
                // using their numeric values. For example, 9 to 18, Greater, Percent and
                // CompareYesterday give "9_18_2_1_1". WarnValue2 and sort are not in the key, so
                // two items that differ only in value or sort map to the same key.
                return HourStart.ToString() + "_" + HourEnd.ToString() + "_" + ((int)Condition).ToString() + "_" + ((int)ValueType).ToString() + "_" + ((int)CompareData).ToString();
            }
        }
        #endregion

        #region 时间规则
        /// <summary>
        /// 配置预警信息
        /// </summary>
        public class WarnAlertInfoRequest
        {
            /// <summary> 有效？ </summary>
            public Boolean valid { set; get; }

            /// <summary> 所属平台 </summary>
            public EPlatform plat { set; get; }

            /// <summary> 账户编号 </summary>
            public Int64 aid { set; get; }

            /// <summary> 账户名称 </summary>
            public string an { set; get; }

            /// <summary> 状态 </summary>
            public int stat { set; get; } 

            /// <summary> 预警的账户每天预算类型 </summary>
            public EWarnBudgetType bgt { set; get; }

            /// <summary> 慢点消费速度比利 </summary>
            public Double Budget { set; get; }

            /// <summary> 跑满消费速度比利 </summary>
            public Double Limit { set; get; }

            /// <summary> 账户余额 </summary>
            public Double CostLimit { set; get; }

            /// <summary> 道光点击量 </summary>
            public Int64 Ck { set; get; }

            /// <summary> 到光展现量 </summary>
            public Int64 Vw { set; get; }

            /// <summary> 到光消费 </summary>
            public Int64 Ts { set; get; } 

        }
        /// <summary> 预警类型-整天预算设置类型 </summary>
        public enum EWarnBudgetType
        {
            /// <summary> 不限 </summary>
            NoLimit = 0,
            /// <summary> 日预算 </summary>
            DayBudget = 1,
            /// <summary> 周预算 </summary>
            WeekBudget = 2
        }

        /// <summary> 配置预警账户时间 </summary>
        public class WarnAlertAccHourRptRequest
        {
            /// <summary> 预警类型 </summary>
            public Boolean valid { set; get; }

            /// <summary> 所属平台 </summary>
            public EPlatform plat { set; get; }

            /// <summary> 账户编号 </summary>
            public Int64 aid { set; get; }

            /// <summary> 时段设置日期 </summary>
            public DateTime rptsd { set; get; }

            /// <summary> 时段设置离天 </summary>
            public DateTime rpted { set; get; }

            /// <summary> 时段设置抓取时间 </summary>
            public DateTime rptcd { set; get; }

            /// <summary> 时段设置账户非预算周期类型 </summary>
            public List<WarnAlertRptHourItem> rptHours { set; get; }

            /// <summary> 预警类型对应数据 </summary>
            public Double bg { set; get; }
        }
        /// <summary> 配置预警账户时间-项 </summary>
        public class WarnAlertRptHourItem
        {

            /// <summary> 播报日期 </summary>
            public DateTime rptdate { set; get; }

            /// <summary> 播报时间(时) </summary>
            public int hour { set; get; }

            /// <summary> 播报展现量 </summary>
            public Int64 display { set; get; }

            /// <summary> 播报点击量 </summary>
            public Int64 click { set; get; }

            /// <summary> 播报消费 </summary>
            public Double cost { set; get; }
        }
        /// <summary> 配置预警账户时间- 项 </summary>
        public class WarnAlertAccHourRpt
        {
            /// <summary> 预警类型 </summary>
            public Boolean valid { set; get; }

            /// <summary> 所属平台 </summary>
            public EPlatform plat { set; get; }

            /// <summary> 账户编号 </summary>
            public Int64 aid { set; get; }

            /// <summary> 时段设置日期 </summary>
            public DateTime rptsd { set; get; }

            /// <summary> 时段设置离天 </summary>
            public DateTime rpted { set; get; }

            /// <summary> 时段设置抓取时间 </summary>
            public DateTime rptcd { set; get; }

            /// <summary> 预警类型对应数据 </summary>
            public Double Budget { set; get; }

            /// <summary> 时段设置账户非预算周期类型 </summary>
            public Dictionary<string, Dictionary<int, string>> Hours { set; get; }

        }
        #endregion
        #region 得到预警规则
        /// <summary>
        /// 得到预警规则
        /// </summary>
        public class WarnAlertRuleResponse
        {
            /// <summary> 预警账户设置 </summary>
            public List<WarnAlertItemRsp> Items { set; get; }
        }
        #endregion
        #region 预警记录
        /// <summary>
        /// 预警记录
        /// </summary>
        public class WarnAlertRecordRequest : iSearch
        {
            /// <summary>
            /// 账户编号列表
            /// </summary>
            public List<Int64> AccIds { set; get; }

            /// <summary>
            /// 监控类别列表
            /// </summary>
            public List<EWarnType> WarnTypes { set; get; }
        }

        /// <summary>
        /// 预警记录-响应对象
        /// </summary>
        [Serializable]
        public class MUserWarn_RecordResponse
        {
            /// <summary> 平台 </summary>
            public int Platform { get; set; }

            /// <summary> 账户编号 </summary>
            public Int64 AccountId { get; set; }

            /// <summary> 预警类型 </summary>
            public EWarnType WarnType { get; set; }

            /// <summary> 预警值 </summary>
            public String WarnValue { get; set; }

            /// <summary> 账户名称 </summary>
            public String AccName { get; set; }

            /// <summary> 实际值 </summary>
            public String ActualValue { get; set; }

            /// <summary> 责任日期 </summary>
            public DateTime WarnDate { get; set; }

            /// <summary> 包括参数 </summary>
            public String Descript { get; set; }
        }
        #endregion
        #endregion
        
        #region 预警播报时间
        /// <summary> 预警播报时间-项 </summary>
        public class WarnAlertNoticeTimeItem
        {
            /// <summary> 时 开始 </summary>
            public int HourStart { get; set; }

            /// <summary> 时 结束 </summary>
            public int HourEnd { get; set; }
        }
        #endregion

        #region 微信支付

        /// <summary> 微信支付-请求数据 </summary>
        [Serializable]
        public class PaymentRequest
        {
            /// <summary> 平台 </summary>
            public int payway { get; set; }
            /// <summary> 商品编号 </summary>
            public int goodsid { get; set; }
            /// <summary> 金钱 </summary>
            public decimal price { get; set; }
            /// <summary> 单位 </summary>
            public int unit { get; set; }
            /// <summary> 描述 </summary>
            public string describe { get; set; }
        }

        /// <summary> 微信支付-应答对象 </summary>
        [Serializable]
        public class PaymentResponse
        {
            /// <summary> 微信支付二维码链接 </summary>
            public string code_url { get; set; }

            /// <summary> 微信支付订单号 </summary>
            public string uniqueid { set; get; }
        }

        #endregion
        #region 登录UserToken

        /// <summary> 登录UserToken-请求数据 </summary>
        [Serializable]
        public class LogonTokenRequest
        {
            /// <summary> Token </summary>
            public string Token { get; set; }

        }


        #endregion
        
        
        #region 设置账户名称和代理
        /// <summary> 设置账户名称和代理 </summary>
        [Serializable]
        public class SetUserRequest
        {
            /// <summary> 账户代理编号 </summary>
            public long Agid { get; set; }
            /// <summary> 用户编号 </summary>
            public long Uid { get; set; }
        }

        #endregion
        #region 检验站点
        /// <summary>
        /// 检验站点
        /// </summary>
        [Serializable]
        public class  SiteCheckRequest
        {
            /// <summary>
            /// 用户编号
            /// </summary>
            public long Accid { get; set; }
        }
        /// <summary>
        /// 检验站点
        /// </summary>
        [Serializable]
        public class ResSiteCheckResponse
        {
            /// <summary>
            /// 验证结果
            /// </summary>
            public bool Check { get; set; }
        }
        #endregion
        #region 转移账户
        /// <summary> 转移账户 </summary>
        [Serializable]
        public class TransferRequest
        {
            /// <summary> 当前账户 </summary>
            public long CurrentUid { set; get; }
            /// <summary> 目标账户 </summary>
            public long TargetUid { set; get; }
        }


        #endregion
        #region 账户备注
        /// <summary>
        /// 账户备注
        /// </summary>
        [Serializable]
        public class AccNoteRequest
        {
            /// <summary> 所属平台 </summary>
            public EPlatform Plat { get; set; }
            /// <summary> 账户Id </summary>
            public long Accid { get; set; }
            /// <summary> 备注 </summary>
            public string Note { get; set; }
        }

        /// <summary>
        /// 批量账户备注
        /// </summary>
        [Serializable]
        public class AccNotesEditorRequest
        {
            /// <summary> 用户Id </summary>
            public long Uid { get; set; }
            /// <summary> 账户组Id </summary>
            public long Gid { get; set; }
            /// <summary> 所属平台-账户Id集合 </summary>
            public Dictionary<EPlatform, List<long>> AccIds { get; set; }
            /// <summary> 备注 </summary>
            public string Note { get; set; }
        }
        #endregion
        #region 记录账户Top详情

        /// <summary> 记录账户Top详情-请求对象 </summary>
        [Serializable]
        public class RecordUsingTopAccRequest
        {
            /// <summary> 所属平台 </summary>
            public EPlatform Plat { get; set; }
            /// <summary> 账户Id </summary>
            public long Accid { get; set; }
            /// <summary> 是否Top记录 </summary>
            public bool IsTop { get; set; }
        }
        #endregion
        #region 记录账户Top
        /// <summary> 记录账户Top-请求对象</summary>
        [Serializable]
        public class RecordUsingTopRequest
        {
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
            /// <summary> 是否Top记录 </summary>
            public bool IsTop { get; set; }
        }
        #endregion
        #region 注册

        /// <summary> 注册-请求数据 </summary>
        [Serializable]
        public class RegisterRequest
        {
            /// <summary> 手机号 </summary>
            public string Mob { get; set; }
            /// <summary> 验证码类型 </summary>
            public bool IsM { get; set; }
            /// <summary> 密码 </summary>
            public string Pwd { get; set; }
            /// <summary> 代理编号 </summary>
            public long Agid { get; set; }
            /// <summary> 代理名称 </summary>
            public string AgName { get; set; }
            /// <summary> 用户名称 </summary>
            public string UName { get; set; }
            /// <summary> 产品编号 </summary>
            public int SProid { get; set; }
        }

        #endregion
        #region 试用注册

        /// <summary> 试用注册-请求数据 </summary>
        [Serializable]
        public class RegisterGuestRequest
        {
            /// <summary> 渠道提供key </summary>
            public string Comkey { get; set; }
            /// <summary> 渠道号 </summary>
            public int SProid { get; set; }
        }

        /// <summary>
        /// 应答数据
        /// </summary>
        [Serializable]
        public class ResRegisterGuestResponse
        {
            /// <summary> 用户编号 </summary>
            public long UMainId { get; set; }
            /// <summary> Token </summary>
            public string UnionId { get; set; }
        }
        #endregion
        #region 查询商品账户

        /// <summary> 账户组查询-应答商品账户 </summary>
        public class ResRecordAccountResponse
        {
            /// <summary> 账户是否Top </summary>
            public bool IsTopAcc { get; set; }
            /// <summary> 所属平台 </summary>
            public EPlatform Plat { get; set; }
            /// <summary> 账户Id </summary>
            public long Accid { get; set; }
            /// <summary> 账户名称 </summary>
            public string AccName { get; set; }
            /// <summary> 账户备注 </summary>
            public string Note { get; set; }
            /// <summary> 归属公司编号 </summary>
            public long CmpId { get; set; }
            /// <summary> 归属公司名称 </summary>
            public string CmpName { get; set; }
            /// <summary> 代理账户Id </summary>
            public long Parid { get; set; }
            /// <summary> 代理账户名称 </summary>
            public string ParName { get; set; }
            /// <summary> 使用时间 </summary>
            public DateTime UseDate { get; set; }
            /// <summary> 创建时间 </summary>
            public DateTime BDate { get; set; }
            /// <summary> 使用详情 </summary>
            public List<ResRecordAccountGoods> Goods { get; set; }

            /// <summary> 关联个人QQ账户 </summary>
            public string TokenOpenId { get; set; }
        }
        /// <summary> 账户组查询-应答商品账户-应答商品 </summary>
        public class ResRecordAccountGoods
        {
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
            /// <summary> 产品名称 </summary>
            public string ProName { get; set; }
            /// <summary> 使用时间 </summary>
            public DateTime UseDate { get; set; }
        }

        #endregion
        #region 查询商品记录

        /// <summary> 查询商品记录-应答数据 </summary>
        public class ResRecordGoodsResponse
        {
            /// <summary> 产品版本是否Top </summary>
            public bool IsTop { get; set; }
            /// <summary> 产品编号 </summary>
            public EProduct Proid { get; set; }
            /// <summary> 产品名称 </summary>
            public string ProName { get; set; }
            /// <summary> 使用时间 </summary>
            public DateTime UseDate { get; set; }
            /// <summary> 商品账户记录 </summary>
            public List<ResRecordGoodsAcc> Accs { get; set; }
        }
        /// <summary> 查询商品记录-应答数据-账户记录 </summary>
        public class ResRecordGoodsAcc
        {
            /// <summary> 所属平台 </summary>
            public int Plat { get; set; }
            /// <summary> 账户Id </summary>
            public long Accid { get; set; }
            /// <summary> 账户名称 </summary>
            public string AccName { get; set; }
            /// <summary> 使用时间 </summary>
            public DateTime UseDate { get; set; }

        }
        #endregion
        #region 发送短信验证码

        /// <summary> 发送短信验证码-请求数据 </summary>
        [Serializable]
        public class SendSmsRequest
        {
            /// <summary> 发送短信类型 </summary>
            public User.SmsType ST { get; set; }
            /// <summary> 手机号 </summary>
            public string Mob { get; set; }
        }

        /// <summary> 发送短信验证码-应答数据 </summary>
        [Serializable]
        public class SendSmsResponse
        {
            /// <summary> 验证码 </summary>
            public string Code { get; set; }
        }

        #endregion
    }
}
