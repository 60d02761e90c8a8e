/*
 * Turns ad group and ad (idea) models into column-value parameter sets and runs the matching
 * inserts, updates, deletes and insert-selects through the Sem table objects, always on the
 * database chosen by GetDbIndex(auth). Private builders feed the public event methods:
 * BuildGroupParameters for groups, BuildIdeaParameters for plain ads, and
 * BuildTemplateIdeaParameters for velsalix ads whose content is JSON selected by template id.
 * ListEvent gathers one list of parameter sets per table across the whole batch and inserts table
 * by table, IdeaList first and Idea last, stopping at the first insert that affects no rows.
 * EditEvent instead queues one update command per table per ad and sends them together in one
 * call. The delete methods pass a null condition when no ids are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        #region SemGroupEditor
        /// <summary>
        /// Builds the Group row for o and returns it, while Parameters_Group receives the GroupList
        /// row with plan id, group id and name. notreplacezero decides how empty values are
        /// written: true keeps a zero repeat tag and writes 0 for a missing word list, false writes
        /// null in both places, the same form EditEvent uses for ideas when it hands its sets to
        /// UpdateIgnoreNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildGroupParameters(QuaveNor.Model.GroupInfo o, out ParameterArray Parameters_Group,
            bool notreplacezero=true)
        {
            // Parameters_Group is created first, so the out parameter is assigned on every path;
            // it holds only the three GroupList columns.
            Parameters_Group = new ParameterArray();
            Parameters_Group.Add(Sem.GroupList.PlanId,o.PlanId);
            Parameters_Group.Add(Sem.GroupList.GroupId, o.GroupId);
            Parameters_Group.Add(Sem.GroupList.GroupName, o.GroupName);

            var parametersT = new ParameterArray();
            parametersT.Add(Sem.Group.GroupId, o.GroupId);

            // The repeat tag is derived from the group name alone, so two groups with the same
            // name get the same tag whatever their prices or word lists.
            var rep = MyMD5.GetRepeatTag(o.GroupName);

            // Parses as notreplacezero ? rep : (rep == 0 ? null : rep). For example, rep 0 with
            // notreplacezero false stores null, rep 0 with true stores 0, and a nonzero rep such
            // as 42 is stored as 42 in both modes.
            parametersT.Add(Sem.Group.Repeat, notreplacezero?rep:rep==0?null:(long?) rep);

            parametersT.Add(Sem.Group.MaxPrice, o.MaxPrice);
            parametersT.Add(Sem.Group.NegativeWords, o.NegativeWords);
            parametersT.Add(Sem.Group.ExactNegativeWords, o.ExactNegativeWords);
            parametersT.Add(Sem.Group.Pause, o.Pause);
            parametersT.Add(Sem.Group.Status, o.Status);
            parametersT.Add(Sem.Group.PriceRatio, o.PriceRatio);
            parametersT.Add(Sem.Group.PcPriceRatio, o.PcPriceRatio);
            parametersT.Add(Sem.Group.AccuPriceFactor, o.AccuPriceFactor);
            parametersT.Add(Sem.Group.WordPriceFactor, o.WordPriceFactor);
            parametersT.Add(Sem.Group.WidePriceFactor, o.WidePriceFactor);
            parametersT.Add(Sem.Group.MatchPriceStatus, o.MatchPriceStatus);
            parametersT.Add(Sem.Group.Opt, o.Opt);
            parametersT.Add(Sem.Group.AdPlatformOS, o.AdPlatformOS);
            parametersT.Add(Sem.Group.ExactRotio, o.ExactRotio);
            parametersT.Add(Sem.Group.PhraseRotio, o.PhraseRotio);
            parametersT.Add(Sem.Group.AbroadRotio, o.AbroadRotio);
            
            parametersT.Add(Sem.Group.AddTime, o.AddTime);
            // UpdateTime is always the local clock at build time, never a value from o, while
            // AddTime is copied from o unchanged.
            parametersT.Add(Sem.Group.UpdateTime, DateTime.Now);
            // A null NegativeWords gives 0 when notreplacezero is true and null when it is false;
            // otherwise the count is its Length. For example, a NegativeWords with Length 3 gives
            // 3 in both modes.
            var nwc = o.NegativeWords == null ? notreplacezero ? 0 : (int?) null : o.NegativeWords.Length;
            // Same rule for the exact negative words, counted independently of the plain ones.
            var enwc = o.ExactNegativeWords == null ? notreplacezero ? 0 : (int?)null :o.ExactNegativeWords.Length;

            parametersT.Add(Sem.Group.NegativeWordsCount, nwc);
            parametersT.Add(Sem.Group.ExactNegativeWordsCount, enwc);
            return parametersT;
        }

        /// <summary>
        /// Copies current group state into GroupEditor with one INSERT ... SELECT that joins
        /// GroupList to Group on GroupId, and returns the affected row count. With ids, only those
        /// groups are copied; with none, the select gets no WHERE condition and takes every joined
        /// row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectGroupEditEvent(Auth auth, params long[] datas)
        {
            // Select columns map to the GroupEditor insert list by position, 28 on each side, and
            // the constant Column.ToValue(0) in the last slot fills GroupEditor.Tag with 0 for
            // every copied row. Adding, removing or moving a column here needs the same change at
            // the same position in the insert list below, or values land in the wrong columns.
            var f0 = Sem.GroupList.Select(Sem.GroupList.GroupId, Sem.GroupList.GroupName, Sem.Group.Repeat,
                Sem.Group.Status, Sem.Group.Pause, Sem.Group.MaxPrice, Sem.Group.NegativeWords,
                Sem.Group.ExactNegativeWords,
                Sem.Group.NegativeWordsCount, Sem.Group.ExactNegativeWordsCount, Sem.Group.AccuPriceFactor,
                Sem.Group.WordPriceFactor,
                Sem.Group.WidePriceFactor, Sem.Group.MatchPriceStatus, Sem.Group.PriceRatio, Sem.Group.PcPriceRatio,
                Sem.Group.UpdateTime,
                Sem.Group.ImageIds, Sem.Group.ImageCount, Sem.Group.ImagePCCount, Sem.Group.ImageMobileCount,
                Sem.Group.AddTime,
                Sem.Group.Opt, Sem.Group.AdPlatformOS, Sem.Group.ExactRotio, Sem.Group.PhraseRotio, Sem.Group.AbroadRotio,
                Column.ToValue(0));

            // Inner join: a GroupList row with no matching Group row is not copied at all.
            f0.InnerJoin(Sem.GroupList, Sem.Group, new ColumnPair(Sem.GroupList.GroupId, Sem.Group.GroupId));

            // Each id is converted to Value so the == overload builds one condition over the whole
            // id set.
            if (datas.Length > 0)
                f0.WhereBuilder = Sem.Group.GroupId == datas.Select(v => (Value) v).ToArray();

            // Target columns listed in the same order as the select above; the result is the count
            // ExecuteNonQuery reports.
            return Sem.GroupEditor.InsertSelect(new SqlColumn[] { Sem.GroupEditor.GroupId, Sem.GroupEditor.GroupName, Sem.GroupEditor.Repeat,
                Sem.GroupEditor.Status, Sem.GroupEditor.Pause, Sem.GroupEditor.MaxPrice, Sem.GroupEditor.NegativeWords,
                Sem.GroupEditor.ExactNegativeWords, Sem.GroupEditor.NegativeWordsCount,
                Sem.GroupEditor.ExactNegativeWordsCount, Sem.GroupEditor.AccuPriceFactor, Sem.GroupEditor.WordPriceFactor,
                Sem.GroupEditor.WidePriceFactor, Sem.GroupEditor.MatchPriceStatus, Sem.GroupEditor.PriceRatio,
                Sem.GroupEditor.PcPriceRatio, Sem.GroupEditor.UpdateTime,
                Sem.GroupEditor.ImageIds, Sem.GroupEditor.ImageCount, Sem.GroupEditor.ImagePCCount, Sem.GroupEditor.ImageMobileCount,
                Sem.GroupEditor.AddTime, Sem.GroupEditor.Opt, Sem.GroupEditor.AdPlatformOS, Sem.GroupEditor.ExactRotio,
                Sem.GroupEditor.PhraseRotio, Sem.GroupEditor.AbroadRotio, Sem.GroupEditor.Tag }, f0).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Removes GroupEditor rows for the given group ids and returns the affected count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteGroupEditEvent(Auth auth, params long[] datas)
        {
            // w stays null when no ids are given, and Delete then receives a null condition
            // instead of an id filter.
            var w = (WhereBuilder) null;
            if (datas.Length > 0)
                w = Sem.GroupEditor.GroupId == datas;

            return Sem.GroupEditor.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
        }

        #endregion

        #region SemIdeaEditor
        /// <summary>
        /// Splits a velsalix ad into per-table parameter sets according to IdeaTemplateId.
        /// Parameters_IdeaList is always filled, at most one of the six template outputs is set,
        /// and the return value is a base Idea row only for template 0, otherwise null. For
        /// example, template 1005 yields an IdeaList set with null title plus an Ios set and
        /// returns null, so ListEvent adds no Idea row for that ad.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildTemplateIdeaParameters(QuaveNor.Model.IdeaInfo o, out ParameterArray Parameters_IdeaList,
            out ParameterArray Parameters_Android,
            out ParameterArray Parameters_Ios, out ParameterArray Parameters_Phone, out ParameterArray Parameters_Sublink,
            out ParameterArray Parameters_Highlight, out ParameterArray Parameters_SeniorCss)
        {
            Parameters_IdeaList = new ParameterArray();

            // Every template output starts as null because C# requires each out parameter to be
            // assigned, and ListEvent relies on null to skip tables an ad does not use.
            Parameters_Android = null;
            Parameters_Ios = null;
            Parameters_Phone = null;
            Parameters_Sublink = null;
            Parameters_Highlight = null;
            Parameters_SeniorCss = null;

            Parameters_IdeaList.Add(Sem.IdeaList.PlanId, o.PlanId);
            Parameters_IdeaList.Add(Sem.IdeaList.GroupId, o.GroupId);
            Parameters_IdeaList.Add(Sem.IdeaList.IdeaId, o.IdeaId);
            // TemplateId is written to IdeaList here but never by BuildIdeaParameters, so only
            // IdeaList rows built on this path carry it.
            Parameters_IdeaList.Add(Sem.IdeaList.TemplateId, o.IdeaTemplateId);
            switch (o.IdeaTemplateId)
            {
                    case 0:
                        // IdeaContent holds the template JSON; a null result is replaced by an
                        // empty object so the field reads below yield default values instead of
                        // failing on null.
                        var creative = MyJson.Deserialize<QuaveNor.Ali.SEM.TemplateCreative.DefaultCreative>(o.IdeaContent);
                        if (creative == null) creative = new QuaveNor.Ali.SEM.TemplateCreative.DefaultCreative();

                        Parameters_IdeaList.Add(Sem.IdeaList.Title, creative.title);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description1, creative.desc_text);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description2, creative.desc1_text);

                        // Template 0 is the one case that returns a base Idea row; unlike
                        // BuildIdeaParameters it adds no Repeat tag, UpdateTime or PC fields, and
                        // takes its mobile URLs from the JSON rather than from o.
                        var pl = new ParameterArray();
                        pl.Add(Sem.Idea.IdeaId, o.IdeaId);
                        pl.Add(Sem.Idea.MobileDestinationUrl, creative.target_url);
                        pl.Add(Sem.Idea.MobileDisplayUrl, creative.show_url);
                        pl.Add(Sem.Idea.Pause, o.Pause);
                        pl.Add(Sem.Idea.Status, o.Status);
                        pl.Add(Sem.Idea.IdeaTemplateId, o.IdeaTemplateId);
                        pl.Add(Sem.Idea.ImageLibRelations, o.ImageLibRelations);
                        pl.Add(Sem.Idea.AppLibRelations, o.AppLibRelations);
                        pl.Add(Sem.Idea.PhoneLibRelation, o.PhoneLibRelation);
                        pl.Add(Sem.Idea.NegativeReason, o.NegativeReason);

                        return pl;
                    case 1001:
                        // Android app template: IdeaList keeps null text and the app details go to
                        // Android, whose Id is the IdeaId.
                        var android = MyJson.Deserialize<QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorAndroid>(o.IdeaContent);
                        if (android == null) android = new QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorAndroid();

                        // Each branch other than 0 and 10 still adds Title, Description1 and
                        // Description2 as null, so every IdeaList set from this method has the
                        // same seven columns.
                        Parameters_IdeaList.Add(Sem.IdeaList.Title, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description1, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description2, (string)null);

                        Parameters_Android = new ParameterArray();
                        Parameters_Android.Add(Sem.Android.Id, o.IdeaId);
                        Parameters_Android.Add(Sem.Android.Appname, android.appname_h1);
                        Parameters_Android.Add(Sem.Android.PicImg, android.pic_img);
                        Parameters_Android.Add(Sem.Android.AndroiddownloadUrl, android.androiddownload_url);
                        Parameters_Android.Add(Sem.Android.AndroiddetailUrl, android.androiddetail_url);
                        Parameters_Android.Add(Sem.Android.PackageName, android.package_name_h1);
                        Parameters_Android.Add(Sem.Android.PackageVersion, android.package_version_h1);

                        Parameters_Android.Add(Sem.Android.Pause, o.Pause);
                        Parameters_Android.Add(Sem.Android.Status, o.Status);
                        Parameters_Android.Add(Sem.Android.ImageLibRelations, o.ImageLibRelations);
                        Parameters_Android.Add(Sem.Android.AppLibRelations, o.AppLibRelations);
                        Parameters_Android.Add(Sem.Android.PhoneLibRelation, o.PhoneLibRelation);
                        Parameters_Android.Add(Sem.Android.NegativeReason, o.NegativeReason);

                         // Returning null tells ListEvent not to add an Idea row for this ad.
                         return null;
                        case 1005:
                        // iOS app template, laid out like the Android case but with only a
                        // download URL instead of detail URL, package name and version.
                        var ios = MyJson.Deserialize<QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorIos>(o.IdeaContent);
                        if (ios == null) ios = new QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorIos();

                        Parameters_IdeaList.Add(Sem.IdeaList.Title, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description1, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description2, (string)null);

                        Parameters_Ios = new ParameterArray();
                        Parameters_Ios.Add(Sem.Ios.Id, o.IdeaId);
                        Parameters_Ios.Add(Sem.Ios.Appname, ios.appname_h1);
                        Parameters_Ios.Add(Sem.Ios.PicImg, ios.pic_img);
                        Parameters_Ios.Add(Sem.Ios.IosdownloadUrl, ios.iosdownload_url);

                        Parameters_Ios.Add(Sem.Ios.Pause, o.Pause);
                        Parameters_Ios.Add(Sem.Ios.Status, o.Status);
                        Parameters_Ios.Add(Sem.Ios.ImageLibRelations, o.ImageLibRelations);
                        Parameters_Ios.Add(Sem.Ios.AppLibRelations, o.AppLibRelations);
                        Parameters_Ios.Add(Sem.Ios.PhoneLibRelation, o.PhoneLibRelation);
                        Parameters_Ios.Add(Sem.Ios.NegativeReason, o.NegativeReason);

                         return null;
                        case 1002:
                        // Template 1002 fills Phone with the number from tel_phone plus the shared
                        // status and relation columns.
                        var phone = MyJson.Deserialize<QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorIndustryCss>(o.IdeaContent);
                        if (phone == null) phone = new QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorIndustryCss();


                        Parameters_IdeaList.Add(Sem.IdeaList.Title, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description1, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description2, (string)null);

                        Parameters_Phone = new ParameterArray();
                        Parameters_Phone.Add(Sem.Phone.Id, o.IdeaId);
                        Parameters_Phone.Add(Sem.Phone.TelPhone, phone.tel_phone);
                        
                        Parameters_Phone.Add(Sem.Phone.Pause, o.Pause);
                        Parameters_Phone.Add(Sem.Phone.Status, o.Status);
                        Parameters_Phone.Add(Sem.Phone.ImageLibRelations, o.ImageLibRelations);
                        Parameters_Phone.Add(Sem.Phone.AppLibRelations, o.AppLibRelations);
                        Parameters_Phone.Add(Sem.Phone.PhoneLibRelation, o.PhoneLibRelation);
                       
                        Parameters_Phone.Add(Sem.Phone.NegativeReason, o.NegativeReason);

                         return null;
                        case 1003:
                        // Sublink template: text1 to text4 go to SubpathText1 to SubpathText4 and
                        // target1 to target4 to SubpathUrl1 to SubpathUrl4, pairing each text with
                        // its link by index.
                        var sublink = MyJson.Deserialize<QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorSubChain>(o.IdeaContent);
                        if (sublink == null) sublink = new QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorSubChain();


                        Parameters_IdeaList.Add(Sem.IdeaList.Title, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description1, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description2, (string)null);

                        Parameters_Sublink = new ParameterArray();
                        Parameters_Sublink.Add(Sem.Sublink.Id, o.IdeaId);
                        Parameters_Sublink.Add(Sem.Sublink.SubpathText1, sublink.text1);
                        Parameters_Sublink.Add(Sem.Sublink.SubpathText2, sublink.text2);
                        Parameters_Sublink.Add(Sem.Sublink.SubpathText3, sublink.text3);
                        Parameters_Sublink.Add(Sem.Sublink.SubpathText4, sublink.text4);
                        Parameters_Sublink.Add(Sem.Sublink.SubpathUrl1, sublink.target1);
                        Parameters_Sublink.Add(Sem.Sublink.SubpathUrl2, sublink.target2);
                        Parameters_Sublink.Add(Sem.Sublink.SubpathUrl3, sublink.target3);
                        Parameters_Sublink.Add(Sem.Sublink.SubpathUrl4, sublink.target4);
                        Parameters_Sublink.Add(Sem.Sublink.Pause, o.Pause);
                        Parameters_Sublink.Add(Sem.Sublink.Status, o.Status);
                        Parameters_Sublink.Add(Sem.Sublink.ImageLibRelations, o.ImageLibRelations);
                        Parameters_Sublink.Add(Sem.Sublink.AppLibRelations, o.AppLibRelations);
                        Parameters_Sublink.Add(Sem.Sublink.PhoneLibRelation, o.PhoneLibRelation);
                        Parameters_Sublink.Add(Sem.Sublink.NegativeReason, o.NegativeReason);

                         return null;
                        case 1000:
                        // Highlight template stores only the logo image besides the shared status
                        // and relation columns.
                        var highlight = MyJson.Deserialize<QuaveNor.Ali.SEM.TemplateCreative.Template_Highlight>(o.IdeaContent);
                        if (highlight == null) highlight = new QuaveNor.Ali.SEM.TemplateCreative.Template_Highlight();


                        Parameters_IdeaList.Add(Sem.IdeaList.Title, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description1, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description2, (string)null);

                        Parameters_Highlight = new ParameterArray();
                        Parameters_Highlight.Add(Sem.Highlight.Id, o.IdeaId);
                        Parameters_Highlight.Add(Sem.Highlight.LogoImg, highlight.logo_img);
                       
                        Parameters_Highlight.Add(Sem.Highlight.Pause, o.Pause);
                        Parameters_Highlight.Add(Sem.Highlight.Status, o.Status);
                        Parameters_Highlight.Add(Sem.Highlight.ImageLibRelations, o.ImageLibRelations);
                        Parameters_Highlight.Add(Sem.Highlight.AppLibRelations, o.AppLibRelations);
                        Parameters_Highlight.Add(Sem.Highlight.PhoneLibRelation, o.PhoneLibRelation);
                        Parameters_Highlight.Add(Sem.Highlight.NegativeReason, o.NegativeReason);

                        return null;
                    case 10:
                        // Template 10 is the only template besides 0 whose title and two
                        // descriptions also go into IdeaList; SeniorCss keeps its own copy of them
                        // plus the picture, a third description and both URLs.
                        var seniorcss = MyJson.Deserialize<QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorCss>(o.IdeaContent);
                        if (seniorcss == null) seniorcss = new QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorCss();

                        Parameters_IdeaList.Add(Sem.IdeaList.Title, seniorcss.title);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description1, seniorcss.desc1_text);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description2, seniorcss.desc2_text);

                        Parameters_SeniorCss = new ParameterArray();
                        Parameters_SeniorCss.Add(Sem.SeniorCss.Id, o.IdeaId);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.Title, seniorcss.title);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.PicImg, seniorcss.pic_img);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.Desc1Text, seniorcss.desc1_text);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.Desc2Text, seniorcss.desc2_text);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.Desc3Text, seniorcss.desc3_text);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.ShowUrl, seniorcss.show_url);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.TargetUrl, seniorcss.target_url);

                        Parameters_SeniorCss.Add(Sem.SeniorCss.Pause, o.Pause);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.Status, o.Status);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.ImageLibRelations, o.ImageLibRelations);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.AppLibRelations, o.AppLibRelations);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.PhoneLibRelation, o.PhoneLibRelation);
                        Parameters_SeniorCss.Add(Sem.SeniorCss.NegativeReason, o.NegativeReason);

                        return null;
                    default:
                        // Unknown template ids still produce an IdeaList set with null text but no
                        // set for any other table, and no Idea row.
                        Parameters_IdeaList.Add(Sem.IdeaList.Title, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description1, (string)null);
                        Parameters_IdeaList.Add(Sem.IdeaList.Description2, (string)null);

                        return null;
            }
        }

        /// <summary>
        /// Builds the base Idea row for a plain ad and returns it, with the six IdeaList columns
        /// through Parameters_IdeaList. notreplacezero works as in BuildGroupParameters: false
        /// turns a zero repeat tag into null, which is how EditEvent calls it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildIdeaParameters(QuaveNor.Model.IdeaInfo o, out ParameterArray Parameters_IdeaList,
            bool notreplacezero=true)
        {
            Parameters_IdeaList = new ParameterArray();

            Parameters_IdeaList.Add(Sem.IdeaList.PlanId, o.PlanId);
            Parameters_IdeaList.Add(Sem.IdeaList.GroupId, o.GroupId);
            Parameters_IdeaList.Add(Sem.IdeaList.IdeaId, o.IdeaId);
            Parameters_IdeaList.Add(Sem.IdeaList.Title, o.Title);
            Parameters_IdeaList.Add(Sem.IdeaList.Description1, o.Description1);
            Parameters_IdeaList.Add(Sem.IdeaList.Description2, o.Description2);
            
            // pl here is the Idea row; the IdeaList set goes out through Parameters_IdeaList.
            var pl = new ParameterArray();
            pl.Add(Sem.Idea.IdeaId, o.IdeaId);

            // Title and both descriptions are joined with no separator before hashing, and a null
            // part adds nothing, so the tag depends only on the combined text: Title "ab" with
            // Description1 "c" hashes the same string as Title "a" with Description1 "bc".
            var rep = MyMD5.GetRepeatTag(o.Title + o.Description1 + o.Description2);
            pl.Add(Sem.Idea.Repeat, notreplacezero?rep:rep==0?null:(long?) rep);

            pl.Add(Sem.Idea.MobileDestinationUrl, o.MobileDestinationUrl);
            pl.Add(Sem.Idea.MobileDisplayUrl, o.MobileDisplayUrl);
            pl.Add(Sem.Idea.Pause, o.Pause);
            pl.Add(Sem.Idea.Status, o.Status);
            // PC URLs, Description1Cut, DevicePreference, Tabs, DeeplinkUrl, MobileStatus,
            // MiniProgramUrl and Opt are written only by this builder, never by the template path.
            pl.Add(Sem.Idea.PcDestinationUrl, o.PcDestinationUrl);
            pl.Add(Sem.Idea.PcDisplayUrl, o.PcDisplayUrl);
            pl.Add(Sem.Idea.Description1Cut, o.Description1Cut);
            pl.Add(Sem.Idea.DevicePreference, o.DevicePreference);
            pl.Add(Sem.Idea.Tabs, o.Tabs);
            pl.Add(Sem.Idea.IdeaTemplateId, o.IdeaTemplateId);
            pl.Add(Sem.Idea.ImageLibRelations, o.ImageLibRelations);
            pl.Add(Sem.Idea.AppLibRelations, o.AppLibRelations);
            pl.Add(Sem.Idea.PhoneLibRelation, o.PhoneLibRelation);
            pl.Add(Sem.Idea.NegativeReason, o.NegativeReason);
            pl.Add(Sem.Idea.DeeplinkUrl, o.DeeplinkUrl);
            // UpdateTime is the local clock at build time, so an edit built here never sends it as
            // null.
            pl.Add(Sem.Idea.UpdateTime, DateTime.Now);
            pl.Add(Sem.Idea.MobileStatus, o.MobileStatus);
            pl.Add(Sem.Idea.MiniProgramUrl, o.MiniProgramUrl);
            pl.Add(Sem.Idea.Opt, o.Opt);
            return pl;
        }

        /// <summary>
        /// Inserts a batch of ads. On velsalix, the template mapping is used and base Idea rows come
        /// only from template 0. On other platforms, every ad gets a base Idea row. Returns the
        /// Idea insert count, 0 when there are no base Idea rows, or -1 when any earlier insert
        /// affected no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params QuaveNor.Model.IdeaInfo[] datas)
        {
            // One list per target table; each collects the parameter sets of the whole batch so
            // every table is written with a single Insert call.
            var Parameters_List = new List<Parameters>();
            var Parameters_IdeaList = new List<Parameters>();

            var Parameters_Android = new List<Parameters>();
            var Parameters_Ios = new List<Parameters>();
            var Parameters_Phone = new List<Parameters>();
            var Parameters_Sublink = new List<Parameters>();
            var Parameters_Highlight = new List<Parameters>();
            var Parameters_SeniorCss = new List<Parameters>();

            // IdeaDescList sets are gathered only when QuaveNor.Config.IsDeWeight is on, on both
            // platform paths.
            var Parameters_IdeaDescList = new List<Parameters>();

            // Only velsalix ads carry JSON templates, so only they go through
            // BuildTemplateIdeaParameters.
            if ((EPlatform)auth.Plat == EPlatform.velsalix)
            {
                // Every ad takes the template builder here, whatever its template id.
                foreach (var o in datas)
                {
                    ParameterArray Parameters_IdeaList_i, Parameters_Android_i, Parameters_Ios_i, Parameters_Phone_i,
                        Parameters_Sublink_i, Parameters_Highlight_i, Parameters_SeniorCss_i;

                    // The returned base Idea row is non-null only for template 0, so
                    // Parameters_List can end up shorter than datas, even empty.
                    var pl = BuildTemplateIdeaParameters(o, out Parameters_IdeaList_i, out Parameters_Android_i,
                        out Parameters_Ios_i, out Parameters_Phone_i, out Parameters_Sublink_i, out Parameters_Highlight_i,
                        out Parameters_SeniorCss_i);
                    if (pl != null)
                        Parameters_List.Add(pl);


                    // At most one of these is non-null per ad, so each ad lands in at most one
                    // template table.
                    if (Parameters_Android_i != null) Parameters_Android.Add(Parameters_Android_i);
                    if (Parameters_Ios_i != null) Parameters_Ios.Add(Parameters_Ios_i);
                    if (Parameters_Phone_i != null) Parameters_Phone.Add(Parameters_Phone_i);
                    if (Parameters_Sublink_i != null) Parameters_Sublink.Add(Parameters_Sublink_i);
                    if (Parameters_Highlight_i != null) Parameters_Highlight.Add(Parameters_Highlight_i);
                    if (Parameters_SeniorCss_i != null) Parameters_SeniorCss.Add(Parameters_SeniorCss_i);

                    // IdeaList gets a set for every ad, whatever its template.
                    Parameters_IdeaList.Add(Parameters_IdeaList_i);

                    if (QuaveNor.Config.IsDeWeight)
                    {
                        // The two-argument overload takes the platform and the ad; a null result
                        // means no IdeaDescList row for that ad.
                        var descP = BuildIdeaParameters((EPlatform)auth.Plat, o);
                        if (descP != null)
                            Parameters_IdeaDescList.Add(descP);
                    }
                }
            }
            else
            {

                foreach (var o in datas)
                {
                    ParameterArray Parameters_IdeaList_i;

                    // Default notreplacezero true: a zero repeat tag is stored as 0, and every ad
                    // gets an Idea row.
                    Parameters_List.Add(BuildIdeaParameters(o, out Parameters_IdeaList_i));
                    Parameters_IdeaList.Add(Parameters_IdeaList_i);

                    if (QuaveNor.Config.IsDeWeight)
                    {
                        var descP = BuildIdeaParameters((EPlatform)auth.Plat, o);
                        if (descP != null)
                            Parameters_IdeaDescList.Add(descP);
                    }
                }
            }

            // IdeaList is inserted first; only when it affects at least one row do the other
            // tables follow, in the fixed order IdeaDescList, Android, Ios, Phone, Sublink,
            // Highlight, SeniorCss, then Idea.
            var rt = Sem.IdeaList.Insert(Parameters_IdeaList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            if (rt > 0)
            {
                // Each step is skipped when its list is empty and must otherwise affect more than
                // zero rows; the short-circuit || keeps an empty list from reaching the database.
                // Inserts already executed are not undone here when a later one returns 0.
                if (Parameters_IdeaDescList.Count <= 0 || Sem.IdeaDescList.Insert(Parameters_IdeaDescList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                {
                    if (Parameters_Android.Count <= 0 || Sem.Android.Insert(Parameters_Android.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                    {
                        if (Parameters_Ios.Count <= 0 || Sem.Ios.Insert(Parameters_Ios.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                        {
                            if (Parameters_Phone.Count <= 0 || Sem.Phone.Insert(Parameters_Phone.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                            {
                                if (Parameters_Sublink.Count <= 0 || Sem.Sublink.Insert(Parameters_Sublink.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                                {
                                    if (Parameters_Highlight.Count <= 0 || Sem.Highlight.Insert(Parameters_Highlight.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                                    {
                                        if (Parameters_SeniorCss.Count <= 0 || Sem.SeniorCss.Insert(Parameters_SeniorCss.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                                        {
                                            // Only the Idea insert count is returned. A velsalix
                                            // batch with no template-0 ad returns 0 here even
                                            // though its IdeaList and template rows were inserted.
                                            if (Parameters_List.Count > 0)
                                                return Sem.Idea.Insert(Parameters_List.ToArray()).ExecuteNonQuery(GetDbIndex(auth));

                                            return 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Updates each ad in Idea, IdeaList and, with IsDeWeight, IdeaDescList, each matched by
        /// IdeaId, and sends the whole batch in one Operation.ExecuteNonQuery call. It always uses
        /// BuildIdeaParameters, whatever the platform, and passes false so a zero repeat tag goes
        /// to UpdateIgnoreNull as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params QuaveNor.Model.IdeaInfo[] datas)
        {
            // Collects three commands per ad, or two when IsDeWeight is off, in the order of
            // datas.
            var commands = new List<Command>();

            foreach (var o in datas)
            {
                ParameterArray pl;
                // BuildIdeaParameters runs inside this statement and assigns pl, so the IdeaList
                // update below must stay after it.
                commands.Add(Sem.Idea.UpdateIgnoreNull(
                    BuildIdeaParameters(o, out pl, false) 
                    ,Sem.Idea.IdeaId == o.IdeaId));

                // pl carries PlanId, GroupId, IdeaId, Title and both descriptions from o, not any
                // template data.
                commands.Add(Sem.IdeaList.UpdateIgnoreNull(
                    pl 
                    ,Sem.IdeaList.IdeaId == o.IdeaId));

                if (QuaveNor.Config.IsDeWeight)
                {
                    commands.Add(Sem.IdeaDescList.UpdateIgnoreNull(
                        BuildIdeaParameters((EPlatform)auth.Plat, o) 
                        ,Sem.IdeaDescList.IdeaId == o.IdeaId));
                }
            }

            // Returns whatever Operation.ExecuteNonQuery reports for the batch.
            return Operation.ExecuteNonQuery(GetDbIndex(auth), commands.ToArray());
        }

        /// <summary>
        /// Deletes ads by id. On velsalix, the same ids are also removed from Sublink, Highlight,
        /// SeniorCss, Android, Ios and Phone, keyed by their Id column, and the counts are summed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteIdeaEvent(Auth auth,params long[] datas)
        {
            // w starts null and, when ids are given, is rebuilt for each table below because each
            // table matches on its own id column.
            var w = (WhereBuilder)null;
            if ((EPlatform)auth.Plat == EPlatform.velsalix)
            {
                if (datas.Length > 0)
                {
                    var num = 0;
                    w = Sem.Idea.IdeaId == datas;
                    // Each delete runs as its own call and its count is added to num, so the
                    // result totals rows removed across all seven tables.
                    num+=Sem.Idea.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    w = Sem.Sublink.Id == datas;
                    num+=Sem.Sublink.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    w = Sem.Highlight.Id == datas;
                    num+=Sem.Highlight.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    w = Sem.SeniorCss.Id == datas;
                    num+=Sem.SeniorCss.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    w = Sem.Android.Id == datas;
                    num+=Sem.Android.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    w = Sem.Ios.Id == datas;
                    num+=Sem.Ios.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    w = Sem.Phone.Id == datas;
                    num+=Sem.Phone.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    return num;
                }
                else
                {
                    // With no ids, w is still null and each of the seven Delete calls receives
                    // that null condition.
                    var num = 0;
                    num+=Sem.Idea.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    num+=Sem.Sublink.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    num+=Sem.Highlight.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    num+=Sem.SeniorCss.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    num+=Sem.Android.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    num+=Sem.Ios.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
                    num+=Sem.Phone.Delete(w).ExecuteNonQuery(GetDbIndex(auth));

                    return num;
                }
            }
            else
            {
                // Other platforms touch only Idea; here too a null condition is passed when no ids
                // are given.
                if (datas.Length > 0)
                    w = Sem.Idea.IdeaId == datas;

                return Sem.Idea.Delete(w).ExecuteNonQuery(GetDbIndex(auth));
            }

        }

 #endregion

    }
}
