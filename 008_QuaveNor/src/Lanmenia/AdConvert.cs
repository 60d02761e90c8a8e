/*
 * Wraps the Huichuan conversion-tracking service so callers can list conversion types, add
 * conversions and add an SDK. Static entry points resolve account auth and delegate to one shared
 * instance. Its internal methods call the service client through the inherited Result/Results
 * helpers, then map each response onto info objects built from the caller's input. Listed types
 * are also stored through DataManager, and batch adds go through OperManager.BatchOper.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Model;
using Huichuan = QuaveNor.Lanmenia;

namespace QuaveNor.Lanmenia
{
    public class AdConvert : BasicApiHuichuan
    {
        /// <summary>
        /// Shared instance created at type load, so every static call reuses the same service
        /// client.
        /// </summary>
        static AdConvert _instance=new AdConvert();
        readonly Huichuan.Api.AdConvertService client;
        public AdConvert()
        {
            client = new Huichuan.Api.AdConvertService();
        }

        #region 对外
        /// <summary>
        /// 转化事件及明细
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AdConvertInfo> List(long accountId,ETrackMode trackMode)
        {
            return _instance.Do(SDK.Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId, 0), trackMode);
        }
        /// <summary>
        /// 转化事件及明细
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AdConvertInfo> Add(long accountId, AdConvertEdit[] datas)
        {
            // BatchOper receives the internal Do as its callback; the last lambda stores each
            // item's position in Index.
            return OperManager.BatchOper(QuaveNor.EPlatform.Huichuan, accountId, datas, (a, t) =>
            {
                return _instance.Do(a, t);
            }, EMaterialType.AdConvert, EOperationType.Add, (i, t) => { t.Index = i; });
        }
        /// <summary>
        /// 转化事件及明细
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<SdkInfo> AddSdk(long accountId, SdkEdit data)
        {
            return _instance.DoSdk(SDK.Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId, 0), data);
        }
        #endregion

        #region 内部
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AdConvertInfo> Do(SDK.Auth a, AdConvertEdit[] b)
        {
            return Results(a,
                head => client.addAdconvert(head, AdapterAdConvert.GetAdConvertType(b)),
                data =>
                {
                    // Pairs each returned id with an input edit, so each result keeps the caller's
                    // fields plus its new Id.
                    return OperManager.Select(data.adConvertIds, b, (ti1, ti2) => {
                        var o = ti2.ToInfo();
                        o.Id = ti1;
                        return o;
                    });
                });
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<SdkInfo> DoSdk(SDK.Auth a, SdkEdit b)
        {
            return Result(a,
                head => client.addSdk(head, AdapterAdConvert.GetSdkType(b)),
                data=> {
                    var o = b.ToInfo();
                    // Only the id comes from the response; all other fields come from the
                    // submitted SdkEdit.
                    o.Id = data.sdkId;
                    return o;
                });
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AdConvertInfo> Do(SDK.Auth a, ETrackMode b)
        {
            var tempResults = Results(a,
                 head => client.listAdconvert(head, (int)b),
                 data=> AdapterAdConvert.ToAdConvertType(data?.adConvertTypes));
            // Only a non-empty list is stored; the result is returned either way.
            if(tempResults.Datas!=null && tempResults.Datas.Length>0)
            {
                DataManager.Methods.AdConvertType_AddArray(a, tempResults.Datas);
            }
            return tempResults;
        }
        #endregion
    }
}
