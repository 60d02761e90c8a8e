/*
 * Checks whether the editor right for product 156 is granted and caches the answer in the nullable
 * IsMCWBPack, where null means not yet queried. When the right is missing, IsValidRight sends an
 * IPC request to show a payment window and returns false. PayComplete queries again after a
 * payment for this product, so later checks see the new answer.
 */
using System;
using System.Collections.Generic;
using Prilarix.Control.IPC;
using Prilarix.IPC;
using IpcClient = Prilarix.Control.IPC.IpcClient;

namespace Prilarix.Editor.SogouSEM.Helper
{
    public class PermissionHelper
    {
        const int SemProductId = 156;
        static bool? IsMCWBPack = null;
        public static bool IsValidRight()
        {
            try
            {
                if (IsMCWBPack == null)
                {
                    IsMCWBPack = GetMCWBPack();
                    if (IsMCWBPack == true)
                    {
                        return true;
                    }
                }
                // A cached false shows the payment window on every call without querying again;
                // only PayComplete refreshes the cache.
                if (IsMCWBPack == false)
                {
                    ReqShowPaymentWindow payWindow = new ReqShowPaymentWindow()
                    {
                        GoodsTags = new List<string>() { SemProductId.ToString() },
                        GoodsType = 2,
                        Product = SemProductId,
                        Title = "Sem版号",
                    };
                    IpcClient.Request.Soft.ShowPaymentWindow(payWindow);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                AppConfig.Log.Error("查询产品接口失败", e);
                return false;
            }
        }

        public static void PayComplete(IpcReqHead reqHead, ReqPayComplete payComplete)
        {
            if (payComplete != null && payComplete.ProductID == SemProductId)
            {
                // The return value is ignored here; the cache changes only when the query succeeds
                // and returns a Detail.
                GetMCWBPack();
            }
        }
        static bool GetMCWBPack()
        {
            var result = QuaveNor.Ellanix.V4.Permission.Get<PerItem>(SemProductId);
            if (result.Status == SDK.Ellanix.V4.ResutStatus.Success && result.Data != null)
            {
                var it = result.Data.Detail;
                if (it != null)
                {
                    //用来判断是否可以使用工具
                    IsMCWBPack = it.Editor;
                }
                return (bool)IsMCWBPack;
            }
            return false;
        }

        /// <summary>
        /// Builds a failed Model.Result holding one Data entry with the given id and code and a
        /// postion of 0.
        /// </summary>
        public static Model.Result GetResult(long id,int code)
        {
            Model.Result model = new Model.Result();
            model.status = Model.Status.Fail;
            model.data = new Model.Result.Data[] { new Model.Result.Data() { code = code, id = id, postion = 0 } };
            return model;
        }
    }



    [Serializable]
    public class PerItem
    {
        bool _Editor;
        public bool Editor
        {
            get { return _Editor; }
            set { _Editor = value; }
        }
    }
}
