/*
 * Builds the parameter arrays that describe one creative ("idea") from an IdeaInfo, with one
 * builder per template style. The horizontal video editor builder copies IdeaInfo fields straight
 * into a single array. Each senior-style builder first deserializes info.IdeaContent as JSON into
 * that style's template class, using an empty template if that yields null. It then fills two
 * arrays: an out array holding the common list row (plan, group, idea id, title, description,
 * template id), and a returned array holding the style-specific fields followed by pause, state,
 * show mode and refusal reason. The Android detail builder also takes an Auth, used only to look
 * up an app value for a linked app material library.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using EIdeaStatus = QuaveNor.Feed.Lanmenia.EIdeaStatus;
using QuaveNor.Feed.Lanmenia.Model;


namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {

        /// <summary>
        /// Unlike the senior builders, this one reads no JSON and produces no list row: every value
        /// comes from IdeaInfo or its Content member, and a single array is returned.
        /// </summary>
        private Parameters BuildHorVideoEditorParameters(IdeaInfo info)
        {
            ParameterArray index1 = new ParameterArray();
            index1.Add(HuiChuan.IdeaHorVideoEditor.IdeaId, info.IdeaId);
            index1.Add(HuiChuan.IdeaHorVideoEditor.Style, info.Style);
            index1.Add(HuiChuan.IdeaHorVideoEditor.ShowMode, info.ShowMode);
            index1.Add(HuiChuan.IdeaHorVideoEditor.ClickMonitorUrl, info.ClickMonitorUrl);
            index1.Add(HuiChuan.IdeaHorVideoEditor.InvalidReasonList, info.RefuseReason);
            index1.Add(HuiChuan.IdeaHorVideoEditor.Pause, info.Paused);
            index1.Add(HuiChuan.IdeaHorVideoEditor.Wildcards, info.Wildcards);
            // A null State is replaced by the enum value cast from 2 and passed as an EIdeaStatus,
            // while the senior builders below write a plain int with a default of 4, so the two
            // paths do not share a default.
            index1.Add(HuiChuan.IdeaHorVideoEditor.State, info.State ?? (EIdeaStatus)2);
            index1.Add(HuiChuan.IdeaHorVideoEditor.Label, info.Label);
            index1.Add(HuiChuan.IdeaHorVideoEditor.Industry, info.Industry);
            index1.Add(HuiChuan.IdeaHorVideoEditor.LogoId, info.LogoId);
            // Title, subtitle, source and both picture fields come from info.Content rather than
            // from IdeaContent JSON; the subtitle is taken from HalfTitle.
            index1.Add(HuiChuan.IdeaHorVideoEditor.Title, info.Content.Title);
            index1.Add(HuiChuan.IdeaHorVideoEditor.SubTitle, info.Content.HalfTitle);
            index1.Add(HuiChuan.IdeaHorVideoEditor.Source, info.Content.Source);
            index1.Add(HuiChuan.IdeaHorVideoEditor.Pic1Img, info.Content.Pic1Img);
            index1.Add(HuiChuan.IdeaHorVideoEditor.Pic2Img, info.Content.Pic2Img);
            // The ParameterArray is returned as Parameters, so callers receive the base type.
            index1.Add(HuiChuan.IdeaHorVideoEditor.VideoId, info.VideoId);

            return index1;
        }

        /// <summary>
        /// Returns the style-specific array and hands the common list row back through index2, so a
        /// caller gets both arrays from one call and one deserialization.
        /// </summary>
        private Parameters BuildSeniorHunterParameters(IdeaInfo info, out ParameterArray index2)
        {
            // If deserialization gives null, the empty template below means every template field
            // is read with its default value instead of causing a null dereference.
            Template_SeniorHunter template = MyJson.Deserialize<Template_SeniorHunter>(info.IdeaContent);
            template = template ?? new Template_SeniorHunter();


            //新建参数表
            index2 = new ParameterArray();
            // The list row uses the same six keys in every senior builder: ids come from IdeaInfo,
            // while title and description come from the deserialized template.
            index2.Add(HuiChuan.IdeaList.PlanId, info.PlanId);
            index2.Add(HuiChuan.IdeaList.GroupId, info.GroupId);
            index2.Add(HuiChuan.IdeaList.IdeaId, info.IdeaId);
            index2.Add(HuiChuan.IdeaList.Title, template.title);
            index2.Add(HuiChuan.IdeaList.Description, template.desc_text);
            // TemplateId is taken from info.Style converted with ToInt, not from the JSON, so it
            // follows the style recorded on the idea.
            index2.Add(HuiChuan.IdeaList.TemplateId, info.Style.ToInt());


            // A separate array for the style-specific keys; title and description are written here
            // too, so they appear in both arrays.
            ParameterArray index1 = new ParameterArray();

            index1.Add(HuiChuan.SEMSeniorHunter.IdeaId, info.IdeaId);
            index1.Add(HuiChuan.SEMSeniorHunter.Title, template.title);
            index1.Add(HuiChuan.SEMSeniorHunter.DescText, template.desc_text);
            index1.Add(HuiChuan.SEMSeniorHunter.H11, template.h1_1);
            index1.Add(HuiChuan.SEMSeniorHunter.ShowUrl, template.show_url);
            index1.Add(HuiChuan.SEMSeniorHunter.TargetUrl, template.target_url);
            index1.Add(HuiChuan.SEMSeniorHunter.Pause, info.Paused);
            // When State has no value, 4 is written; otherwise the enum is cast to its int, so a
            // State whose value is 1 is written as 1.
            index1.Add(HuiChuan.SEMSeniorHunter.State, info.State.HasValue ? (int)info.State.Value : 4);
            // ShowMode is converted with ToInt here, whereas the video editor builder passes
            // ShowMode unconverted.
            index1.Add(HuiChuan.SEMSeniorHunter.ShowMode, info.ShowMode.ToInt());
            // The refusal reason from IdeaInfo is stored under the NegativeReason key.
            index1.Add(HuiChuan.SEMSeniorHunter.NegativeReason, info.RefuseReason);

            return index1;
        }

        /// <summary>
        /// Same two-array pattern as the other senior builders, with the list row returned through
        /// pA and the style-specific array returned as pB.
        /// </summary>
        private Parameters BuildSeniorTagTextParameters(IdeaInfo info, out ParameterArray pA)
        {
            Template_SeniorTagText template = MyJson.Deserialize<Template_SeniorTagText>(info.IdeaContent);
            template = template ?? new Template_SeniorTagText();



            //新建参数表
            pA = new ParameterArray();
            // Common list row, identical in keys and sources to the one built by the hunter
            // builder.
            pA.Add(HuiChuan.IdeaList.PlanId, info.PlanId);
            pA.Add(HuiChuan.IdeaList.GroupId, info.GroupId);
            pA.Add(HuiChuan.IdeaList.IdeaId, info.IdeaId);
            pA.Add(HuiChuan.IdeaList.Title, template.title);
            pA.Add(HuiChuan.IdeaList.Description, template.desc_text);
            pA.Add(HuiChuan.IdeaList.TemplateId, info.Style.ToInt());


            // Style-specific array for the labelled-text style: main text fields, one picture,
            // then three tag groups.
            ParameterArray pB = new ParameterArray();
            pB.Add(HuiChuan.SEMSenitorLabeltext.IdeaId, info.IdeaId);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Title, template.title);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Desctext, template.desc_text);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Showurl, template.show_url);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Targeturl, template.target_url);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Picimg, template.pic_img);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Tag1h1, template.tag1h1);
            // Each tag group pairs a heading (tagNh1) with a text (textN) and a URL; the URL comes
            // from the template field prourlN, stored under Subpathurl_N.
            pB.Add(HuiChuan.SEMSenitorLabeltext.Subpathtext_1, template.text1);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Subpathurl_1, template.prourl1);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Tag2h1, template.tag2h1);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Subpathtext_2, template.text2);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Subpathurl_2, template.prourl2);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Tag3h1, template.tag3h1);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Subpathtext_3, template.text3);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Subpathurl_3, template.prourl3);
            pB.Add(HuiChuan.SEMSenitorLabeltext.Pause, info.Paused);
            // Same state default as elsewhere: 4 when State is null, otherwise the enum's int
            // value.
            pB.Add(HuiChuan.SEMSenitorLabeltext.State, info.State.HasValue ? (int)info.State.Value : 4);
            pB.Add(HuiChuan.SEMSenitorLabeltext.ShowMode, info.ShowMode.ToInt());
            pB.Add(HuiChuan.SEMSenitorLabeltext.NegativeReason, info.RefuseReason);


            return pB;
        }

        /// <summary>
        /// Builds the image-link style: the list row goes out through index2 and the image plus two
        /// sub-links are returned.
        /// </summary>
        private Parameters BuildSeniorImgLinkParameters(IdeaInfo info, out ParameterArray index2)
        {
            ParameterArray index1 = new ParameterArray();
            Template_SeniorImgLink template = MyJson.Deserialize<Template_SeniorImgLink>(info.IdeaContent);

            // An empty template stands in when deserialization yields null, so the reads below get
            // default values.
            template = template ?? new Template_SeniorImgLink();
           

            // Common list row with the same six keys as the other senior builders.
            index2 = new ParameterArray();
            index2.Add(HuiChuan.IdeaList.PlanId, info.PlanId);
            index2.Add(HuiChuan.IdeaList.GroupId, info.GroupId);
            index2.Add(HuiChuan.IdeaList.IdeaId, info.IdeaId);
            index2.Add(HuiChuan.IdeaList.Title, template.title);
            index2.Add(HuiChuan.IdeaList.Description, template.desc_text);
            index2.Add(HuiChuan.IdeaList.TemplateId, info.Style.ToInt());



            // index1 is assigned a new array here, so the array created at the top of the method
            // is not the one filled and returned.
            index1 = new ParameterArray();

            index1.Add(HuiChuan.SEMSeniorImgLink.IdeaId, info.IdeaId);
            index1.Add(HuiChuan.SEMSeniorImgLink.Title, template.title);
            index1.Add(HuiChuan.SEMSeniorImgLink.Desc, template.desc_text);
            index1.Add(HuiChuan.SEMSeniorImgLink.Showurl, template.show_url);
            index1.Add(HuiChuan.SEMSeniorImgLink.Targeturl, template.target_url);
            index1.Add(HuiChuan.SEMSeniorImgLink.Image, template.pic_img);

            // Two sub-links, each a text (subpath_text_N) stored under SubChainN and a URL
            // (subpath_url_N) stored under TargeturlN.
            index1.Add(HuiChuan.SEMSeniorImgLink.SubChain1, template.subpath_text_1);
            index1.Add(HuiChuan.SEMSeniorImgLink.Targeturl1, template.subpath_url_1);
            index1.Add(HuiChuan.SEMSeniorImgLink.SubChain2, template.subpath_text_2);
            index1.Add(HuiChuan.SEMSeniorImgLink.Targeturl2, template.subpath_url_2);

            // The closing block of pause, state, show mode and refusal reason repeats the other
            // senior builders, including the default state 4.
            index1.Add(HuiChuan.SEMSeniorImgLink.Pause, info.Paused);
            index1.Add(HuiChuan.SEMSeniorImgLink.State, info.State.HasValue ? (int)info.State.Value : 4);
            index1.Add(HuiChuan.SEMSeniorImgLink.ShowMode, info.ShowMode.ToInt());
            index1.Add(HuiChuan.SEMSeniorImgLink.NegativeReason, info.RefuseReason);

            return index1;
        }


        /// <summary>
        /// Builds the tag-abstract style: the list row goes out through index2 and the returned
        /// array holds two tag groups.
        /// </summary>
        private Parameters BuildTagAbstractParameters(IdeaInfo info, out ParameterArray index2)
        {
            ParameterArray index1 = new ParameterArray();
                                  
            // The deserialization target is this style's own template class; a null result is
            // replaced by an empty template on the next line.
            Template_SeniorTagAbstract template = MyJson.Deserialize<Template_SeniorTagAbstract>(info.IdeaContent); 
            template = template ?? new Template_SeniorTagAbstract();
          

            //新建参数表
            index2 = new ParameterArray();
            // Common list row, with the same keys and sources as the other senior builders.
            index2.Add(HuiChuan.IdeaList.PlanId, info.PlanId);
            index2.Add(HuiChuan.IdeaList.GroupId, info.GroupId);
            index2.Add(HuiChuan.IdeaList.IdeaId, info.IdeaId);
            index2.Add(HuiChuan.IdeaList.Title, template.title);
            index2.Add(HuiChuan.IdeaList.Description, template.desc_text);
            index2.Add(HuiChuan.IdeaList.TemplateId, info.Style.ToInt());


            // These keys are added to the array allocated at the start of the method, which here
            // is not replaced.
            index1.Add(HuiChuan.SEMTagAbstract.IdeaId, info.IdeaId);
            index1.Add(HuiChuan.SEMTagAbstract.Title, template.title);
            index1.Add(HuiChuan.SEMTagAbstract.DescText, template.desc_text);
            index1.Add(HuiChuan.SEMTagAbstract.ShowUrl, template.show_url);
            index1.Add(HuiChuan.SEMTagAbstract.TargetUrl, template.target_url);
            index1.Add(HuiChuan.SEMTagAbstract.Tag1H1, template.tag1h1);
            index1.Add(HuiChuan.SEMTagAbstract.Text1, template.text1);
            // Each of the two groups maps tagNh1, textN and targeturlN from the template to
            // TagNH1, TextN and TargetUrlN.
            index1.Add(HuiChuan.SEMTagAbstract.TargetUrl1, template.targeturl1);
            index1.Add(HuiChuan.SEMTagAbstract.Tag2H1, template.tag2h1);
            index1.Add(HuiChuan.SEMTagAbstract.Text2, template.text2);
            index1.Add(HuiChuan.SEMTagAbstract.TargetUrl2, template.targeturl2);
            index1.Add(HuiChuan.SEMTagAbstract.Pause, info.Paused);
            index1.Add(HuiChuan.SEMTagAbstract.State, info.State.HasValue ? (int)info.State.Value : 4);
            index1.Add(HuiChuan.SEMTagAbstract.ShowMode, info.ShowMode.ToInt());
            index1.Add(HuiChuan.SEMTagAbstract.NegativeReason, info.RefuseReason);

            return index1;
        }

        /// <summary>
        /// Builds the sub-chain style: the list row goes out through index2 and the returned array
        /// holds three heading, text and target groups.
        /// </summary>
        private Parameters BuildSeniorSubChainParameters(IdeaInfo info, out ParameterArray index2)
        {
            ParameterArray index1 = new ParameterArray();
            Template_SeniorSubChain template = MyJson.Deserialize<Template_SeniorSubChain>(info.IdeaContent); 
            template = template ?? new Template_SeniorSubChain();
           


            //新建参数表
            index2 = new ParameterArray();
            // Common list row, identical in shape to the other senior builders.
            index2.Add(HuiChuan.IdeaList.PlanId, info.PlanId);
            index2.Add(HuiChuan.IdeaList.GroupId, info.GroupId);
            index2.Add(HuiChuan.IdeaList.IdeaId, info.IdeaId);
            index2.Add(HuiChuan.IdeaList.Title, template.title);
            index2.Add(HuiChuan.IdeaList.Description, template.desc_text);
            index2.Add(HuiChuan.IdeaList.TemplateId, info.Style.ToInt());

           
            // index1 is assigned a new array before filling, as in the image-link builder.
            index1 = new ParameterArray();

            index1.Add(HuiChuan.SEMSeniorSubChain.IdeaId, info.IdeaId);
            index1.Add(HuiChuan.SEMSeniorSubChain.Title, template.title);
            index1.Add(HuiChuan.SEMSeniorSubChain.DescText, template.desc_text);
            index1.Add(HuiChuan.SEMSeniorSubChain.ShowUrl, template.show_url);
            index1.Add(HuiChuan.SEMSeniorSubChain.TargetUrl, template.target_url);
            // Template field tagNh1 is stored under key HN1 and targetN under TargetN, for N from
            // 1 to 3.
            index1.Add(HuiChuan.SEMSeniorSubChain.H11, template.tag1h1);
            index1.Add(HuiChuan.SEMSeniorSubChain.Text1, template.text1);
            index1.Add(HuiChuan.SEMSeniorSubChain.Target1, template.target1);
            index1.Add(HuiChuan.SEMSeniorSubChain.H21, template.tag2h1);
            index1.Add(HuiChuan.SEMSeniorSubChain.Text2, template.text2);
            index1.Add(HuiChuan.SEMSeniorSubChain.Target2, template.target2);
            index1.Add(HuiChuan.SEMSeniorSubChain.H31, template.tag3h1);
            index1.Add(HuiChuan.SEMSeniorSubChain.Text3, template.text3);
            index1.Add(HuiChuan.SEMSeniorSubChain.Target3, template.target3);
            index1.Add(HuiChuan.SEMSeniorSubChain.Pause, info.Paused);
            // The state is written as an int, 4 when State is null.
            index1.Add(HuiChuan.SEMSeniorSubChain.State, info.State.HasValue ? (int)info.State.Value : 4);
            index1.Add(HuiChuan.SEMSeniorSubChain.ShowMode, info.ShowMode.ToInt());
            index1.Add(HuiChuan.SEMSeniorSubChain.NegativeReason, info.RefuseReason);

            return index1;
        }
        /// <summary>
        /// Builds the golden-zone style: the list row goes out through index2 and the returned
        /// array holds a picture and three headings, each with three sub-links.
        /// </summary>
        private Parameters BuildSeniorGoldenParameters(IdeaInfo info, out ParameterArray index2)
        {
            Template_SeniorGolden template = MyJson.Deserialize<Template_SeniorGolden>(info.IdeaContent);
            // An empty template replaces a null deserialization result, so missing JSON leaves
            // every field at its default value.
            template = template ?? new Template_SeniorGolden();
            

            //新建参数表
            index2 = new ParameterArray();
            // Common list row, same keys and sources as the other senior builders.
            index2.Add(HuiChuan.IdeaList.PlanId, info.PlanId);
            index2.Add(HuiChuan.IdeaList.GroupId, info.GroupId);
            index2.Add(HuiChuan.IdeaList.IdeaId, info.IdeaId);
            index2.Add(HuiChuan.IdeaList.Title, template.title);
            index2.Add(HuiChuan.IdeaList.Description, template.desc_text);
            index2.Add(HuiChuan.IdeaList.TemplateId, info.Style.ToInt());

            
            // The style-specific array is built in index3, and index3 is what the method returns.
            ParameterArray index3 = new ParameterArray();

            index3.Add(HuiChuan.SEMSeniorGoldenzone.IdeaId, info.IdeaId);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Title, template.title);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Desctext, template.desc_text);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Showurl, template.show_url);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Targeturl, template.target_url);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Picimg, template.pic_img);

            // Each heading h1_N is followed by its three pairs subpath_text_N_M and
            // subpath_url_N_M, for M from 1 to 3, giving nine text and URL pairs across the three
            // headings.
            index3.Add(HuiChuan.SEMSeniorGoldenzone.H1_1, template.h1_1);

            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_1, template.subpath_text_1_1);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_1, template.subpath_url_1_1);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_2, template.subpath_text_1_2);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_2, template.subpath_url_1_2);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_3, template.subpath_text_1_3);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_3, template.subpath_url_1_3);

            index3.Add(HuiChuan.SEMSeniorGoldenzone.H1_2, template.h1_2);

            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_1, template.subpath_text_2_1);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_1, template.subpath_url_2_1);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_2, template.subpath_text_2_2);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_2, template.subpath_url_2_2);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_3, template.subpath_text_2_3);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_3, template.subpath_url_2_3);

            index3.Add(HuiChuan.SEMSeniorGoldenzone.H1_3, template.h1_3);

            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_1, template.subpath_text_3_1);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_1, template.subpath_url_3_1);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_2, template.subpath_text_3_2);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_2, template.subpath_url_3_2);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_3, template.subpath_text_3_3);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_3, template.subpath_url_3_3);

            // Closing block shared with the other senior builders: pause, state (4 when null),
            // show mode as int and refusal reason.
            index3.Add(HuiChuan.SEMSeniorGoldenzone.Pause, info.Paused);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.State, info.State.HasValue ? (int)info.State.Value : 4);
            index3.Add(HuiChuan.SEMSeniorGoldenzone.ShowMode, info.ShowMode.ToInt());
            index3.Add(HuiChuan.SEMSeniorGoldenzone.NegativeReason, info.RefuseReason);

            return index3;
        }


        /// <summary>
        /// Builds the Android app detail style; sds is used only to look up the app id when the
        /// idea has an app material library relation.
        /// </summary>
        private Parameters BuildSeniorAndroidDetailParameters(Auth sds, IdeaInfo info, out ParameterArray index2)
        {
            ParameterArray index1 = new ParameterArray();
            Template_SeniorAndroidDetail template = MyJson.Deserialize<Template_SeniorAndroidDetail>(info.IdeaContent); 

            // A null deserialization result is replaced by an empty template before any field is
            // read.
            template = template ?? new Template_SeniorAndroidDetail();
           


            //新建参数表
            index2 = new ParameterArray();
            index2.Add(HuiChuan.IdeaList.PlanId, info.PlanId);
            index2.Add(HuiChuan.IdeaList.GroupId, info.GroupId);
            index2.Add(HuiChuan.IdeaList.IdeaId, info.IdeaId);
            index2.Add(HuiChuan.IdeaList.Title, template.title);
            // In this style the list row's description is taken from appdesc_text, not desc_text;
            // desc_text is stored below as the long app description.
            index2.Add(HuiChuan.IdeaList.Description, template.appdesc_text);
            index2.Add(HuiChuan.IdeaList.TemplateId, info.Style.ToInt());


            index1 = new ParameterArray();
  
            // The app detail array carries six pictures, two app tags and the app name, package,
            // icon, download URL, version, developer, privacy and permission fields, all from the
            // template.
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.IdeaId, info.IdeaId);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Title, template.title);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Appdesc, template.appdesc_text);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Showurl, template.show_url);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Targeturl, template.target_url);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Pic1img, template.pic1_img);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Pic2img, template.pic2_img);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Pic3img, template.pic3_img);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Pic4img, template.pic4_img);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Pic5img, template.pic5_img);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Pic6img, template.pic6_img);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Apptag1, template.apptag1_h1);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Apptag2, template.apptag2_h1);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Applongdesc, template.desc_text);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Appname, template.appname_h1);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Packagename, template.package_name_h1);
            // pic_img is stored as the app picture, separate from the six numbered screenshots
            // pic1_img to pic6_img.
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Apppic, template.pic_img);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Appdownloadurl, template.androiddownload_url);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Appversionname, template.package_version_h1);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Appdeveloper, template.developer_h1);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Appprivacy, template.privacy_policy_url);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Apppermission, template.permission_url);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.Pause, info.Paused);
            // Same state rule as the other senior builders: 4 when State is null, otherwise the
            // enum's int value.
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.State, info.State.HasValue ? (int)info.State.Value : 4);
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.ShowMode, info.ShowMode.ToInt());
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.NegativeReason, info.RefuseReason);

            // List.Find returns the first relation whose type is App, or null when none matches,
            // so only one app library is used even if several are linked.
            var appLibRelation = info.MaterialLibRelations.Find(c => c.LibRelationType == EMaterialLibType.App);
            if (appLibRelation != null)
            {
                var libId = appLibRelation.LibId;
                index1.Add(HuiChuan.SEMSeniorAndroidDetail.AppLibRelations,  libId);
                // The library id and the Auth are passed to GetAppmonitorlisturl, and its result
                // is stored as the app id.
                var id = GetAppmonitorlisturl(sds, libId);
                index1.Add(HuiChuan.SEMSeniorAndroidDetail.Appid,  id);
                // The same library id is written both as AppLibRelations and as Channelid.
                index1.Add(HuiChuan.SEMSeniorAndroidDetail.Channelid,  libId);

            }
            else
            {
                // Without an app relation, all three app-link keys are still written, each with 0,
                // so the array always contains them.
                index1.Add(HuiChuan.SEMSeniorAndroidDetail.AppLibRelations, 0);
                index1.Add(HuiChuan.SEMSeniorAndroidDetail.Appid, 0);
                index1.Add(HuiChuan.SEMSeniorAndroidDetail.Channelid, 0);
            }
            
            // The whole relation list is added last, after the per-key values derived from its app
            // entry.
            index1.Add(HuiChuan.SEMSeniorAndroidDetail.MaterialLibRelations,  info.MaterialLibRelations);
            return index1;
        }
    }
}
