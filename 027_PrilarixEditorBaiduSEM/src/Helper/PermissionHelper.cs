/*
 * Checks and caches whether the editor permission for product 154 is granted, and asks the user to
 * pay through an IPC payment window when it is not. The cache is filled on the first check and
 * refreshed by PayComplete when a payment for the same product completes. GetResult builds a
 * failure Result for callers that lack the right.
 */
using Prilarix.Common;
using Prilarix.Control.IPC;
using Prilarix.IPC;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.Ellanix.V4;
using Result = Prilarix.Editor.BaiduSEM.Model.Result;
using System;
using System.CodeDom;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Helper
{
    public class PermissionHelper
    {
        /// <summary>
        /// 判断权限
        /// </summary>
        /// <returns></returns>
        private static bool? editorPermission = null;
        /// <summary>
        /// Returns true when editing is permitted. The first call queries the permission service,
        /// and later calls reuse the cached value without querying again. A false value opens the
        /// payment window on every call. Any exception is logged and returns false without opening
        /// the window.
        /// </summary>
        public static bool IsValidRight()
        {
            try
            {
                if (editorPermission == null)
                {
                    editorPermission = DataPermissionGet();

                    if (editorPermission==true)
                    {
                        return true;
                    }
                }
                if (editorPermission==false)
                {
                    ReqShowPaymentWindow req = new ReqShowPaymentWindow()
                    {
                        GoodsTags = new List<string>() { 154.ToString() },
                        GoodsType = 2,
                        Title = "您暂未开通SEMXiMigratorl百度推广审计软件",
                        Product = 154,
                    };
                    Control.IPC.IpcClient.Request.Soft.ShowPaymentWindow(req);
                    return false;
                }
                return true; 
            }
            catch (Exception ex)
            {
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error("权限判断：错误", ex);
                return false;
            }
        }

        /// <summary>
        /// Refreshes the cache after a payment notification, only for product 154. Other products
        /// and a null payload are ignored.
        /// </summary>
        public static void PayComplete(IpcReqHead reqHead, ReqPayComplete payComplete)
        {
            if (payComplete != null && payComplete.ProductID==154)
            {
                DataPermissionGet();
            }
        }

        /// <summary>
        /// After a successful query with detail data, stores PerItem.Editor in the cache and
        /// returns it. A failed query returns false without touching the cache, leaving it to the
        /// caller.
        /// </summary>
        private static bool DataPermissionGet()
        {
            var  result = SDK.Ellanix.V4.Permission.Get<PerItem>(154);
            if (result.Status==ResutStatus.Success)
            {
                var data = result.Data.Detail;
                if (data!=null)
                {
                    editorPermission = (data as PerItem).Editor;
                }
                return editorPermission.Value;
            }
            return false;
        }
        /// <summary>
        /// 没有权限 申请权限
        /// </summary>
        /// <returns></returns>
        public static Result GetResult(long id,int code)
        {
            Result result = new Result();
            result.status = Status.Fail;
            result.data = new Result.Data[]{
                            new Result.Data()
                            {
                                code = code,
                                id = id,
                                postion = 0
                            }};

            return result;
        }
    }
    /// <summary>
    /// 具体权限数据
    /// </summary>
    [Serializable]
    public class PerItem
    {
        /// <summary>
        /// 编辑器查看修改修改权限
        /// </summary>
        public bool Editor{get;set;}



    }

}
