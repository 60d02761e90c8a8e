/*
 * Turns feed model objects into column parameter sets and runs insert, update, delete and
 * insert-select commands on the connection that GetConnection returns for the given auth. The
 * three Get…Parameters creative builders each read IdeaContent JSON into a template type. Each
 * fills an out set with the shared IdeaList columns and returns a second, layout-specific set.
 * GetProceduralIdeaParameters sorts ComponentTypes by StyleType into title, picture, three-picture
 * and video lists, and both ListProcedualEvent and EditProcedualEvent use it. The delete and
 * insert-select methods treat an empty id array as no PlanId condition, and ListEvent writes
 * KeywordList rows before Keyword rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor;
using TDo = QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// 响应式图片-信息流-iOS-动态创意创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters GetSeniorIosDetailParameters(TDo.IdeaInfo ideaInfo, out ParameterArray dd)
        {
            ParameterArray ps = new ParameterArray();
            // A null result is replaced by an empty template, so the many d.field reads below
            // never dereference null; every template field then goes in with its default value.
            var d = Common.MyJson.Deserialize<TDo.Template_SeniorIosDetail>(ideaInfo.IdeaContent);
            if (d == null)
                d = new TDo.Template_SeniorIosDetail();

            // The out set holds the generic IdeaList row: plan, group and idea ids, the template
            // title, an always-empty description and the template id. The caller receives it
            // alongside the layout-specific set that is returned.
            dd = new ParameterArray();
            dd.Add(HuiChuan.IdeaList.PlanId, ideaInfo.PlanId);
            dd.Add(HuiChuan.IdeaList.GroupId, ideaInfo.GroupId);
            dd.Add(HuiChuan.IdeaList.IdeaId, ideaInfo.IdeaId);
            dd.Add(HuiChuan.IdeaList.Title, d.title);
            dd.Add(HuiChuan.IdeaList.Description, string.Empty);
            // Style is converted with ToInt using 0 as the fallback value.
            dd.Add(HuiChuan.IdeaList.TemplateId, Common.MyConvert.ToInt(ideaInfo.Style, 0));


            ps = new ParameterArray();
            ps.Add(HuiChuan.SEMSeniorIosDetail.IdeaId, ideaInfo.IdeaId);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Title, d.title);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Showurl, d.show_url);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Targeturl, d.target_url);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Pic1img, d.pic1_img);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Pic2img, d.pic2_img);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Pic3img, d.pic3_img);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Pic4img, d.pic4_img);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Pic5img, d.pic5_img);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Pic6img, d.pic6_img);
            // Appid comes from the first material library relation flagged IsShowTitle. A null
            // relation list or no match leaves libId null, which is handed to ToLong with fallback
            // 0.
            long? libId = ideaInfo.MaterialLibRelations?.Find(x => x.IsShowTitle)?.LibId;
            ps.Add(HuiChuan.SEMSeniorIosDetail.Appid, Common.MyConvert.ToLong(libId, 0));
            ps.Add(HuiChuan.SEMSeniorIosDetail.Apptag1, d.apptag1_h1);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Apptag2, d.apptag2_h1);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Appdesc, d.appdesc_text);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Applongdesc, d.desc_text);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Appdownloadurl, d.iosdownload_url);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Apppic, d.pic_img);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Appname, d.appname_h1);
            ps.Add(HuiChuan.SEMSeniorIosDetail.Pause, ideaInfo.Paused);
            // A null State is stored as the constant 4; otherwise the enum's integer value is
            // stored.
            ps.Add(HuiChuan.SEMSeniorIosDetail.State, ideaInfo.State == null ? 4 : (int)ideaInfo.State.Value);
            ps.Add(HuiChuan.SEMSeniorIosDetail.ShowMode, Common.MyConvert.ToInt(ideaInfo.ShowMode, 0));
            ps.Add(HuiChuan.SEMSeniorIosDetail.NegativeReason, ideaInfo.RefuseReason);
            // The whole relation list is stored as one JSON string, with "" passed as the
            // serializer's second argument.
            ps.Add(HuiChuan.SEMSeniorIosDetail.MaterialLibRelations, Common.MyJson.SerializeObject(ideaInfo.MaterialLibRelations, ""));

            return ps;
        }

        /// <summary>
        /// 原生-信息流-iOS-动态创意创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters GetSeniorIosAppParameters(TDo.IdeaInfo ideaInfo, out ParameterArray dd)
        {
            ParameterArray ps = new ParameterArray();
            // Same null-template rule as the detail variant. This layout reads fewer template
            // fields: no six picture slots, app tags or long description.
            var d = Common.MyJson.Deserialize<TDo.Template_SeniorIos>(ideaInfo.IdeaContent);
            if (d == null)
                d = new TDo.Template_SeniorIos();


            // The IdeaList set is built exactly as in GetSeniorIosDetailParameters, so both iOS
            // variants produce identical generic rows.
            dd = new ParameterArray();
            dd.Add(HuiChuan.IdeaList.PlanId, ideaInfo.PlanId);
            dd.Add(HuiChuan.IdeaList.GroupId, ideaInfo.GroupId);
            dd.Add(HuiChuan.IdeaList.IdeaId, ideaInfo.IdeaId);
            dd.Add(HuiChuan.IdeaList.Title, d.title);
            dd.Add(HuiChuan.IdeaList.Description, string.Empty);
            dd.Add(HuiChuan.IdeaList.TemplateId, Common.MyConvert.ToInt(ideaInfo.Style, 0));


            ps = new ParameterArray();
            ps.Add(HuiChuan.SEMSeniorIosApp.IdeaId, ideaInfo.IdeaId);
            ps.Add(HuiChuan.SEMSeniorIosApp.Title, d.title);
            ps.Add(HuiChuan.SEMSeniorIosApp.Showurl, d.show_url);
            ps.Add(HuiChuan.SEMSeniorIosApp.Targeturl, d.target_url);
            // Appid uses the same first-IsShowTitle relation lookup with fallback 0. Unlike the
            // Android builder, the raw LibId is stored here without going through GetLibId.
            long? libId = ideaInfo.MaterialLibRelations?.Find(x => x.IsShowTitle)?.LibId;
            ps.Add(HuiChuan.SEMSeniorIosApp.Appid, Common.MyConvert.ToLong(libId, 0));
            ps.Add(HuiChuan.SEMSeniorIosApp.Appdesc, d.appdesc_text);
            ps.Add(HuiChuan.SEMSeniorIosApp.Apppic, d.pic_img);
            ps.Add(HuiChuan.SEMSeniorIosApp.Appdownloadurl, d.iosdownload_url);
            ps.Add(HuiChuan.SEMSeniorIosApp.Appname, d.appname_h1);
            ps.Add(HuiChuan.SEMSeniorIosApp.Pause, ideaInfo.Paused);
            ps.Add(HuiChuan.SEMSeniorIosApp.State, ideaInfo.State == null ? 4 : (int)ideaInfo.State.Value);
            ps.Add(HuiChuan.SEMSeniorIosApp.ShowMode, Common.MyConvert.ToInt(ideaInfo.ShowMode, 0));
            ps.Add(HuiChuan.SEMSeniorIosApp.NegativeReason, ideaInfo.RefuseReason);
            ps.Add(HuiChuan.SEMSeniorIosApp.MaterialLibRelations, Common.MyJson.SerializeObject(ideaInfo.MaterialLibRelations, ""));


            return ps;
        }


        /// <summary>
        /// 原生-信息流-安卓-动态创意插入（初始化的时候使用）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters GetSeniorAndroidParameters(QuaveNor.Auth c, TDo.IdeaInfo o, out ParameterArray ps)
        {
            ParameterArray p = new ParameterArray();
            // The Auth argument is needed only for the GetLibId lookup further down; the
            // deserialize-or-empty rule matches the iOS builders.
            var d = Common.MyJson.Deserialize<TDo.Template_SeniorAndroid>(o.IdeaContent);
            if (d == null)
                d = new TDo.Template_SeniorAndroid();

            // Here the out parameter is named ps and the returned set p, which is the reverse of
            // the naming in the iOS builders.
            ps = new ParameterArray();
            ps.Add(HuiChuan.IdeaList.PlanId, o.PlanId);
            ps.Add(HuiChuan.IdeaList.GroupId, o.GroupId);
            ps.Add(HuiChuan.IdeaList.IdeaId, o.IdeaId);
            ps.Add(HuiChuan.IdeaList.Title, d.title);
            ps.Add(HuiChuan.IdeaList.Description, string.Empty);
            ps.Add(HuiChuan.IdeaList.TemplateId, Common.MyConvert.ToInt(o.Style, 0));


            p = new ParameterArray();
            p.Add(HuiChuan.SEMSeniorAndroid.IdeaId, o.IdeaId);
            p.Add(HuiChuan.SEMSeniorAndroid.Title, d.title);
            p.Add(HuiChuan.SEMSeniorAndroid.AppDesc, d.appdesc_text);
            p.Add(HuiChuan.SEMSeniorAndroid.Showurl, d.show_url);
            p.Add(HuiChuan.SEMSeniorAndroid.Targeturl, d.target_url);
            p.Add(HuiChuan.SEMSeniorAndroid.Appname, d.appname_h1);
            p.Add(HuiChuan.SEMSeniorAndroid.Apppic, d.pic_img);
            // The Android layout reads androiddownload_url and adds version, developer, privacy
            // and permission fields that the iOS templates do not supply.
            p.Add(HuiChuan.SEMSeniorAndroid.Appdownloadurl, d.androiddownload_url);
            p.Add(HuiChuan.SEMSeniorAndroid.Appversionname, d.package_version_h1);
            p.Add(HuiChuan.SEMSeniorAndroid.Appdeveloper, d.developer_h1);
            p.Add(HuiChuan.SEMSeniorAndroid.Appprivacy, d.privacy_policy_url);
            p.Add(HuiChuan.SEMSeniorAndroid.Apppermission, d.permission_url);
            p.Add(HuiChuan.SEMSeniorAndroid.Pause, o.Paused);
            p.Add(HuiChuan.SEMSeniorAndroid.State, o.State == null ? 4 : (int)o.State.Value);
            p.Add(HuiChuan.SEMSeniorAndroid.ShowMode, Common.MyConvert.ToInt(o.ShowMode, 0));
            p.Add(HuiChuan.SEMSeniorAndroid.NegativeReason, o.RefuseReason);
            // When a relation flagged IsShowTitle exists, its LibId goes into both AppLibRelations
            // and Channelid. Appid is resolved separately through GetLibId with the caller's auth.
            var app = o.MaterialLibRelations?.Find(x => x.IsShowTitle);
            if (app != null)
            {
                long libId = app.LibId;
                p.Add(HuiChuan.SEMSeniorAndroid.AppLibRelations, libId);
                long appId = GetLibId(c, libId);
                p.Add(HuiChuan.SEMSeniorAndroid.Appid, appId);
                p.Add(HuiChuan.SEMSeniorAndroid.Channelid, libId);
            }
            else
            {
                // With no flagged relation, all three app-link columns are set to 0 instead of
                // being left out.
                p.Add(HuiChuan.SEMSeniorAndroid.AppLibRelations, 0);
                p.Add(HuiChuan.SEMSeniorAndroid.Appid, 0);
                p.Add(HuiChuan.SEMSeniorAndroid.Channelid, 0);
            }
            // Unlike the iOS builders, the relation list object itself is added here rather than a
            // JSON string of it.
            p.Add(HuiChuan.SEMSeniorAndroid.MaterialLibRelations, o.MaterialLibRelations);

            return p;


        }

        /// <summary>
        /// 反查新建过程化创意过程对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListProcedualEvent(QuaveNor.Auth auth, params TDo.ProceduralIdeaInfo[] datas)
        {
            // One parameter set is built per item, all stamped with the caller's AccountId, and
            // they are sent as a single multi-row insert. The return value is the ExecuteNonQuery
            // result.
            var p = new List<Parameters>();
            foreach (var item in datas)
            {
                p.Add(GetProceduralIdeaParameters(item, auth.AccountId));
            }
            return HuiChuan.ProceduralIdea.Insert(p.ToArray()).ExecuteNonQuery(GetConnection(auth));
        }

        /// <summary>
        /// Builds one ProceduralIdea row. Only the five scalar columns are unconditional; every
        /// content and count column depends on ComponentTypes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters GetProceduralIdeaParameters(TDo.ProceduralIdeaInfo item, long accountId)
        {
            ParameterArray ps = new ParameterArray();
            ps.Add(HuiChuan.ProceduralIdea.PlanId, item.PlanId);
            ps.Add(HuiChuan.ProceduralIdea.ClickMonitorUrl, item.ClickMonitorUrl);
            ps.Add(HuiChuan.ProceduralIdea.Label, item.Label);
            ps.Add(HuiChuan.ProceduralIdea.Industry, item.Industry);
            ps.Add(HuiChuan.ProceduralIdea.LogoId, item.LogoId);
            // When ComponentTypes is null or empty, none of the content, count or CommonSource
            // columns are added, so the returned set carries only the scalar columns.
            if (item.ComponentTypes != null && item.ComponentTypes.Length > 0)
            {
                // Grouping by StyleType means each key reaches the switch once. Style types that
                // match no case fall through and are dropped from every list.
                var ComponentTypesGroup = item.ComponentTypes.GroupBy(x => x.StyleType);
                List<TDo.ComponentTypes> titles = new List<TDo.ComponentTypes>();
                List<TDo.ComponentTypes> pics = new List<TDo.ComponentTypes>();
                List<TDo.ComponentTypes> tpics = new List<TDo.ComponentTypes>();
                List<TDo.ComponentTypes> videos = new List<TDo.ComponentTypes>();

                string titlespcontent = null;
                int titlesCount = 0;
                string picsContent = null;
                string tpicsContent = null;
                string videosContent = null;
                string cmSource = null;
                foreach (var item1 in ComponentTypesGroup)
                {
                    switch (item1.Key)
                    {
                        // Title components are kept whole in titles, and their c_text values are
                        // collected separately. A component whose Content deserializes to null is
                        // skipped in the text list but still counted. Example: three title
                        // components with one null result give two strings in TitleContent and a
                        // TitlesCount of 3.
                        case 100080: titles.AddRange(item1.ToList());
                            List<string> titlist = new List<string>();
                            foreach (var item2 in item1.ToArray())
                            {
                                var v = Common.MyJson.Deserialize<TDo.ProceduralIdeaModel.Procedural_Titles>(item2.Content);
                                if (v != null)
                                    titlist.Add(v.c_text);
                            }
                            titlespcontent = Common.MyJson.SerializeObjectIgnoreNull(titlist);
                            titlesCount = item1.Count();
                            break;
                        // These three style keys are merged into one pictures list, so their
                        // separate StyleType values survive only inside the serialized raw
                        // components.
                        case 101080:
                        case 101081:
                        case 101082: pics.AddRange(item1.ToList()); break;
                        case 105080: tpics.AddRange(item1.ToList()); break;
                        // Both video keys share one list; each video's own StyleType is recorded
                        // later in VideoStyle.
                        case 105081:
                        case 105082: videos.AddRange(item1.ToList()); break;
                        // Only the first component with this style type is serialized into
                        // CommonSource; any further components with the same key are ignored.
                        case 105084:
                            cmSource = Common.MyJson.SerializeObjectIgnoreNull(item1?.First()); break;

                    };

                }


                // picsContent stays null when there are no picture components, and PicContent is
                // still added with that null value.
                if (pics.Count > 0)
                {
                    /// <summary>
                    /// 构建成为指定pics格式
                    /// </summary>
                    List<string> picsList = new List<string>();
                    foreach (var item1 in pics.ToArray())
                    {
                        var v = Common.MyJson.Deserialize<TDo.ProceduralIdeaModel.Procedural_Pics>(item1.Content);
                        if (v != null)
                            picsList.Add(v.c_image_url);
                    }
                    picsContent = Common.MyJson.SerializeObjectIgnoreNull(picsList);
                }
                if (tpics.Count > 0)
                {
                    /// <summary>
                    /// 构建成为指定tpics格式
                    /// </summary>
                    List<List<string>> picsList = new List<List<string>>();
                    // Each three-picture component becomes an inner list of exactly three URLs in
                    // picture 1, 2, 3 order. Example: two components give [[a,b,c],[d,e,f]].
                    foreach (var item1 in tpics.ToArray())
                    {
                        var v = Common.MyJson.Deserialize<TDo.ProceduralIdeaModel.Procedural_ThreePics>(item1.Content);
                        if (v != null)
                        {
                            List<string> u = new List<string>();
                            u.Add(v.c_image_url_picture_1);
                            u.Add(v.c_image_url_picture_2);
                            u.Add(v.c_image_url_picture_3);
                            picsList.Add(u);
                        }
                    }
                    tpicsContent = Common.MyJson.SerializeObjectIgnoreNull(picsList);
                }

                if (videos.Count > 0)
                {
                    /// <summary>
                    /// 构建成为指定videos格式
                    /// </summary>
                    List<TDo.ProceduralIdeaModel.Procedural_VideoEditor> videosList = new List<TDo.ProceduralIdeaModel.Procedural_VideoEditor>();
                    foreach (var item1 in videos.ToArray())
                    {
                        var v = Common.MyJson.Deserialize<TDo.ProceduralIdeaModel.Procedural_Videos>(item1.Content);
                        if (v != null)
                        {
                            // AccId is the accountId passed in, and both PicUrl and VideoPicUrl
                            // take c_image_url_video_1. VideoStyle keeps the component's own
                            // StyleType as text, so the two merged video keys stay apart.
                            videosList.Add(new TDo.ProceduralIdeaModel.Procedural_VideoEditor()
                            {
                                AccId = accountId,
                                VideoId = v.c_video_id_video_1,
                                PicUrl = v.c_image_url_video_1,
                                VideoPicUrl = v.c_image_url_video_1,
                                VideoUrl = v.c_video_video_1,
                                VideoStyle = item1.StyleType.ToString()
                            });
                        }
                    }
                    videosContent = Common.MyJson.SerializeObjectIgnoreNull(videosList);
                }


                // The raw component lists are stored whole, separately from the extracted content
                // columns built above.
                ps.Add(HuiChuan.ProceduralIdea.Titles, Common.MyJson.SerializeObjectIgnoreNull(titles));
                ps.Add(HuiChuan.ProceduralIdea.Pics, Common.MyJson.SerializeObjectIgnoreNull(pics));
                ps.Add(HuiChuan.ProceduralIdea.Videos, Common.MyJson.SerializeObjectIgnoreNull(videos));
                ps.Add(HuiChuan.ProceduralIdea.ThreePics, Common.MyJson.SerializeObjectIgnoreNull(tpics));

                ps.Add(HuiChuan.ProceduralIdea.TitleContent, titlespcontent);
                ps.Add(HuiChuan.ProceduralIdea.TitlesCount, titlesCount);
                ps.Add(HuiChuan.ProceduralIdea.PicContent, picsContent);
                // The count columns use list counts, which include components whose Content
                // deserialized to null. A count can therefore exceed the number of entries in the
                // matching content JSON.
                ps.Add(HuiChuan.ProceduralIdea.PicsCount, pics.Count);
                ps.Add(HuiChuan.ProceduralIdea.ThreePicContent, tpicsContent);
                ps.Add(HuiChuan.ProceduralIdea.ThreePicsCount, tpics.Count);
                ps.Add(HuiChuan.ProceduralIdea.VideoContent, videosContent);
                ps.Add(HuiChuan.ProceduralIdea.VideosCount, videos.Count);
                ps.Add(HuiChuan.ProceduralIdea.CommonSource, cmSource);
            }

            return ps;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditProcedualEvent(QuaveNor.Auth auth, params TDo.ProceduralIdeaInfo[] datas)
        {
            // One update command is built per item, matched on its PlanId and using the same
            // builder as the insert. All commands go to a single Operation.ExecuteNonQuery call,
            // whose result is returned.
            var p = new List<Command>();
            foreach (var item in datas)
            {
                p.Add(HuiChuan.ProceduralIdea.UpdateIgnoreNull(GetProceduralIdeaParameters(item, auth.AccountId),
                    HuiChuan.ProceduralIdea.PlanId == item.PlanId));
            }
            return Operation.ExecuteNonQuery(GetConnection(auth), p.ToArray());
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteProcedualEvent(QuaveNor.Auth auth, params long[] datas)
        {
            // An empty id array gives a null condition rather than a PlanId match against an empty
            // list. Otherwise each long is cast to Value and the array is compared with PlanId.
            return HuiChuan.ProceduralIdea.Delete(datas.Length == 0 ? null : HuiChuan.ProceduralIdea.PlanId == datas.Select(x => (Value)x).ToArray()).ExecuteNonQuery(GetConnection(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteProcedualEditEvent(QuaveNor.Auth auth, params long[] datas)
        {
            // This uses the same empty-array rule, but here the long array is compared with PlanId
            // directly, without casting to Value.
            WhereBuilder where = null;
            if (datas.Length > 0)
            {
                where = HuiChuan.ProceduralIdeaEditor.PlanId == datas;
            }

            return HuiChuan.ProceduralIdeaEditor.Delete(where).ExecuteNonQuery(GetConnection(auth));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectProcedualIdeaEditEvent(QuaveNor.Auth auth, params long[] datas)
        {
            // The selected columns are positional and must line up one-to-one with the target
            // columns listed in InsertSelect below. The trailing Column.ToValue(0) fills EditorTag
            // with the constant 0. A column added to one list must be added at the same position
            // in the other.
            var select = HuiChuan.ProceduralIdea.Select(
            HuiChuan.ProceduralIdea.PlanId, HuiChuan.ProceduralIdea.ClickMonitorUrl, HuiChuan.ProceduralIdea.ExposureMonitorUrl,
            HuiChuan.ProceduralIdea.Pics, HuiChuan.ProceduralIdea.PicsCount, HuiChuan.ProceduralIdea.ThreePics, HuiChuan.ProceduralIdea.ThreePicsCount,
            HuiChuan.ProceduralIdea.Videos, HuiChuan.ProceduralIdea.VideosCount, HuiChuan.ProceduralIdea.CommonSource,
            HuiChuan.ProceduralIdea.Titles, HuiChuan.ProceduralIdea.TitlesCount, HuiChuan.ProceduralIdea.Label, HuiChuan.ProceduralIdea.Industry,
            HuiChuan.ProceduralIdea.LogoId,
            HuiChuan.ProceduralIdea.Pause, HuiChuan.ProceduralIdea.TitleContent, HuiChuan.ProceduralIdea.PicContent, HuiChuan.ProceduralIdea.ThreePicContent,
            HuiChuan.ProceduralIdea.VideoContent, Column.ToValue(0)
            );
            // With no ids, the select runs without a PlanId condition.
            if (datas.Length > 0)
            {
                select.WhereBuilder = HuiChuan.ProceduralIdea.PlanId == datas.Select(x => (Value)x).ToArray();
            }


            return HuiChuan.ProceduralIdeaEditor.InsertSelect(new SqlColumn[] { HuiChuan.ProceduralIdeaEditor.PlanId, HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl,
              HuiChuan.ProceduralIdeaEditor.ExposureMonitorUrl, HuiChuan.ProceduralIdeaEditor.Pics, HuiChuan.ProceduralIdeaEditor.PicsCount,
              HuiChuan.ProceduralIdeaEditor.ThreePics, HuiChuan.ProceduralIdeaEditor.ThreePicsCount, HuiChuan.ProceduralIdeaEditor.Videos,
              HuiChuan.ProceduralIdeaEditor.VideosCount, HuiChuan.ProceduralIdeaEditor.CommonSource, HuiChuan.ProceduralIdeaEditor.Titles,
              HuiChuan.ProceduralIdeaEditor.TitlesCount, HuiChuan.ProceduralIdeaEditor.Label, HuiChuan.ProceduralIdeaEditor.Industry, HuiChuan.ProceduralIdeaEditor.LogoId,
              HuiChuan.ProceduralIdeaEditor.Pause, HuiChuan.ProceduralIdeaEditor.TitleContent, HuiChuan.ProceduralIdeaEditor.PicContent,
              HuiChuan.ProceduralIdeaEditor.ThreePicContent, HuiChuan.ProceduralIdeaEditor.VideoContent, HuiChuan.ProceduralIdeaEditor.EditorTag
            }, select).ExecuteNonQuery(GetConnection(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(QuaveNor.Auth auth, params TDo.KeywordInfo[] datas)
        {
            // KeywordInfoTo_Keyword returns the Keyword parameters and gives the KeywordList
            // parameters through its out argument. The two lists are filled in step, so entry i of
            // each comes from the same item.
            List<Parameters> p1s = new List<Parameters>();
            List<Parameters> p2s = new List<Parameters>();
            foreach (var item in datas)
            {
                p1s.Add(KeywordInfoTo_Keyword(item, out var ps));
                p2s.Add(ps);
            }
            // KeywordList rows are inserted first. Keyword rows are inserted only when that insert
            // reports a positive count; otherwise -1 is returned, which a caller can tell apart
            // from a zero result of the second insert.
            int count = HuiChuan.KeywordList.Insert(p2s.ToArray()).ExecuteNonQuery(GetConnection(auth));
            if (count > 0)
            {
                return HuiChuan.Keyword.Insert(p1s.ToArray()).ExecuteNonQuery(GetConnection(auth));
            }
            else return -1;
        }
    }
}
