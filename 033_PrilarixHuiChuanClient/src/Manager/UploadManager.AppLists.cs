/*
 * Turns database rows for senior Android and senior iOS app ideas, structured-description
 * components and long-label components into edit models, each carrying its content as a
 * JSON-serialized template, and builds id-to-text lookups from tables. Each idea method joins its
 * editor table with IdeaList to get group and plan ids. When the tag is ETagType.Now, it also
 * reads the matching SEMSeniorAndroid or SEMSeniorIosApp row and copies a text field only when
 * BTag.CheckValue returns false for the pair. Rows whose plan id is in AUhQuCaQ6L or whose group
 * id is in RpEQU8lHmE go into the caller's ideaEditBds list when one is passed, and the rest are
 * returned. Every query runs through IlYQNUbRNj.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using QuaveNor;
using QuaveNor.Api;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        #region 创意列表转换文本

        /// <summary>
        /// Builds one IdeaEdit per senior Android editor row whose IdeaId is in ids. The result
        /// array keeps reader order and leaves out any rows diverted into ideaEditBds.
        /// </summary>
        private IdeaEdit[] GetIdeaSeniorAndroidList(List<long> ids, ETagType tag, List<IdeaEdit> ideaEditBds = null)
        {
            // The row reads below depend on the columns listed in aEF9ONqGmv together with the
            // IdeaList columns that the join brings in.
            var command = HuiChuan.SEMSeniorAndroidEditor.Select(aEF9ONqGmv);

            // Inner join, so an editor row without a matching IdeaList row produces no model at
            // all.
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorAndroidEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            command.WhereBuilder = HuiChuan.SEMSeniorAndroidEditor.IdeaId == ids.ToArray();

            var reader1 = command.ExecuteDataReader(IlYQNUbRNj);

            // Second query for the SEMSeniorAndroid rows of the same ids; its rows are only looked
            // at when tag is ETagType.Now.
            var androidComm = HuiChuan.SEMSeniorAndroid.Select(Kak9hfOxtM);
            androidComm.WhereBuilder = HuiChuan.SEMSeniorAndroid.IdeaId == ids.ToArray();
            var reader2 = androidComm.ExecuteDataReader(IlYQNUbRNj);

            var list = new List<IdeaEdit>();
            // Counts only models that land in the returned list. For rows A, B (diverted) and C, A
            // gets Index 0, B gets Index 1 but is not counted, and C also gets Index 1.
            int index = 0;
            foreach (var ds in reader1.Read())
            {
                var model = new IdeaEdit();
                model.GroupId = (long)ds[HuiChuan.IdeaList.GroupId];
                model.PlanId = (long)ds[HuiChuan.IdeaList.PlanId];
                model.IdeaId = (long?)ds[HuiChuan.SEMSeniorAndroidEditor.IdeaId];
                model.ShowMode = (int?)ds[HuiChuan.SEMSeniorAndroidEditor.ShowMode];
                // Only a Pause value of exactly 1 marks the idea paused; any other value gives
                // false.
                model.Paused = (int)ds[HuiChuan.SEMSeniorAndroidEditor.Pause] == 1;
                model.Index = index;
                // Fixed style value for this idea kind; the iOS method uses 10127 instead.
                model.Style = 10011;
                // Content stays null because the template is carried as JSON in IdeaContent.
                model.Content = null;

                var content = new Template_SeniorAndroid();
                // In Now mode each of title, description, show url and target url is copied only
                // when BTag.CheckValue returns false for the editor value against the
                // SEMSeniorAndroid value. Otherwise the field stays null and is dropped by
                // SerializeObjectIgnoreNull further down.
                if (tag == ETagType.Now)
                {
                    // Looks up the SEMSeniorAndroid row by matching IdeaId against the current
                    // editor row.
                    var dr = reader2.Read().Find(m => (long?)m[HuiChuan.SEMSeniorAndroid.IdeaId] == model.IdeaId);
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidEditor.Title, ds[HuiChuan.SEMSeniorAndroidEditor.Title], dr[HuiChuan.SEMSeniorAndroid.Title]))
                    {
                        content.title = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidEditor.AppDesc, ds[HuiChuan.SEMSeniorAndroidEditor.AppDesc], dr[HuiChuan.SEMSeniorAndroid.AppDesc]))
                    {
                        content.appdesc_text = (string)ds[HuiChuan.SEMSeniorAndroidEditor.AppDesc];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidEditor.Showurl, ds[HuiChuan.SEMSeniorAndroidEditor.Showurl], dr[HuiChuan.SEMSeniorAndroid.Showurl]))
                    {
                        content.show_url = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidEditor.Targeturl, ds[HuiChuan.SEMSeniorAndroidEditor.Targeturl], dr[HuiChuan.SEMSeniorAndroid.Targeturl]))
                    {
                        content.target_url = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Targeturl];
                    }
                }
                else
                {
                    // Any tag other than Now copies all four text fields unconditionally.
                    content.title = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Title];
                    content.appdesc_text = (string)ds[HuiChuan.SEMSeniorAndroidEditor.AppDesc];
                    content.target_url = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Targeturl];
                    content.show_url = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Showurl];
                }
                // App name, picture, download url, version, developer, privacy and permission
                // fields are copied whatever the tag.
                content.appname_h1 = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Appname];
                content.pic_img = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Apppic];
                content.androiddownload_url = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl];
                content.package_version_h1 = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Appversionname];
                content.developer_h1 = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Appdeveloper];
                content.privacy_policy_url = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Appprivacy];
                content.permission_url = (string)ds[HuiChuan.SEMSeniorAndroidEditor.Apppermission];

                // Of the stored material relations, only the entry keyed SENIOR_ANDROID_IMAGE with
                // a positive LibId is kept, as a one-element array.
                var mat = MyJson.Deserialize<MaterialLibRelationVo[]>((string)ds[HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations]);
                if (mat != null)
                {
                    var lib = mat.Find(m => m.Key == ImageKeyConst.SENIOR_ANDROID_IMAGE);
                    if (lib != null && lib.LibId > 0)
                    {
                        model.MaterialLibRelations = new MaterialLibRelationVo[] { lib };
                    }
                }
                // With no usable image relation, pic_img is replaced by ConvertApppic applied to
                // the Apppic value with IlYQNUbRNj.ID. When a relation was kept, the Apppic value
                // set above stays as it is.
                if (model.MaterialLibRelations == null)
                {
                    // 旧数据
                    content.pic_img = UploadTemplateManager.ConvertApppic((string)ds[HuiChuan.SEMSeniorAndroidEditor.Apppic], IlYQNUbRNj.ID);
                }

                // Ignoring nulls keeps fields skipped in Now mode out of the JSON entirely.
                model.IdeaContent = MyJson.SerializeObjectIgnoreNull(content);

                // Diversion applies only when the caller passes a list; with null every row goes
                // to the returned array.
                if (ideaEditBds != null)
                {
                    if (AUhQuCaQ6L.Contains((long)ds[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)ds[HuiChuan.IdeaList.GroupId]))
                    {
                        ideaEditBds.Add(model);
                        // Skips both list.Add and index++, so a diverted model never advances the
                        // index of the returned ones.
                        continue;
                    }
                }

                list.Add(model);
                index++;
            }
            return list.ToArray();
        }

        /// <summary>
        /// Same flow as the Android method, for senior iOS editor rows whose IdeaId is in ids. It
        /// differs in style value, in the text fields compared in Now mode, and in how the picture
        /// is resolved.
        /// </summary>
        private IdeaEdit[] GetIdeaSeniorIosAppList(List<long> ids, ETagType tag, List<IdeaEdit> ideaEditBds = null)
        {
            // Column reads below rely on egO9GK3mIF plus the IdeaList columns from the join.
            var command = HuiChuan.SEMSeniorIosAppEditor.Select(egO9GK3mIF);

            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorIosAppEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            command.WhereBuilder = HuiChuan.SEMSeniorIosAppEditor.IdeaId == ids.ToArray();
            var reader1 = command.ExecuteDataReader(IlYQNUbRNj);

            // The SEMSeniorIosApp rows for the same ids are only consulted when tag is
            // ETagType.Now.
            var comIosApp = HuiChuan.SEMSeniorIosApp.Select(EbG9EW55rC);
            comIosApp.WhereBuilder = HuiChuan.SEMSeniorIosApp.IdeaId == ids.ToArray();
            var reader2 = comIosApp.ExecuteDataReader(IlYQNUbRNj);

            var list = new List<IdeaEdit>();
            int index = 0;
            foreach (var ds in reader1.Read())
            {
                var model = new IdeaEdit();
                model.GroupId = (long)ds[HuiChuan.IdeaList.GroupId];
                model.PlanId = (long)ds[HuiChuan.IdeaList.PlanId];
                model.IdeaId = (long?)ds[HuiChuan.SEMSeniorIosAppEditor.IdeaId];
                model.ShowMode = (int?)ds[HuiChuan.SEMSeniorIosAppEditor.ShowMode];
                model.Paused = (int)ds[HuiChuan.SEMSeniorIosAppEditor.Pause] == 1;
                model.Index = index;
                model.Style = 10127;
                model.Content = null;
                var content = new Template_SeniorIos();
                // In Now mode, title, show url, target url and description each follow the same
                // CheckValue rule as in the Android method.
                if (tag == ETagType.Now)
                {
                    var dr = reader2.Read().Find(m => (long?)m[HuiChuan.SEMSeniorIosApp.IdeaId] == model.IdeaId);
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosAppEditor.Title, ds[HuiChuan.SEMSeniorIosAppEditor.Title], dr[HuiChuan.SEMSeniorIosApp.Title]))
                    {
                        content.title = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosAppEditor.Showurl, ds[HuiChuan.SEMSeniorIosAppEditor.Showurl], dr[HuiChuan.SEMSeniorIosApp.Showurl]))
                    {
                        content.show_url = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosAppEditor.Targeturl, ds[HuiChuan.SEMSeniorIosAppEditor.Targeturl], dr[HuiChuan.SEMSeniorIosApp.Targeturl]))
                    {
                        content.target_url = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Targeturl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosAppEditor.Appdesc, ds[HuiChuan.SEMSeniorIosAppEditor.Appdesc], dr[HuiChuan.SEMSeniorIosApp.Appdesc]))
                    {
                        content.appdesc_text = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Appdesc];
                    }
                    BTag.CheckValue(HuiChuan.SEMSeniorIosAppEditor.Appid, ds[HuiChuan.SEMSeniorIosAppEditor.Appid], dr[HuiChuan.SEMSeniorIosApp.Appid]);
                    BTag.CheckValue(HuiChuan.SEMSeniorIosAppEditor.Appname, ds[HuiChuan.SEMSeniorIosAppEditor.Appname], dr[HuiChuan.SEMSeniorIosApp.Appname]);
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl, ds[HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl], dr[HuiChuan.SEMSeniorIosApp.Appdownloadurl]))
                    {
                    }
                }
                else
                {
                    // Any other tag copies the four text fields without comparison.
                    content.title = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Title];
                    content.appdesc_text = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Appdesc];
                    content.target_url = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Targeturl];
                    content.show_url = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Showurl];
                }
                // App name and iOS download url are always copied.
                content.appname_h1 = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Appname];
                content.iosdownload_url = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl];

                // Unlike the Android path, the whole deserialized relation array is kept on the
                // model, not just the image entry.
                model.MaterialLibRelations = MyJson.Deserialize<MaterialLibRelationVo[]>((string)ds[HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations]);

                var lib = model.MaterialLibRelations.Find(m => m.Key == ImageKeyConst.SENIOR_IOS_IMAGE);
                // Without a SENIOR_IOS_IMAGE relation the picture comes from ConvertImages. If
                // that result does not contain EN.LazyUI, it is replaced by a thumbnail from
                // ImageFilterHelper.GetThumb.
                if (lib == null)
                {
                    // 旧数据
                    content.pic_img = UploadTemplateManager.ConvertImages((string)ds[HuiChuan.SEMSeniorIosAppEditor.Apppic], IlYQNUbRNj.ID);
                    if (!content.pic_img.Contains(EN.LazyUI))
                    {
                        content.pic_img = ImageFilterHelper.GetThumb(ds[HuiChuan.SEMSeniorIosAppEditor.Apppic].ToString(), IlYQNUbRNj);
                    }
                }
                else
                {
                    // With a relation, the raw Apppic value is the fallback, and a non-null URL
                    // from GetFilterImageURL for lib.LibId takes its place.
                    content.pic_img = (string)ds[HuiChuan.SEMSeniorIosAppEditor.Apppic];
                    string url = GetFilterImageURL(COnQgr0X2W, MyConvert.ToLong(lib.LibId));
                    if (url != null)
                    {
                        content.pic_img = url;
                    }
                }
                // This path serializes with SerializeObject, not SerializeObjectIgnoreNull as the
                // Android method does.
                model.IdeaContent = MyJson.SerializeObject(content);

                if (ideaEditBds != null)
                {
                    // Same diversion rule as the Android method: a plan id in AUhQuCaQ6L or a
                    // group id in RpEQU8lHmE sends the model to ideaEditBds.
                    if (AUhQuCaQ6L.Contains((long)ds[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)ds[HuiChuan.IdeaList.GroupId]))
                    {
                        ideaEditBds.Add(model);
                        continue;
                    }
                }

                list.Add(model);
                index++;
            }
            return list.ToArray();
        }
        #endregion 列表


        #region

        /// <summary>
        /// 获取推广设备组合类型名称
        /// </summary>
        /// <param name="item"></param>
        /// <param name="mTable"></param>
        /// <returns></returns>
        private Dictionary<long, string> GetName(List<long> item, Table mTable)
        {
            // Columns are looked up by the names Id and Name, so this works only for tables that
            // have both.
            var comm = mTable.Select(mTable["Id"],
                    mTable["Name"]);

            comm.WhereBuilder = mTable["Id"] == item.ToArray();
            var reader = comm.ExecuteDataReader(IlYQNUbRNj);
            Dictionary<long, string> dic = new Dictionary<long, string>();
            foreach (var ds in reader.Read())
            {
                // Indexer assignment, so a repeated Id keeps the last Name read instead of
                // throwing.
                dic[(long)ds["Id"]] = (string)ds["Name"];
            }
            return dic;
        }

        /// <summary>
        /// 结构化描述列表
        /// </summary>
        /// <param name="ids">componentid</param>
        /// <param name="tag">是否检测属性</param>
        /// <returns></returns>
        private ComponentEdit[] GetLibStructDescList(ETagType tag, List<long> ids)
        {
            // Any exception while querying or converting rows is logged and turns the whole result
            // into null, not a partial or empty array.
            try
            {
                // The columns read below must be among those listed in cna92fXqHf.
                var comm = HuiChuan.ComponentStructDescriptionEditor.Select(cna92fXqHf);
                comm.WhereBuilder = HuiChuan.ComponentStructDescriptionEditor.ComponentID == ids.ToArray();
                var reader = comm.ExecuteDataReader(IlYQNUbRNj);

                var list = new List<ComponentEdit>();
                foreach (var ds in reader.Read())
                {
                    var item = new ComponentEdit();
                    item.ComponentId = (long?)ds[HuiChuan.ComponentStructDescriptionEditor.ComponentID];

                    var content = new Component_StructuredDescription();
                    // The three description columns map in order onto c_text_text_1 to
                    // c_text_text_3.
                    content.c_text_text_1 = (string)ds[HuiChuan.ComponentStructDescriptionEditor.Description1];
                    content.c_text_text_2 = (string)ds[HuiChuan.ComponentStructDescriptionEditor.Description2];
                    content.c_text_text_3 = (string)ds[HuiChuan.ComponentStructDescriptionEditor.Description3];

                    item.ComponentContent = MyJson.SerializeObject(content);
                    item.ComponentLevel = (int)ds[HuiChuan.ComponentStructDescriptionEditor.ComponentLevel];

                    // ComponentLevel decides where the ComponentBindings JSON goes: level 2 fills
                    // the campaign scope and level 3 fills the adgroup type scope. Any other level
                    // leaves both unset, and the empty array is the fallback passed to
                    // Deserialize.
                    if (item.ComponentLevel == 2)
                    {
                        item.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)ds[HuiChuan.ComponentStructDescriptionEditor.ComponentBindings], new long[0]);
                    }
                    if (item.ComponentLevel == 3)
                    {
                        item.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)ds[HuiChuan.ComponentStructDescriptionEditor.ComponentBindings], new long[0]);
                    }
                    // Pause is kept as the raw integer here, while the idea methods turn it into a
                    // bool.
                    item.Pause = (int)ds[HuiChuan.ComponentStructDescriptionEditor.Pause];
                    list.Add(item);
                }
                return list.ToArray();
            }
            catch (Exception e)
            {
                LogManager.Instance().Error("结构化描述数据库时出错", e);
                return null;
            }
        }
        /// <summary>
        /// 获取程序化创意组件路径
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="mTable"></param>
        /// <returns></returns>
        private Dictionary<long, string> GetParentNames(List<long> ids, Table mTable)
        {
            try
            {
                // Reads ComponentStructDescriptionEditor directly and maps each component id to
                // its first description.
                var com = ((Table)HuiChuan.ComponentStructDescriptionEditor).Select(
                    HuiChuan.ComponentStructDescriptionEditor.ComponentID,
                     HuiChuan.ComponentStructDescriptionEditor.Description1);
                com.WhereBuilder = HuiChuan.ComponentStructDescriptionEditor.ComponentID == ids.ToArray();
                var reader = com.ExecuteDataReader(IlYQNUbRNj);
                Dictionary<long, string> dic = new Dictionary<long, string>();
                foreach (var ds in reader.Read())
                {
                    // A repeated component id keeps the last description read.
                    dic[(long)ds[HuiChuan.ComponentStructDescriptionEditor.ComponentID]] = (string)ds[HuiChuan.ComponentStructDescriptionEditor.Description1];
                }
                return dic;
            }
            catch (Exception e)
            {
                // On failure the caller gets an empty dictionary rather than null, so lookups on
                // it still work.
                LogManager.Instance().Error("结构化描述数据库时出错", e);
                return new Dictionary<long, string>();
            }
        }

        /// <summary>
        /// 获取Id列表对应的值
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="mTable"></param>
        /// <returns></returns>
        private Dictionary<long, string> GetIdNames(List<long> ids, Table mTable)
        {
            // Only the Id column is selected, so both key and value come from it.
            var com = mTable.Select(mTable["Id"]);
            com.WhereBuilder = mTable["Id"] == ids.ToArray();
            var reader = com.ExecuteDataReader(IlYQNUbRNj);
            Dictionary<long, string> dic = new Dictionary<long, string>();
            foreach (var ds in reader.Read())
            {
                dic[(long)ds["Id"]] = (string)ds["Id"];
            }
            return dic;
        }
        /// <summary>
        /// 获取长标签
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        private ComponentEdit[] GetLibLongLabelList(ETagType tag, List<long> ids)
        {
            // Same error handling as GetLibStructDescList: any exception is logged and null is
            // returned.
            try
            {
                // The columns read below must be among those listed in FNU9VRWoGB.
                var com = HuiChuan.ComponentLongLabelEditor.Select(FNU9VRWoGB);

                com.WhereBuilder = HuiChuan.ComponentLongLabelEditor.ComponentID == ids.ToArray();
                var reader = com.ExecuteDataReader(IlYQNUbRNj);
                var list = new List<ComponentEdit>();
                foreach (var ds in reader.Read())
                {
                    var item = new ComponentEdit();
                    item.ComponentId = (long?)ds[HuiChuan.ComponentList.ComponentId];
                    var content = new Component_LabelText();
                    // Label, text and target url map onto c_text_text_1, c_text_text_2 and
                    // c_click_url_link_1.
                    content.c_text_text_1 = (string)ds[HuiChuan.ComponentLongLabelEditor.Label1];
                    content.c_text_text_2 = (string)ds[HuiChuan.ComponentLongLabelEditor.Text1];
                    content.c_click_url_link_1 = (string)ds[HuiChuan.ComponentLongLabelEditor.TargetUrl1];

                    item.ComponentContent = MyJson.SerializeObject(content);
                    item.ComponentLevel = (int)ds[HuiChuan.ComponentLongLabelEditor.ComponentLevel];

                    // Same level rule as the structured description list: 2 fills the campaign
                    // scope, 3 fills the adgroup type scope, and other levels leave both empty.
                    if (item.ComponentLevel == 2)
                    {
                        item.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)ds[HuiChuan.ComponentLongLabelEditor.ComponentBindings], new long[0]);
                    }
                    if (item.ComponentLevel == 3)
                    {
                        item.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)ds[HuiChuan.ComponentLongLabelEditor.ComponentBindings], new long[0]);
                    }
                    // Pause is copied as the stored integer without conversion.
                    item.Pause = (int)ds[HuiChuan.ComponentLongLabelEditor.Pause];
                    list.Add(item);
                }
                return list.ToArray();
            }
            catch (Exception e)
            {
                LogManager.Instance().Error("结构化描述数据库时出错", e);
                return null;
            }
        }
        #endregion 组件
    }
}
