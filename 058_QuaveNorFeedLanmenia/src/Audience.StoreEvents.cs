/*
 * Static event hooks let other code observe listed audience packages and deletions, and supply
 * targeting relations on request. Each wrapper method returns early on missing input; otherwise it
 * invokes the subscribed handlers and falls back to 0 or an empty dictionary when no handler is
 * attached.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ali.Feed.Audience;

namespace QuaveNor.Feed.Lanmenia
{
   public partial class Audience : BasicApi 
    {
        #region 事件情况
        public static event DataRoutedEventHandler<AudienceInfo> ListEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent; 
        public static event Func<Auth,long[],Dictionary<long,List<long>>> GetTargetingRelationEvent;
        #endregion

        #region 执行事件

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int List(Auth auth,params AudienceInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            // With several subscribers, the multicast invoke runs every handler but returns only
            // the last handler's int.
            return ListEvent?.Invoke(auth, datas)??0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(Auth auth, params long[] datas)
        {
            // Only null is rejected here, so an empty id array still reaches DeleteEvent handlers,
            // unlike List, which also stops on zero length.
            if (datas == null) return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<long,List<long>> GetTargetingRelation(Auth auth, params long[] datas)
        {
            if (datas == null) return new Dictionary<long, List<long>>();

            // A handler that returns null is also turned into an empty dictionary, so callers
            // never receive null from this method.
            return GetTargetingRelationEvent?.Invoke(auth, datas) ?? new Dictionary<long, List<long>>();
        }
        #endregion
    }
}
