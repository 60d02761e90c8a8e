/*
 * Wraps the ad platform's report, image, material, video-upload and creative auth-code calls as
 * methods of the partial Download class, and each method returns a Return wrapper built by
 * this.Request. The report methods share one path: getReportParameters builds a request object for
 * the date range and page, the method adds the advertiser id, sorting, grouping and a
 * service_context chosen by model.Action, and one lambda sends the call while a second maps each
 * returned row through an adapter into a model. The mapped array is then paired with the
 * response's page_info to fill page, pages and total. The asset and creative methods use the same
 * Request helper but build their ReturnArray, or pass the response through, inside their lambdas.
 */
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.ReportService;
using QuaveNor.Toutiao.Model;
using ImageInfo = global::QuaveNor.Toutiao.Model.ImageInfo;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 下载数据
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantIfElseBlock")]
    [SuppressMessage("ReSharper", "RedundantEmptyFinallyBlock")]
    public partial class Download : BasicApiToutiao, IDownload
    {
        #region Report

        /// <summary>
        /// 账号-基础数据-概览数据
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="model"></param>
        /// <param name="date">日期</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页条数</param>
        /// <returns></returns>
        public Return<ReturnArray<AccountTtReport>> ReportAccount(Auth auth, AccountTtReportModel model, DateTime date, int page = 1, int pageSize = 1000)
        {
            //构建参数
            var parameters = this.getReportParameters(auth, date, date, page, pageSize);
            // The account id is set after the shared parameters are built and is sent in string
            // form; the report is for one account and a single day, since date is passed as both
            // start and end.
            parameters.advertiser_id = this.ToString(model.AccountId);

            //构建请求
            string method;
            // Both branches call the same endpoint; model.Action only picks the service_context
            // sent with the request, so Action 1 asks for the historical-spend variant and any
            // other value sends the repeat field list.
            if (model.Action == 1)
            {
                method = "/2/report/advertiser/get/";
                parameters.service_context = new {field = "all_aadvertiser_data"}; //用于获取历史账户消耗
            }
            else
            {
                method = "/2/report/advertiser/get/";
                parameters.service_context = new {fields = "repeat"};
            }

            // Request takes two lambdas: the first issues the call on the connection, the second
            // turns the typed response data into the model array that becomes state.result, while
            // state also carries rsp, msg and code for the wrapper built below.
            var state = this.Request<ReportAdvertiserGetRsp, AccountTtReport[]>(
                con =>
                {
                    return con.ReportAdvertiserGet(parameters, method);
                },
                data =>
                {
                    // A missing data object or list yields a null result, so the returned wrapper
                    // has a null result; an empty list instead gives an empty array and a non-null
                    // result with page info.
                    if (data == null || data.list == null) return null;
                    // The list is created with the row count as its capacity, because every row is
                    // turned into exactly one model.
                    var items = new List<AccountTtReport>(data.list.Count);
                    foreach (var item in data.list)
                    {
                        // Each raw row goes through AdapterAccountReport, which turns the API's
                        // row into an AccountTtReport.
                        var adapter = new AdapterAccountReport(item);
                        items.Add(adapter.ToModel());
                    }

                    return items.ToArray();
                }
            );

            // msg and code are copied from state, and the paging object is built only when mapping
            // produced a list; here page_info is read directly from state.rsp whenever result is
            // not null.
            return new Return<ReturnArray<AccountTtReport>>(state, state.msg, state.code)
            {
                result = state.result == null
                    ? null
                    : new ReturnArray<AccountTtReport>
                    {
                        page = state.rsp.page_info.page,
                        pages = state.rsp.page_info.total_page,
                        total = state.rsp.page_info.total_number,
                        list = state.result,
                    },
            };
        }

        /// <summary>
        /// 账户-转化报表（用于获取转化数据）
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="model"></param>
        /// <param name="date"></param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页条数</param>
        /// <returns></returns>
        public Return<ReturnArray<AccountTtReport>> ReportAccount2(Auth auth, AccountTtReportModel model, DateTime date, int page = 1, int pageSize = 1000)
        {
            //构建参数
            var parameters = this.getReportParameters(auth, date, date, page, pageSize);
            // As in ReportAccount, start and end are the same date, so the request covers one day
            // for one account.
            parameters.advertiser_id = this.ToString(model.AccountId);
            // Rows are asked for sorted by cost, highest first, which makes page 1 the most
            // expensive rows.
            parameters.order_by = new[]
            {
                new {field = Fields.Cost, type = Types.Desc}
            };

            //构建请求
            string method;

            // This default view is set first and stays in place for every Action other than 1; the
            // Action 1 branch replaces the whole object, so it must repeat item to keep the same
            // view.
            parameters.service_context = new {item = "ATTRIBUTION_CHART"}; //参数参考的数据视图

            if (model.Action == 1)
            {
                method = "/2/report/advertiser/get/";
                // For Action 1 the view adds history_day 90, the upper end of the 1 to 90 range
                // the comment gives; a larger value would fall outside that range.
                parameters.service_context = new {item = "ATTRIBUTION_CHART", history_day = 90}; //历史账户消耗天数：1-90
            }
            else
            {
                // Non-history calls use the same endpoint and keep the default view set above.
                method = "/2/report/advertiser/get/";
            }

            // Same two-step Request as in ReportAccount, with rows mapped through
            // AdapterAccountReport.
            var state = this.Request<ReportAdvertiserGetRsp, AccountTtReport[]>(
                con =>
                {
                    return con.ReportAdvertiserGet(parameters, method);
                },
                data =>
                {
                    // A null data object or list leaves state.result null, which the return
                    // statement below maps to a null result.
                    if (data == null || data.list == null) return null;
                    var items = new List<AccountTtReport>(data.list.Count);
                    foreach (var item in data.list)
                    {
                        var adapter = new AdapterAccountReport(item);
                        items.Add(adapter.ToModel());
                    }

                    return items.ToArray();
                }
            );

            // Unlike the other report methods, each paging field falls back to 0 when page_info is
            // absent, so a response with rows but no paging still yields a usable ReturnArray.
            return new Return<ReturnArray<AccountTtReport>>(state, state.msg, state.code)
            {
                result = state.result == null
                    ? null
                    : new ReturnArray<AccountTtReport>
                    {
                        page = state.rsp.page_info == null ? 0 : state.rsp.page_info.page,
                        pages = state.rsp.page_info == null ? 0 : state.rsp.page_info.total_page,
                        total = state.rsp.page_info == null ? 0 : state.rsp.page_info.total_number,
                        list = state.result,
                    },
            };
        }

        /// <summary>
        /// 获取广告计划报表（用于获取转化数据）
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="model"></param>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页条数</param>
        /// <returns></returns>
        public Return<ReturnArray<PlanTtReport>> ReportPlan(Auth auth, PlanTtReportModel model, DateTime dateStart, DateTime dateEnd, int page = 1, int pageSize = 1000)
        {
            //构建参数
            var parameters = this.getReportParameters(auth, dateStart, dateEnd, page, pageSize);
            // The date range here is open, so one page can span several days for the given
            // account.
            parameters.advertiser_id = this.ToString(model.AccountId);
            // Sorting by cost descending means a caller reading only page 1 gets the highest-spend
            // plans.
            parameters.order_by = new[]
            {
                new {field = Fields.Cost, type = Types.Desc}
            };

            //构建请求
            string method;
            // Action 1 adds history_day 365 so the request can reach back up to a year; any other
            // Action sends no service_context at all.
            if (model.Action == 1)
            {
                method = "/2/report/ad/get/";
                parameters.service_context = new {history_day = 365}; //历史数据的需要 history_day
            }
            else
            {
                method = "/2/report/ad/get/";
            }

            // Response rows are typed as ReportAdGetRsp and mapped one to one into PlanTtReport
            // through AdapterPlanReport.
            var state = this.Request<ReportAdGetRsp, PlanTtReport[]>(
                con =>
                {
                    return con.ReportAdGet(parameters, method);
                },
                data =>
                {
                    // No data or no list means a null result; an empty list still yields page info
                    // and an empty list.
                    if (data == null || data.list == null) return null;
                    var items = new List<PlanTtReport>(data.list.Count);
                    foreach (var item in data.list)
                    {
                        var adapter = new AdapterPlanReport(item);
                        items.Add(adapter.ToModel());
                    }

                    return items.ToArray();
                }
            );

            // page, pages and total come straight from the response's page_info, while list holds
            // the mapped rows.
            return new Return<ReturnArray<PlanTtReport>>(state, state.msg, state.code)
            {
                result = state.result == null
                    ? null
                    : new ReturnArray<PlanTtReport>
                    {
                        page = state.rsp.page_info.page,
                        pages = state.rsp.page_info.total_page,
                        total = state.rsp.page_info.total_number,
                        list = state.result,
                    },
            };
        }

        /// <summary>
        /// 获取广告计划报表（用于获取转化数据 各种版位转化）
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="model"></param>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页条数</param>
        /// <returns></returns>
        public Return<ReturnArray<PlanTtReport>> ReportPlan2(Auth auth, PlanTtReportModel model, DateTime dateStart, DateTime dateEnd, int page = 1, int pageSize = 1000)
        {
            //构建参数
            var parameters = this.getReportParameters(auth, dateStart, dateEnd, page, pageSize);
            parameters.advertiser_id = this.ToString(model.AccountId);
            parameters.order_by = new[]
            {
                new {field = Fields.Cost, type = Types.Desc}
            };

            //构建请求
            string method;
            // Both branches send the same grouping and endpoint; Action only changes
            // service_context, with Action 1 asking for the attribution view over 365 days of
            // history and other values sending the repeat field list.
            if (model.Action == 1)
            {
                method = "/2/report/ad/get/";
                // Grouping by plan, creative, platform and site splits each plan's figures into
                // one row per combination, which is what gives per-placement conversion data.
                parameters.group_by = new[] {Fields.AdId, Fields.CreativeId, Fields.PlatformId, Fields.SiteId};
                parameters.service_context = new {item = "ATTRIBUTION_CHART", history_day = 365}; //参数参考的数据视图，历史数据的需要 history_day
            }
            else
            {
                method = "/2/report/ad/get/";
                parameters.group_by = new[] {Fields.AdId, Fields.CreativeId, Fields.PlatformId, Fields.SiteId};
                parameters.service_context = new {fields = "repeat"}; //字段列表
            }

            // Rows are mapped through AdapterPlanReport in the same way as in ReportPlan.
            var state = this.Request<ReportAdGetRsp, PlanTtReport[]>(
                con =>
                {
                    return con.ReportAdGet(parameters, method);
                },
                data =>
                {
                    // A null data object or list gives a null result for the whole call.
                    if (data == null || data.list == null) return null;
                    var items = new List<PlanTtReport>(data.list.Count);
                    foreach (var item in data.list)
                    {
                        var adapter = new AdapterPlanReport(item);
                        items.Add(adapter.ToModel());
                    }

                    return items.ToArray();
                }
            );

            // Paging values come from the response's page_info, so pages is the server's count,
            // not one worked out here.
            return new Return<ReturnArray<PlanTtReport>>(state, state.msg, state.code)
            {
                result = state.result == null
                    ? null
                    : new ReturnArray<PlanTtReport>
                    {
                        page = state.rsp.page_info.page,
                        pages = state.rsp.page_info.total_page,
                        total = state.rsp.page_info.total_number,
                        list = state.result,
                    },
            };
        }

        /// <summary>
        /// 获取创意报表（用于获取转化数据） 分页任意
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="model"></param>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Return<ReturnArray<IdeaTtReport>> ReportIdea(Auth auth, IdeaTtReportModel model, DateTime dateStart, DateTime dateEnd, int page = 1, int pageSize = 1000)
        {
            //构建参数
            var parameters = this.getReportParameters(auth, dateStart, dateEnd, page, pageSize);
            // Creative reports use the open date range and the account id like the plan reports.
            parameters.advertiser_id = this.ToString(model.AccountId);
            parameters.order_by = new[]
            {
                new {field = Fields.Cost, type = Types.Desc}
            };

            //构建请求
            string method;
            // The creative endpoint path carries an /open_api prefix, unlike the advertiser and ad
            // report paths in this file.
            if (model.Action == 1)
            {
                method = "/open_api/2/report/creative/get/";
                // Grouping by creative, cdp type, image mode and video id gives one row per
                // creative and material combination; both branches send the same grouping.
                parameters.group_by = new[] {Fields.CreativeId, Fields.CdpType, Fields.ImageMode, Fields.VideoId};
                parameters.service_context = new {item = "ATTRIBUTION_CHART", history_day = 365}; //参数参考的数据视图，历史数据的需要 history_day
            }
            else
            {
                method = "/open_api/2/report/creative/get/";
                parameters.group_by = new[] {Fields.CreativeId, Fields.CdpType, Fields.ImageMode, Fields.VideoId};
                parameters.service_context = new {fields = "repeat"}; //字段列表
            }

            // Rows are typed as ReportCreativeGetRsp and mapped into IdeaTtReport through
            // AdapterIdeaReport.
            var state = this.Request<ReportCreativeGetRsp, IdeaTtReport[]>(
                con =>
                {
                    return con.ReportCreativeGet(parameters, method);
                },
                data =>
                {
                    // No data or list means a null result; an empty list gives an empty array.
                    if (data == null || data.list == null) return null;
                    var items = new List<IdeaTtReport>(data.list.Count);
                    foreach (var item in data.list)
                    {
                        var adapter = new AdapterIdeaReport(item);
                        items.Add(adapter.ToModel());
                    }

                    return items.ToArray();
                }
            );

            // The paging fields are copied from page_info alongside the mapped list.
            return new Return<ReturnArray<IdeaTtReport>>(state, state.msg, state.code)
            {
                result = state.result == null
                    ? null
                    : new ReturnArray<IdeaTtReport>
                    {
                        page = state.rsp.page_info.page,
                        pages = state.rsp.page_info.total_page,
                        total = state.rsp.page_info.total_number,
                        list = state.result,
                    },
            };
        }

        /// <summary>
        /// 获取创意报表（用于获取转化数据-各种版位转化）
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="model"></param>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Return<ReturnArray<IdeaTtReport>> ReportIdea2(Auth auth, IdeaTtReportModel model, DateTime dateStart, DateTime dateEnd, int page = 1, int pageSize = 1000)
        {
            //构建参数
            var parameters = this.getReportParameters(auth, dateStart, dateEnd, page, pageSize);
            parameters.advertiser_id = this.ToString(model.AccountId);
            parameters.order_by = new[]
            {
                new {field = Fields.Cost, type = Types.Desc}
            };

            //构建请求
            string method;
            // For Action 1 the request asks for the attribution view with 365 days of history; any
            // other Action sends the grouping with no service_context.
            if (model.Action == 1)
            {
                method = "/open_api/2/report/creative/get/";
                // Grouping by creative, platform and site gives one row per creative per
                // placement.
                parameters.group_by = new[] {Fields.CreativeId, Fields.PlatformId, Fields.SiteId};
                parameters.service_context = new {item = "ATTRIBUTION_CHART", history_day = 365}; //参数参考的数据视图，历史数据的需要 history_day
            }
            else
            {
                method = "/open_api/2/report/creative/get/";
                parameters.group_by = new[] {Fields.CreativeId, Fields.PlatformId, Fields.SiteId};
            }

            // Same mapping through AdapterIdeaReport as ReportIdea.
            var state = this.Request<ReportCreativeGetRsp, IdeaTtReport[]>(
                con =>
                {
                    return con.ReportCreativeGet(parameters, method);
                },
                data =>
                {
                    // No data or list yields a null result for the caller.
                    if (data == null || data.list == null) return null;
                    var items = new List<IdeaTtReport>(data.list.Count);
                    foreach (var item in data.list)
                    {
                        var adapter = new AdapterIdeaReport(item);
                        items.Add(adapter.ToModel());
                    }

                    return items.ToArray();
                }
            );

            // Paging comes from the response's page_info, with list holding the mapped creatives.
            return new Return<ReturnArray<IdeaTtReport>>(state, state.msg, state.code)
            {
                result = state.result == null
                    ? null
                    : new ReturnArray<IdeaTtReport>
                    {
                        page = state.rsp.page_info.page,
                        pages = state.rsp.page_info.total_page,
                        total = state.rsp.page_info.total_number,
                        list = state.result,
                    },
            };
        }

        #endregion


        #region Image

        /// <summary>
        /// 获取图片列表
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="accountId">广告账户ID</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="downImage">下载记录</param>
        public Return<ReturnArray<ImageInfo>> DownImage(Auth auth, long accountId, int page = 1, int pageSize = 1000, Progress downImage = null)
        {
            // Here Request is given a single lambda that builds the full ReturnArray itself, so
            // paging is computed locally instead of copied from page_info.
            return this.Request(
                con =>
                {
                    // The request carries the account id as a string together with the page number
                    // and page size.
                    var rsp = con.FileImageAd_get(new
                    {
                        advertiser_id = this.ToString(accountId),
                        page = page,
                        page_size = pageSize
                    }, true);

                    // A null response or list returns null from the lambda, so no paging is built.
                    if (rsp == null || rsp.list == null)
                    {
                        return null;
                    }

                    // Each image is converted with ToImageInfo, which is given the account id.
                    var items = rsp.list
                        .Select(item => item.ToImageInfo(accountId))
                        .Select(s =>
                        {
                            // The progress callback runs once per image while ToArray enumerates
                            // the sequence; because this Select is lazy, removing ToArray would
                            // stop DoAction from firing.
                            if (downImage != null)
                            {
                                downImage.DoAction();
                            }

                            return s;
                        }).ToArray();

                    // page echoes the requested page, and pages is the total divided by the page
                    // size and rounded up; for example 2500 images with pageSize 1000 gives 2.5,
                    // then 3 pages.
                    return new ReturnArray<ImageInfo>
                    {
                        page = page,
                        pages = (int)Math.Ceiling(rsp.page_info.total_number / (double)pageSize),
                        total = rsp.page_info.total_number,
                        list = items,
                    };
                }
            );
        }

        /// <summary>
        /// 图片&素材检索
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="info">参数</param>
        /// <returns></returns>
        public Return<ReturnArray<SourceInfo>> DownImageAndMaterial(Auth auth, ImageTextAndMaterialInfo info)
        {
            // The search takes the keyword and text from info, and the second lambda maps the
            // reply.
            return this.Request(
                con =>
                {
                    return con.ImageTextAndMaterial(info.keyword, info.txt);
                }, data =>
                {
                    // If either rescode or resdata fails the IsNotNull check, the result is null.
                    if (!data.rescode.IsNotNull() || !data.resdata.IsNotNull())
                    {
                        return null;
                    }

                    // Each returned item becomes a SourceInfo that keeps its img and copies the
                    // searched keyword and txt, so every entry records the query that found it; no
                    // paging fields are set.
                    return new ReturnArray<SourceInfo>
                    {
                        list = data.resdata
                            .Select(item => new SourceInfo()
                            {
                                img = item.img,
                                keyword = info.keyword,
                                txt = info.txt
                            }).ToArray()
                    };
                }
            );
        }

        /// <summary>
        /// affiliate-materials
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="accountId">广告账户ID</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页条数</param>
        public Return<ReturnArray<AffiliateMaterilas>> AffiliateMaterialsGet(Auth auth, long accountId, int page = 1, int pageSize = 1000)
        {
            // This call passes the account id and paging straight through, and the connection's
            // result is returned with no mapping step.
            return this.Request(
                con => { return con.AffiliateMaterilasGet(accountId, page, pageSize); }
            );
        }

        /// <summary>
        /// 本地文件上传视频接口
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="accountId">广告账户ID</param>
        /// <param name="file">文件绝对路径ID</param>
        /// <returns>返回视频ID信息</returns>
        public Return<ReturnArray<string>> UploadVideo(Auth auth, long accountId, string file)
        {
            // The upload is sent with the advertiser id and a local file path, and the reply is
            // reduced to the new video id.
            return this.Request<FileVideoAdUploadLocalPathRsp, ReturnArray<string>>(
                con =>
                {
                    // video_file must be an absolute local path; the inline note says fetching
                    // from a video server is not supported.
                    return con.FileVideoAdUploadLocalPath(new
                    {
                        advertiser_id = this.ToString(accountId),
                        // 需要上传的视频绝对路径，暂时不支持从视频服务器获取视频上传
                        video_file = file
                    });
                }, data =>
                {
                    // A missing response or a video_id that fails IsNotNull yields a null result
                    // instead of a list.
                    if (data == null || !data.video_id.IsNotNull())
                    {
                        return null;
                    }

                    // A successful upload returns a one-element list holding the video id.
                    return new ReturnArray<string>
                    {
                        list = new[] {data.video_id}
                    };
                }
            );
        }

        #endregion


        #region Creative

        /// <summary>
        /// 获取创意授权码
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="accountId">用户ID</param>
        public Return<ReturnArray<string>> CreativePreviewAuthCode(Auth auth, long accountId)
        {
            // The auth code request combines the account id with the user id and secret taken from
            // auth.Extends, so both must be present on the authorization.
            return this.Request<CodeGetRsp, ReturnArray<string>>(
                con =>
                {
                    // The account id and user id are sent as strings, and the secret is read from
                    // auth.Extends.meta.
                    return con.AdvertiserAuthCodeGet(new
                    {
                        advertiser_id = this.ToString(accountId),
                        user_id = this.ToString(auth.Extends.user_id),
                        secret = auth.Extends.meta.advertiser_auth_code_secret,
                    });
                }, data =>
                {
                    // A null, empty or whitespace code gives a null result, so callers never
                    // receive a blank code.
                    if (string.IsNullOrWhiteSpace(data.code))
                    {
                        return null;
                    }

                    // A valid code is returned as a one-element list.
                    return new ReturnArray<string>
                    {
                        list = new[] {data.code}
                    };
                }
            );
        }

        #endregion
    }
}
