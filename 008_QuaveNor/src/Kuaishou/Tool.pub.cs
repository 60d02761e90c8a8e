/*
 * Exposes the tool operations as static methods keyed by account id. Each one resolves a Kuaishou
 * Auth with QuaveNor.Auth.GetAuth for the account. It forwards that Auth and its remaining
 * arguments unchanged to the matching internal method on one shared Tool instance. That instance
 * also owns the single ToolService used for every request.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using static QuaveNor.DataManager;
using QuaveNor.Kuaishou.Model;






namespace QuaveNor.Kuaishou
{
    public partial class Tool : BasicApiKuaishou
    {
        /// <summary>
        /// Created once when the type is initialized; every static method here goes through this
        /// instance, so all callers share it and its toolService.
        /// </summary>
        static Tool instance = new Tool();
        /// <summary>
        /// The service client that every request lambda in the internal methods calls.
        /// </summary>
        QuaveNor.Kuaishou.API.ToolService toolService = new QuaveNor.Kuaishou.API.ToolService();
        
        /// <summary>
        /// 获取定向标签
        /// </summary>
        /// <param name="accountId">客户id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<TargetTagInfo> ListTargetingTags(long accountId, ETargetTagType ldata)
        {
            // Auth is looked up anew on every call, so each request uses whatever GetAuth returns
            // for the account at that moment.
            return instance.GetTargetingTags(QuaveNor.Auth.GetAuth(EPlatform.Kuaishou, accountId), ldata);
        }
        
        /// <summary>
        /// 获取创意词包
        /// </summary>
        /// <param name="accountId">客户id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<CreativeWordInfo> ListCreativeWord(long accountId)
        {
            return instance.GetCreativeWords(QuaveNor.Auth.GetAuth(EPlatform.Kuaishou, accountId));
        }
        
        /// <summary>
        /// 获取素材贴纸样式
        /// </summary>
        /// <param name="accountId">客户id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<CreativeWordStylesInfo> ListCreativeWordStyle(long accountId)
        {
            return instance.GetCreativeWordStyles(QuaveNor.Auth.GetAuth(EPlatform.Kuaishou, accountId));
        }
        
        /// <summary>
        /// 获取作品和视频的关键帧
        /// </summary>
        /// <param name="accountId">客户id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<KeyFrameInfo> ListKeyFrame(long accountId, string ldata)
        {
            return instance.GetKeyFrame(QuaveNor.Auth.GetAuth(EPlatform.Kuaishou, accountId), ldata);
        }
        
        /// <summary>
        /// 获取转化目标
        /// </summary>
        /// <param name="accountId">客户id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ConvInfo> ListConvInfo(long accountId, EConvTargetType ctType, int page = 1, int pageSize = 200)
        {
            // The page and pageSize defaults repeat the internal method's defaults, so callers get
            // page 1 with up to 200 conversion targets unless they ask otherwise.
            return instance.GetConvertList(QuaveNor.Auth.GetAuth(EPlatform.Kuaishou, accountId), ctType, page, pageSize);
        }
        
        /// <summary>
        /// 获取行为兴趣信息
        /// </summary>
        /// <param name="accountId">客户id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<BehaviorInterestInfo> ListBehaviorInterest(long accountId)
        {
            return instance.GetBehaviorInterest(QuaveNor.Auth.GetAuth(EPlatform.Kuaishou, accountId));
        }

        /// <summary>
        /// 搜索关键词
        /// </summary>
        /// <param name="accountId">客户id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<KeywordInfo> ListKeyword(long accountId, KeywordList ldata)
        {
            // ldata is passed through unchanged; its Ids, QueryStr and Type make up the keyword
            // request.
            return instance.QueryKeywords(QuaveNor.Auth.GetAuth(EPlatform.Kuaishou, accountId), ldata);
        }
        
        /// <summary>
        /// 获取应用列表
        /// </summary>
        /// <param name="accountId">客户id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AppInfo> ListApp(long accountId, string appName)
        {
            return instance.SearchApps(QuaveNor.Auth.GetAuth(EPlatform.Kuaishou, accountId), appName);
        }
    }
}
