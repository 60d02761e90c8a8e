/*
 * Routes keyword list, add, edit and delete calls to a per-platform implementation, picked by
 * using the platform's integer value as an index into KeywordApis. The single-account overloads
 * call the implementation directly, while the Box-array overloads hand their items to
 * OperManager.BatchOper with a lambda that dispatches each batch by its platform.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor {
    public class Keyword {

        /// <summary>
        /// Twelve slots indexed by platform value, of which only slots 0 to 3 hold implementations;
        /// the ?. in the direct overloads turns an empty slot into a null result.
        /// </summary>
        private static readonly Interface.IKeyword[] KeywordApis = new Interface.IKeyword[12] {
            new QuaveNor.Baidu.Keyword(),//百度
            new QuaveNor.QH360.Keyword(),
            new QuaveNor.Sogou.Keyword(),
            new QuaveNor.Velsalix.Keyword(),
            null, null, null, null, null, null, null, null,
        };

        public static ReturnArray<Model.KeywordInfo> List(Auth auth, Model.KeywordList data) {
            return KeywordApis[(int)auth.Plat]?.List(auth, data);
        }

        public static ReturnArray<Model.KeywordInfo> Add(Box<Model.KeywordEdit>[] datas) {
            return OperManager.BatchOper(datas, (t, edits) => {
                return (KeywordApis[(int)t.Plat].Add(t, edits));
            });
        }

        public static ReturnArray<Model.KeywordInfo> Add(Auth auth, Model.KeywordEdit[] datas) {
            return KeywordApis[(int)auth.Plat]?.Add(auth, datas);
        }

        public static ReturnArray<Model.KeywordInfo> Edit(Auth auth, Model.KeywordEdit[] datas) {
            return KeywordApis[(int)auth.Plat]?.Edit(auth, datas);
        }

        public static ReturnArray<Model.DeleteReturnItem> Delete(Auth auth, Model.KeywordDelete datas) {
            return KeywordApis[(int)auth.Plat]?.Delete(auth, datas);
        }

        public static ReturnArray<Model.KeywordInfo> Edit(Box<Model.KeywordEdit>[] datas) {
            return OperManager.BatchOper(datas, (t, edits) => {
                return (KeywordApis[(int)t.Plat].Edit(t, edits));
            });
        }

        public static ReturnArray<Model.DeleteReturnItem> Delete(Auth auth, Model.DeleteItem[] datas) {
            // The lambda ignores its first argument and uses the outer auth, sending only the ids
            // of each batch's items as KeywordIds.
            return OperManager.BatchOper(auth.Plat, auth.AccountId, datas, (t, edits) => {
                return KeywordApis[(int)auth.Plat].Delete(auth, new Model.KeywordDelete() { KeywordIds = edits.Select(a => a.id).ToArray() });
            }, EMaterialType.Keyword,  EOperationType.Delete);
        }

        public static ReturnArray<Model.DeleteReturnItem> Delete(Box<Model.DeleteItem>[] datas) {
            // A null array returns success with an empty result before BatchOper is reached.
            if (datas == null)
                return new ReturnArray<Model.DeleteReturnItem>() { Status = EStatus.Success, Datas = new Model.DeleteReturnItem[0] };
            return OperManager.BatchOper(datas, (auth, edits) => {
                return KeywordApis[(int)auth.Plat].Delete(auth, new Model.KeywordDelete() { KeywordIds = edits.Select(a => a.id).ToArray() });
            });
        }
    }
}
