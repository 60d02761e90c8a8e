/*
 * Wraps a remote keyword service for adding, updating, deleting and fetching keywords by id. Each
 * method converts the caller's models and calls the service through the inherited Results helper.
 * A callback passed to Results turns the service response into result items. Items that come back
 * are then mirrored into local storage through DataManager: Add and List use KeywordInfo_AddArray,
 * Edit uses KeywordInfo_UpdateArray, and Delete removes rows only when the overall status is
 * Success.
 */
using QuaveNor.Model;
using QuaveNor.QH360.Adapter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 推广关键词
    /// </summary>
    public class Keyword : BasicApiQH360, Interface.IKeyword
    {
        /// <summary>
        /// One service instance is shared by every call made on this object.
        /// </summary>
        private readonly Api.KeywordService m_service = new Api.KeywordService();

        /// <summary>
        /// 关键词添加
        /// </summary>
        /// <returns></returns>
        public ReturnArray<KeywordInfo> Add(Auth auth, KeywordEdit[] datas)
        {
            var keywordEdit = Adapter.AdapterKeyword.ToKeywordAddInfo(datas);


            var result = Results(auth, (head) => m_service.add(head, keywordEdit), data =>
            {
                //构建结果，这里是关键
                if (data == null || data.keywordIdList == null || data.keywordIdList.Count != datas.Length) return null;
                // Service ids are paired with the inputs by index, which is why a length mismatch
                // above yields null rather than a misaligned list.
                var list = new List<KeywordInfo>();
                for (int i = 0; i < datas.Length; i++)
                {
                    // A zero id leaves that input out; e.g. three inputs with ids [11, 0, 13] give
                    // two infos, with ids 11 and 13.
                    if (data.keywordIdList[i] != 0)
                    {
                        var keyword = datas[i].ToInfo();
                        keyword.KeywordId = data.keywordIdList[i];
                        list.Add(keyword);
                    }
                }
                return list.ToArray();
            });
            //存储一下
            if (result.Datas != null && result.Datas.Length > 0)
            {
                // Only keywords that received a nonzero id reach local storage.
                DataManager.Methods.KeywordInfo_AddArray(auth, result.Datas);
            }
            return result;
        }



        /// <summary>
        /// 关键词信息更新
        /// </summary>
        /// <returns></returns>
        public ReturnArray<KeywordInfo> Edit(Auth auth, KeywordEdit[] datas)
        {

            var m_auth = Convert(auth);

            var keywordEdit = Adapter.AdapterKeyword.ToKeywordUpdateInfo(datas);


            var result = Results(auth, (head) => m_service.update(m_auth, keywordEdit), data =>
              {
                  if (data == null)
                  {
                      return null;
                  }
                  var ss = new List<KeywordEdit>(datas);
                  // Keeps every input whose KeywordId is absent from failKeywordIdArr, or all
                  // inputs when that array is null; e.g. ids 5, 6 and 7 with fails [6] return 5
                  // and 7.
                  return ss.FindAll(data1 => data.failKeywordIdArr == null ? true : !Array.Exists(data.failKeywordIdArr, a => a == data1.KeywordId)).Select(call => call.ToInfo()).ToArray();


              });

            //索引修正
            if (result.Fails != null && result.Fails.Length > 0)
            {
                // Each fail with a positive Id gets Postion set to the index of the input with
                // that KeywordId, so fails point back into datas; fails whose id is not found keep
                // their existing Postion.
                foreach (var fail in result.Fails)
                {
                    if (fail.Id > 0)
                    {
                        var i = Array.FindIndex<KeywordEdit>(datas, a => a.KeywordId == fail.Id);
                        if (i >= 0) fail.Postion = i;
                    }
                }
            }

            if (result.Datas != null && result.Datas.Length > 0)
            {
                DataManager.Methods.KeywordInfo_UpdateArray(auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// 关键词删除
        /// </summary>
        /// <returns></returns>
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, KeywordDelete ddata)
        {
            var result = Results(auth, head => m_service.deleteByIdList(head, ddata.KeywordIds)
            , fails =>
            {
                var tfails = new List<Fail>(fails);
                // A keyword id is reported when it equals the id of some fail.
                return Array.FindAll(ddata.KeywordIds, _ => tfails.Exists(fail => _ == fail.Id))
                       .Select(_ => new DeleteReturnItem() { id = _ }).ToArray();
            });

            // Local rows for the whole KeywordIds request are removed only on overall Success.
            if (result.Status == EStatus.Success)
            {
                DataManager.Methods.KeywordInfo_Delete(auth, ddata);
            }
            return result;
        }

        /// <summary>
        /// 关键词获取列表
        /// </summary>
        /// <returns></returns>
        public ReturnArray<KeywordInfo> List(Auth auth, KeywordList kdata)
        {
            var result = Results(auth, head => m_service.getInfoByIdList(head, kdata.keywordIds), data =>
            {
                if (data == null || data.keywordList == null) return null;
                var list = new List<KeywordInfo>(data.keywordList.Count);
                foreach (var item in data.keywordList)
                {
                    list.Add(new AdapterKeyword(item).ToModel());
                }
                return list.ToArray();
            });
            if (result.Datas != null)
            {
                // The derived Status is set before storage, so the stored copy below carries it:
                // 402 when Pause is true, 401 otherwise.
                foreach (var item in result.Datas)
                {
                    if (item.Pause == true)
                    {
                        item.Status = 402;
                    }
                    else
                    {
                        item.Status = 401;

                    }
                }
            }
            if (result.Datas != null && result.Datas.Length > 0)
            {
                // Listed keywords are written with the same add method that Add uses.
                DataManager.Methods.KeywordInfo_AddArray(auth, result.Datas);
            }
            return result;
        }
    }
}
