/*
 * Wraps the Huichuan audience service for one advertiser account. Each static entry point resolves
 * an Auth for the account and forwards to an instance Run method on one shared instance. That
 * method calls the remote API, maps the response through AdapterAudience and keeps the local store
 * in step through DataManager. Add, update, delete and push go through OperManager.BatchOper,
 * which passes slices of the input to a lambda and gathers a ReturnArray. The Create methods wrap
 * the same work in Progress tasks that report a running count, log failures and leave the final
 * result in task.Tag.
 */
namespace QuaveNor.Lanmenia
{
    using System.Linq;
    using QuaveNor;
    using QuaveNor.Model;
    using Prilarix.Common;
    using PackageEdit = QuaveNor.Feed.Lanmenia.Model.PackageEdit;
    using UploadFile = QuaveNor.Feed.Lanmenia.Model.UploadFile;
    using AudienceInfo = QuaveNor.Feed.Lanmenia.Model.AudienceInfo;
    using ReturnStatus = QuaveNor.EStatus;

    /// <summary>
    /// 受众
    /// </summary>
    public class Audience : BasicApiHuichuan
    {
        /// <summary>
        /// Service client used by every Run method; the shared instance below makes one client
        /// serve every static call and progress task.
        /// </summary>
        private QuaveNor.Lanmenia.Api.AudienceService api = new QuaveNor.Lanmenia.Api.AudienceService();
        /// <summary>
        /// Single instance that every static API method and progress task forwards to, so all of
        /// them share the api client and the base class helpers.
        /// </summary>
        private static Audience instance = new Audience();

        #region API

        /// <summary>
        /// 获取投放方创建的受众账号包列表
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <param name="packgeIds">人群包Id集合</param>
        /// <returns>返回执行结果。写入最新的查询数据至本地。</returns>
        public static ReturnArray<AudienceInfo> ListAudience(long accountId, params long[] packgeIds)
        {
            // Looks up the Huichuan Auth for the account first; with no packgeIds the run method
            // fetches every package of the account, not none, and a non-empty result is also
            // written to the local store.
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            return instance.RunListAudience(auth, packgeIds);
        }

        /// <summary>
        /// 通过导入手机号或者设备号创建一个新的受众记录。目前支持单文件控制在500M内，若导入文件超出500M，上传失败。
        /// 文件格式纯文本，一行一个手机号或者设备号。只接受Android的IMEI和Iphone的IDFA，IOS的IDFA需全部大写。当导入文件为手机号时，选择对应的codeType=1
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <param name="codeType">设备码类型</param>
        /// <param name="filePath">指定要上传的文件</param>
        /// <returns>受众账号包信息</returns>
        public static Return<UploadFile> UploadNumberFile(long accountId, ECodeType codeType, string filePath)
        {
            // The returned Return carries Status, Code and Message as well as the UploadFile, so a
            // failed upload can be inspected by the caller instead of being thrown.
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            return instance.RunUploadNumberFile(auth, codeType, filePath);
        }

        /// <summary>
        /// 通过导入手机号或者设备号创建一个新的受众记录。目前支持单文件控制在500M内，若导入文件超出500M，上传失败。
        /// 文件格式纯文本，一行一个手机号或者设备号。只接受Android的IMEI和Iphone的IDFA，IOS的IDFA需全部大写。当导入文件为手机号时，选择对应的codeType=1
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <param name="filePath">指定要上传的文件</param>
        /// <returns>受众账号包信息</returns>
        public static Return<UploadFile> UploadKeywordsFile(long accountId, string filePath)
        {
            // Same flow as UploadNumberFile but without a code type, going through the keywords
            // upload call.
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            return instance.RunUploadKeywordsFile(auth, filePath);
        }

        /// <summary>
        /// 创建一个新的受众账号包。受众账号包中至少应包含1个受众创建方式有：地理定向、标签定向、实时兴趣定向（关键词定向）、行为定向、自定义人群、兴趣点定向、排除定向、Rtb DMP定向、广告组定向
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <param name="datas">受众账号包信息集合</param>
        /// <returns>总体返回。受众账号Id，</returns>
        public static ReturnArray<AudienceInfo> AddPackage(long accountId, PackageEdit[] datas)
        {
            // The lambda submits only edits[0] of each slice it receives and wraps the single
            // Return in a ReturnArray, so BatchOper can merge the results of all slices into one
            // array.
            return OperManager.BatchOper<PackageEdit, AudienceInfo>(
                QuaveNor.EPlatform.Huichuan,
                accountId,
                datas,
                (auth, edits) => new ReturnArray<AudienceInfo>(instance.RunAddPackage(auth, edits[0])),
                EMaterialType.AudiencePackage,
                EOperationType.Add);
        }

        /// <summary>
        /// 更新一个受众账号包。受众账号包中至少应包含1个受众创建方式有：地理定向、标签定向、实时兴趣定向（关键词定向）、行为定向、自定义人群、兴趣点定向、排除定向、Rtb DMP定向、广告组定向
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <param name="datas">受众账号包信息集合</param>
        /// <returns>受众账号包信息</returns>
        public static ReturnArray<AudienceInfo> UpdatePackage(long accountId, PackageEdit[] datas)
        {
            // Same shape as AddPackage; each edit must have PackageId set, because
            // RunUpdatePackage reads PackageId.Value to reload the package after the update.
            return OperManager.BatchOper<PackageEdit, AudienceInfo>(
                QuaveNor.EPlatform.Huichuan,
                accountId,
                datas,
                (auth, edits) => new ReturnArray<AudienceInfo>(instance.RunUpdatePackage(auth, edits[0])),
                EMaterialType.AudiencePackage,
                EOperationType.Update);
        }

        /// <summary>
        /// 删除受众账号包。可以同时删除多个。注意：删除受众账号包时，不会判断是否有广告引用了该受众账号包，删除前需确认。
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <param name="packageIds">受众账号ID集合</param>
        /// <returns>受众账号包信息</returns>
        public static ReturnArray<DeleteReturnItem> DeletePackage(
            long accountId,
            params long[] packageIds)
        {
            // Unlike add and update, every id in a slice goes into one AudienceDelete and one API
            // call, and local copies are removed only when that call reports Success.
            return OperManager.BatchOper<long, DeleteReturnItem>(
                QuaveNor.EPlatform.Huichuan,
                accountId,
                packageIds,
                (auth, edits) => instance.RunDeletePackage(auth, new AudienceDelete { audiencePackageIds = edits }),
                EMaterialType.AudiencePackage,
                EOperationType.Delete);
        }

        /// <summary>
        /// 推送受众账号包。
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <param name="packgeIds">受众账号Id集合</param>
        /// <returns>状态：0代表推送中，1推送成功，2推送失败</returns>
        public static ReturnArray<AudienceInfo> PushPackage(
            long accountId,
            params long[] packgeIds)
        {
            // Each slice of ids is pushed in one call; the returned items carry only Id and a
            // PushStatus derived from the call outcome, and they are written back to the local
            // store.
            return OperManager.BatchOper<long, AudienceInfo>(
                QuaveNor.EPlatform.Huichuan,
                accountId,
                packgeIds,
                (auth, edits) => instance.RunPushPackage(auth, edits),
                EMaterialType.AudiencePackage,
                EOperationType.Push);
        }

        /// <summary>
        /// 获取定向优选一级人群分类
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <returns>定向优选一级人群分类</returns>
        public static ReturnArray<RecommendedCrowdGroupLevel1VO> ListSelectionRecommendedCrowdGroup(long accountId)
        {
            // Takes no filter; the first-level groups come back for whatever the account's Auth
            // can see.
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            return instance.RunListSelectionRecommendedCrowdGroup(auth);
        }

        /// <summary>
        /// 获取定向优选一级人群分类列表下的数据
        /// 推荐人群类别id，注意：以 -1结尾的id值，表示查询的是对应优选一级分类的推荐人群，以 -2结尾的id值，表示查询的是对应优选一级分类的常用兴趣点
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <param name="groupId">推荐人群类别id列表，每行返回对象
        /// 推荐人群类别id，注意：以 -1结尾的id值，表示查询的是对应优选一级分类的推荐人群，以 -2结尾的id值，表示查询的是对应优选一级分类的常用兴趣点</param>
        /// <returns>推荐人群id</returns>
        public static ReturnArray<RecommendedCrowdVO> ListSelectionRecommendedCrowd(long accountId, long groupId)
        {
            // groupId is sent unchanged; its suffix, as described in the summary, decides whether
            // recommended crowds or common interest points come back.
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            return instance.RunListSelectionRecommendedCrowd(auth, groupId);
        }

        /// <summary>
        /// 获取专属人群一级人群分类
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <returns>定向优选一级人群分类</returns>
        public static ReturnArray<DedicatedRecommendedCrowdGroupVO> ListDedicatedRecommendedCrowdGroup(long accountId)
        {
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            return instance.RunListDedicatedRecommendedCrowdGroup(auth);
        }

        /// <summary>
        /// 获取专属人群分类下的数据
        /// 专属人群类别Id列表（多条专属人群类别Id用半角逗号拼接）
        /// </summary>
        /// <param name="accountId">方法请求账户</param>
        /// <param name="groupId">专属人群类别Id列表（多条专属人群类别Id用半角逗号拼接）</param>
        /// <returns>专属人群数据集合
        /// 专属人群Id</returns>
        public static ReturnArray<RecommendedCrowdVO> ListDedicatedRecommendedCrowd(long accountId, long groupId)
        {
            // groupId is forwarded unchanged to the dedicated crowd list request.
            var auth = Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId);

            return instance.RunListDedicatedRecommendedCrowd(auth, groupId);
        }

        #endregion

        #region Progress

        internal static IProgress CreateUploadFile(long accountId, ECodeType codeType, string filePath)
        {
            // The task name is formatted from the OperRunLogName resource with the platform
            // description, the account id and the crowd-file material description.
            var progress = new Progress(
                string.Format(
                    Properties.Resources.OperRunLogName,
                    QuaveNor.EPlatform.Huichuan.ToDesc(),
                    accountId,
                    EMaterialType.CrowdFile.ToDesc()),
                null)
            {
                // Runs the whole upload in one step with no intermediate SetValue calls; a
                // non-success result is logged with its code and message.
                StartRunFunction = (task, parent) =>
                {
                    var result = instance.RunUploadNumberFile(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), codeType, filePath);
                    if (result.Status != ReturnStatus.Success)
                    {
                        task.WriteLog(
                            QuaveNor.EPlatform.Huichuan.ToDesc(),
                            accountId.ToString(),
                            result.Code.ToString(),
                            result.Message);
                    }

                    // The result is stored whether it succeeded or not, so the caller reads the
                    // UploadFile or the error from Tag after the task ends.
                    task.Tag = result;

                    // Ended is returned for failures too; success must be judged from the Return
                    // kept in Tag, not from the state.
                    return ProgressState.Ended;
                }
            };

            return progress;
        }

        internal static IProgress CreateUploadFile(long accountId, string filePath)
        {
            var progress = new Progress(
                string.Format(
                    Properties.Resources.OperRunLogName,
                    QuaveNor.EPlatform.Huichuan.ToDesc(),
                    accountId,
                    EMaterialType.CrowdFile.ToDesc()),
                null)
            {
                // Same flow as the number-file task above, but the upload goes through
                // RunUploadKeywordsFile.
                StartRunFunction = (task, parent) =>
                {
                    var result = instance.RunUploadKeywordsFile(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), filePath);
                    if (result.Status != ReturnStatus.Success)
                    {
                        task.WriteLog(
                            QuaveNor.EPlatform.Huichuan.ToDesc(),
                            accountId.ToString(),
                            result.Code.ToString(),
                            result.Message);
                    }

                    task.Tag = result;

                    return ProgressState.Ended;
                }
            };

            return progress;
        }

        internal static IProgress CreateAddPackage(long accountId, PackageEdit[] datas)
        {
            var progress = new Progress(
                string.Format(
                    Properties.Resources.OperRunLogName,
                    QuaveNor.EPlatform.Huichuan.ToDesc(),
                    accountId,
                    EMaterialType.AudiencePackage.ToDesc()),
                null)
            {
                StartRunFunction = (task, parent) =>
                {
                    // count is captured by the batch lambda and keeps growing across slices, so
                    // SetValue reports a running total; slices of 1, 1 and 1 report 1, 2 and 3.
                    var count = 0;
                    // Tag receives the merged ReturnArray of every slice, including failed items,
                    // once BatchOper returns.
                    task.Tag = OperManager.BatchOper<PackageEdit, AudienceInfo>(
                        QuaveNor.EPlatform.Huichuan,
                        accountId,
                        datas,
                        (auth, edits) =>
                        {
                            var result = instance.RunAddPackage(auth, edits[0]);
                            // Advances by the length of the slice handed in, so the progress value
                            // follows the number of input items processed.
                            count += edits.Length;
                            task.SetValue(count);

                            return new ReturnArray<AudienceInfo>(result);
                        },
                        EMaterialType.AudiencePackage,
                        EOperationType.Add,
                        (auth, fail, edits) =>
                        {
                            // A package that failed to be added has no id yet, so the id column is
                            // left empty and the edit's Name identifies it in the log.
                            task.WriteLog(
                                auth.Plat.ToDesc(),
                                auth.AccountId.ToString(),
                                string.Empty,
                                edits[0].Name,
                                fail.Code.ToString(),
                                fail.Message);
                        });

                    return ProgressState.Ended;
                }
            };

            return progress;
        }

        internal static IProgress CreateUpdatePackage(long accountId, PackageEdit[] datas)
        {
            var progress = new Progress(
                string.Format(
                    Properties.Resources.OperRunLogName,
                    QuaveNor.EPlatform.Huichuan.ToDesc(),
                    accountId,
                    EMaterialType.AudiencePackage.ToDesc()),
                null)
            {
                StartRunFunction = (task, parent) =>
                {
                    var count = 0;
                    // Same counting and Tag handling as CreateAddPackage, with the update run
                    // method.
                    task.Tag = OperManager.BatchOper<PackageEdit, AudienceInfo>(
                        QuaveNor.EPlatform.Huichuan,
                        accountId,
                        datas,
                        (auth, edits) =>
                        {
                            var result = instance.RunUpdatePackage(auth, edits[0]);
                            count += edits.Length;
                            task.SetValue(count);

                            return new ReturnArray<AudienceInfo>(result);
                        },
                        EMaterialType.AudiencePackage,
                        EOperationType.Update,
                        (auth, fail, edits) =>
                        {
                            // The mirror of the add logging: an update failure is identified by
                            // its PackageId, and the name column is left empty.
                            task.WriteLog(
                                auth.Plat.ToDesc(),
                                auth.AccountId.ToString(),
                                edits[0].PackageId.ToString(),
                                string.Empty,
                                fail.Code.ToString(),
                                fail.Message);
                        });

                    return ProgressState.Ended;
                }
            };

            return progress;
        }

        internal static IProgress CreateDeletePackage(long accountId, params long[] packageIds)
        {
            var progress = new Progress(
                string.Format(
                    Properties.Resources.OperRunLogName,
                    QuaveNor.EPlatform.Huichuan.ToDesc(),
                    accountId,
                    EMaterialType.AudiencePackage.ToDesc()),
                null)
            {
                StartRunFunction = (task, parent) =>
                {
                    var count = 0;
                    // Tag ends up holding one merged array of DeleteReturnItem results across all
                    // slices.
                    task.Tag = OperManager.BatchOper<long, DeleteReturnItem>(
                        QuaveNor.EPlatform.Huichuan,
                        accountId,
                        packageIds,
                        (auth, edits) =>
                        {
                            // The whole slice is deleted in one request; a successful request also
                            // removes the packages from the local store inside RunDeletePackage.
                            var result = instance.RunDeletePackage(auth, new AudienceDelete { audiencePackageIds = edits });
                            count += edits.Length;
                            task.SetValue(count);

                            return result;
                        },
                        EMaterialType.AudiencePackage,
                        EOperationType.Delete,
                        (auth, fail, edits) =>
                        {
                            // fail.GetItem(edits) picks the id to log for this failure out of the
                            // slice that was sent.
                            task.WriteLog(
                                auth.Plat.ToDesc(),
                                auth.AccountId.ToString(),
                                fail.GetItem(edits).ToString(),
                                string.Empty,
                                fail.Code.ToString(),
                                fail.Message);
                        });

                    return ProgressState.Ended;
                }
            };

            return progress;
        }

        internal static IProgress CreatePushPackage(long accountId, params long[] packgeIds)
        {
            var progress = new Progress(
                string.Format(
                    Properties.Resources.OperRunLogName,
                    QuaveNor.EPlatform.Huichuan.ToDesc(),
                    accountId,
                    EMaterialType.AudiencePackage.ToDesc()),
                null)
            {
                StartRunFunction = (task, parent) =>
                {
                    var count = 0;
                    // Tag holds the merged push results; each item already carries the PushStatus
                    // chosen by RunPushPackage.
                    task.Tag = OperManager.BatchOper<long, AudienceInfo>(
                        QuaveNor.EPlatform.Huichuan,
                        accountId,
                        packgeIds,
                        (auth, edits) =>
                        {
                            // Pushes the whole slice in one call; the local store is updated
                            // inside RunPushPackage.
                            var result = instance.RunPushPackage(auth, edits);
                            count += edits.Length;
                            task.SetValue(count);

                            return result;
                        },
                        EMaterialType.AudiencePackage,
                        EOperationType.Push,
                        (auth, fail, edits) =>
                        {
                            // Logged the same way as deletes, with the failing id taken from the
                            // slice through fail.GetItem.
                            task.WriteLog(
                                auth.Plat.ToDesc(),
                                auth.AccountId.ToString(),
                                fail.GetItem(edits).ToString(),
                                string.Empty,
                                fail.Code.ToString(),
                                fail.Message);
                        });

                    return ProgressState.Ended;
                }
            };

            return progress;
        }

        #endregion

        #region Run

        internal ReturnArray<AudienceInfo> RunListAudience(Auth auth, params long[] packgeIds)
        {
            // A non-empty packgeIds selects getPackageByPackageId; ListAudience(account) with no
            // ids takes getAllPackage. A response without audienceVOList maps to null Datas.
            var result = Results<Api.AudienceService.GetPackageResponse, AudienceInfo>(
                auth,
                (head) => packgeIds.Length > 0 ? api.getPackageByPackageId(head, packgeIds) : api.getAllPackage(head),
                (data) => data?.audienceVOList != null ? AdapterAudience.ToAudience(data.audienceVOList) : null);

            //如果查询成功，则更新数据至本地
            if (result.Datas != null && result.Datas.Length > 0)
            {
                // Only a non-empty result is stored, so an empty or failed query leaves the local
                // packages untouched.
                DataManager.Methods.Audience_AddArray(auth, result.Datas);
            }

            return result;
        }

        internal Return<UploadFile> RunUploadNumberFile(Auth auth, ECodeType codeType, string filePath)
        {
            // The ECodeType value is cast to int and sent as the service's code type; the
            // response's uploadFile is mapped, or null when absent.
            return this.Result<Api.AudienceService.UploadFileResponse, UploadFile>(
                auth,
                (head) => api.uploadNumberFile(head, (int)codeType, filePath),
                (data) => data?.uploadFile != null ? AdapterAudience.ToUploadFile(data.uploadFile) : null);
        }

        /// <summary>
        /// Same mapping as the number upload; only the remote call differs.
        /// </summary>
        internal Return<UploadFile> RunUploadKeywordsFile(Auth auth, string filePath)
        {
            return this.Result<Api.AudienceService.UploadFileResponse, UploadFile>(
                auth,
                (head) => api.uploadKeywordsFile(head, filePath),
                (data) => data?.uploadFile != null ? AdapterAudience.ToUploadFile(data.uploadFile) : null);
        }

        internal Return<AudienceInfo> RunAddPackage(Auth auth, PackageEdit edit)
        {
            // The add call returns only the new package id, so the converter reloads the full
            // package by that id.
            return this.Result<Api.AudienceService.AddPackageRsponse, AudienceInfo>(
                auth,
                (head) => api.addPackage(head, AdapterAudience.GetAudienceEdit(edit)),
                (data) =>
                {
                    // A null response body gives null data in the Return, with no reload
                    // attempted.
                    if (data == null)
                    {
                        return null;
                    }

                    // An add response with id 123 leads to RunListAudience(auth, 123), which
                    // queries by id and also stores the package locally; the first returned item
                    // is used.
                    var result = RunListAudience(auth, data.audiencePackageId);
                    if (result.Datas != null && result.Datas.Length > 0)
                    {
                        return result.Datas[0];
                    }

                    // If the reload finds nothing, a minimal AudienceInfo with only Id set is
                    // returned, so the caller still learns the new id.
                    return new AudienceInfo { Id = data.audiencePackageId };
                });
        }

        internal Return<AudienceInfo> RunUpdatePackage(Auth auth, PackageEdit edit) 
        {
            return this.Result<Api.AudienceService.OperPackageResponse, AudienceInfo>(
                auth,
                (head) => api.updatePackage(head, AdapterAudience.GetAudienceEdit(edit)),
                (data) =>
                {
                    // A response whose status is false is treated as no data, the same as a null
                    // body.
                    if (data == null || data.status == false)
                    {
                        return null;
                    }

                    // Reloads by the id from the edit, not from the response; PackageId.Value
                    // throws InvalidOperationException when PackageId has no value.
                    var result = RunListAudience(auth, edit.PackageId.Value);
                    if (result.Datas != null && result.Datas.Length > 0)
                    {
                        return result.Datas[0];
                    }

                    // Fallback when the reload is empty: only the edit's PackageId is returned.
                    return new AudienceInfo { Id = edit.PackageId }; 
                });
        }

        internal ReturnArray<DeleteReturnItem> RunDeletePackage(Auth auth, AudienceDelete edit)
        {
            // When status is true, one DeleteReturnItem is built per requested id, in request
            // order; ids [4, 9] give items with id 4 and id 9.
            var result = Results<Api.AudienceService.OperPackageResponse, DeleteReturnItem>(
                auth,
                (head) => api.deletePackage(head, edit.audiencePackageIds),
                (data) => data != null && data.status ? edit.audiencePackageIds.Select((a) => new DeleteReturnItem { id = a }).ToArray() : null);
            // The local deletion depends on the overall Status, so a failed call keeps the stored
            // packages.
            if (result.Status == ReturnStatus.Success)
            {
                DataManager.Methods.Package_Delete(auth, edit);
            }

            return result;
        }

        internal ReturnArray<AudienceInfo> RunPushPackage(Auth auth, params long[] packgeIds)
        {
            // Status true marks every id with PushStatus 0 (pushing); otherwise every id gets
            // PushStatus 2 (failed). Ids [5, 7] with status false give two items, each with
            // PushStatus 2.
            var result = Results<Api.AudienceService.OperPackageResponse, AudienceInfo>(
                auth,
                (head) => api.pushPackage(head, packgeIds),
                (data) => data != null && data.status ? packgeIds.Select((a) => new AudienceInfo { Id = a, PushStatus = 0 }).ToArray() : packgeIds.Select((a) => new AudienceInfo { Id = a, PushStatus = 2 }).ToArray());

            // Whenever Datas is non-null, the PushStatus of the matching stored packages is
            // overwritten, including with the failed value.
            if (result.Datas != null)
            {
                //如果查询成功，则更新数据至本地
                DataManager.Methods.Audience_UpdateArray(auth, result.Datas);
            }

            return result;
        }

        internal ReturnArray<RecommendedCrowdGroupLevel1VO> RunListSelectionRecommendedCrowdGroup(Auth auth) 
        {
            // The request needs only the head, so the service method is passed directly as the
            // call delegate.
            return Results<Api.AudienceService.GetSelectionRecommendedCrowdGroupListResponse, RecommendedCrowdGroupLevel1VO>(
                auth,
                api.getSelectionRecommendedCrowdGroupList,
                (data) => data?.selectionGroupList != null ? AdapterAudience.ToRecommendedCrowdGroupLevel1VO(data.selectionGroupList) : null);
        }

        internal ReturnArray<RecommendedCrowdVO> RunListSelectionRecommendedCrowd(Auth auth, long groupId) 
        {
            // A missing crowdList maps to null Datas rather than an empty array.
            return Results<Api.AudienceService.GetSelectionRecommendedCrowdListRsponse, RecommendedCrowdVO>(
                auth,
                (head) => api.getSelectionRecommendedCrowdList(head, groupId),
                (data) => data?.crowdList != null ? AdapterAudience.ToRecommendedCrowdVO(data.crowdList) : null);
        }

        internal ReturnArray<DedicatedRecommendedCrowdGroupVO> RunListDedicatedRecommendedCrowdGroup(Auth auth) 
        {
            // The service method is passed directly since it takes only the head; a missing
            // dedicatedGroupList maps to null Datas.
            return Results<Api.AudienceService.GetDedicatedRecommendedCrowdGroupListRsponse, DedicatedRecommendedCrowdGroupVO>(
                auth,
                api.getDedicatedRecommendedCrowdGroupList,
                (data) => data?.dedicatedGroupList != null ? AdapterAudience.ToDedicatedRecommendedCrowdGroupVO(data.dedicatedGroupList) : null);
        }

        internal ReturnArray<RecommendedCrowdVO> RunListDedicatedRecommendedCrowd(Auth auth, long groupId)
        {
            // Shares the RecommendedCrowdVO mapping with the selection crowd list; only the remote
            // call differs.
            return Results<Api.AudienceService.GetDedicatedRecommendedCrowdListRsponse, RecommendedCrowdVO>(
                auth,
                (head) => api.getDedicatedRecommendedCrowdList(head, groupId),
                (data) => data?.crowdList != null ? AdapterAudience.ToRecommendedCrowdVO(data.crowdList) : null);
        }

        #endregion
    }
}
