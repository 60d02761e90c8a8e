/*
 * Turns an IdeaInfo into column/value sets for report tables. BuildTemplateParameters chooses a
 * template-specific set from IdeaTemplateId and the JSON in IdeaContent. BuildIdeaBaseParameters
 * builds the plain Idea row plus idea-list and tab rows. BuildTitleDescParameters builds one
 * concatenated title-and-description entry. Each method fills ParameterArray instances through Add
 * calls keyed by ReportTables columns, and hands them back either as the Parameters result or
 * through out parameters, so callers must check both. None of the methods keeps state between
 * calls; they read only their arguments, plus the clock in BuildIdeaBaseParameters.
 */
using Prilarix.Common;
using QuaveNor.SEM.Velsalix.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.ReportTables;
using Prilarix.Data.V3;
using QuaveNor.Model;
using QuaveNor.Feed.Lanmenia.Model;
using IdeaInfo = QuaveNor.Model.IdeaInfo;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
    /// <summary>
    /// Builds the rows for an idea stored in template form. The idea-list row always receives
    /// PlanId, GroupId, IdeaId and TemplateId, then Title, Description1 and Description2 from
    /// whichever branch runs. Only template id 0 produces a return value, an Idea row. Every other
    /// id returns null and reports its data through at most one of the template out arrays, leaving
    /// the rest null. Callers therefore have to inspect the return value and each out parameter.
    /// NoInlining keeps the JIT from inlining this method into its callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildTemplateParameters(
        IdeaInfo info,
        out ParameterArray ideaList,
        out ParameterArray android,
        out ParameterArray ios,
        out ParameterArray phone,
        out ParameterArray sublink,
        out ParameterArray highlight,
        out ParameterArray seniorCss,
        out ParameterArray seniorHunter,
        out ParameterArray seniorTagAbstract,
        out ParameterArray seniorSubChain)
        {
            // Every out parameter is assigned before the switch because C# requires all of them to
            // be set before any return, and the template 0 branch returns early. ideaList is the
            // only one created unconditionally.
            ideaList = new ParameterArray();
            android = null;
            ios = null;
            phone = null;
            sublink = null;
            highlight = null;
            seniorCss = null;
            seniorHunter = null;
            seniorTagAbstract = null;
            seniorSubChain = null;
            // These four identifier columns come first on every path, before the switch adds the
            // three text columns.
            ideaList.Add(ReportTables.IdeaList.PlanId, info.PlanId, false);
            ideaList.Add(ReportTables.IdeaList.GroupId, info.GroupId, false);
            ideaList.Add(ReportTables.IdeaList.IdeaId, info.IdeaId, false);
            ideaList.Add(ReportTables.IdeaList.TemplateId, info.IdeaTemplateId, false);
            long? ideaTemplateId = info.IdeaTemplateId;
            // A missing template id becomes -1, which matches no case label, so it takes the
            // default branch. For example, IdeaTemplateId = null gives -1, leaves every template
            // array null and returns null with only ideaList populated.
            switch (ideaTemplateId ?? -1L)
            {
                // Template 0 takes its title and two descriptions from the JSON content, not from
                // info.Title, Description1 or Description2. Its mobile destination and display
                // URLs come from target_url and show_url.
                case 0:
                    // If IdeaContent deserializes to null, a freshly constructed DefaultCreative
                    // is used instead. The columns below are then still added, holding that empty
                    // instance's values, rather than the branch failing on a null reference. Every
                    // template branch repeats this fallback.
                    DefaultCreative deserialize6 = MyJson.Deserialize<DefaultCreative>(info.IdeaContent);
                    if (deserialize6 == null)
                        deserialize6 = new DefaultCreative();
                    ideaList.Add(ReportTables.IdeaList.Title, deserialize6.title, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, deserialize6.desc_text, false);
                    ideaList.Add(ReportTables.IdeaList.Description2, deserialize6.desc1_text, false);
                    ParameterArray parameterArray1 = new ParameterArray();
                    parameterArray1.Add(Idea.IdeaId, info.IdeaId, false);
                    parameterArray1.Add(Idea.MobileDestinationUrl, deserialize6.target_url, false);
                    parameterArray1.Add(Idea.MobileDisplayUrl, deserialize6.show_url, false);
                    parameterArray1.Add(Idea.Pause, info.Pause, false);
                    parameterArray1.Add(Idea.Status, info.Status, false);
                    parameterArray1.Add(Idea.IdeaTemplateId, info.IdeaTemplateId, false);
                    parameterArray1.Add(Idea.ImageLibRelations, info.ImageLibRelations, false);
                    parameterArray1.Add(Idea.AppLibRelations, info.AppLibRelations, false);
                    parameterArray1.Add(Idea.PhoneLibRelation, info.PhoneLibRelation, false);
                    parameterArray1.Add(Idea.NegativeReason, info.NegativeReason, false);
                    // Returning here skips the trailing return null, so for template 0 every
                    // template out array stays null and the Idea row is the result.
                    return parameterArray1;
                case 10:
                    // Template 10 feeds the idea list from title, desc1_text and desc2_text. It
                    // copies the same three texts, plus desc3_text, the image and both URLs, into
                    // the seniorCss row.
                    Template_SeniorCss deserialize7 = MyJson.Deserialize<Template_SeniorCss>(info.IdeaContent);
                    if (deserialize7 == null)
                        deserialize7 = new Template_SeniorCss();
                    ideaList.Add(ReportTables.IdeaList.Title, deserialize7.title, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, deserialize7.desc1_text, false);
                    ideaList.Add(ReportTables.IdeaList.Description2, deserialize7.desc2_text, false);
                    // Each template array starts with Id = IdeaId, then the content fields, then
                    // the same trailing Pause, Status, three relation columns and NegativeReason
                    // copied from info.
                    seniorCss = new ParameterArray();
                    seniorCss.Add(SeniorCss.Id, info.IdeaId, false);
                    seniorCss.Add(SeniorCss.Title, deserialize7.title, false);
                    seniorCss.Add(SeniorCss.PicImg, deserialize7.pic_img, false);
                    seniorCss.Add(SeniorCss.Desc1Text, deserialize7.desc1_text, false);
                    seniorCss.Add(SeniorCss.Desc2Text, deserialize7.desc2_text, false);
                    seniorCss.Add(SeniorCss.Desc3Text, deserialize7.desc3_text, false);
                    seniorCss.Add(SeniorCss.ShowUrl, deserialize7.show_url, false);
                    seniorCss.Add(SeniorCss.TargetUrl, deserialize7.target_url, false);
                    seniorCss.Add(SeniorCss.Pause, info.Pause, false);
                    seniorCss.Add(SeniorCss.Status, info.Status, false);
                    seniorCss.Add(SeniorCss.ImageLibRelations, info.ImageLibRelations, false);
                    seniorCss.Add(SeniorCss.AppLibRelations, info.AppLibRelations, false);
                    seniorCss.Add(SeniorCss.PhoneLibRelation, info.PhoneLibRelation, false);
                    seniorCss.Add(SeniorCss.NegativeReason, info.NegativeReason, false);
                    break;
                case 126:
                    Template_SeniorHunter deserialize8 = MyJson.Deserialize<Template_SeniorHunter>(info.IdeaContent);
                    if (deserialize8 == null)
                        deserialize8 = new Template_SeniorHunter();
                    ideaList.Add(ReportTables.IdeaList.Title, deserialize8.title, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, deserialize8.desc_text, false);
                    // This template has a single description field, so Description2 is written
                    // explicitly as null. That keeps the idea list holding the same set of text
                    // columns as in the other branches.
                    ideaList.Add(ReportTables.IdeaList.Description2, (string)null, false);
                    seniorHunter = new ParameterArray();
                    seniorHunter.Add(SeniorHunter.Id, info.IdeaId, false);
                    seniorHunter.Add(SeniorHunter.Title, deserialize8.title, false);
                    seniorHunter.Add(SeniorHunter.DescText, deserialize8.desc_text, false);
                    seniorHunter.Add(SeniorHunter.H11, deserialize8.h1_1, false);
                    seniorHunter.Add(SeniorHunter.ShowUrl, deserialize8.show_url, false);
                    seniorHunter.Add(SeniorHunter.TargetUrl, deserialize8.target_url, false);
                    seniorHunter.Add(SeniorHunter.Pause, info.Pause, false);
                    seniorHunter.Add(SeniorHunter.Status, info.Status, false);
                    seniorHunter.Add(SeniorHunter.ImageLibRelations, info.ImageLibRelations, false);
                    seniorHunter.Add(SeniorHunter.AppLibRelations, info.AppLibRelations, false);
                    seniorHunter.Add(SeniorHunter.PhoneLibRelation, info.PhoneLibRelation, false);
                    seniorHunter.Add(SeniorHunter.NegativeReason, info.NegativeReason, false);
                    break;
                case 139:
                    // Template 139 carries two tagged sub-entries, each a tag, a text and a target
                    // URL, on top of the main title, description and URLs. Each sub-entry goes to
                    // its own numbered columns in seniorTagAbstract.
                    Template_SeniorTagAbstract deserialize9 = MyJson.Deserialize<Template_SeniorTagAbstract>(info.IdeaContent);
                    if (deserialize9 == null)
                        deserialize9 = new Template_SeniorTagAbstract();
                    ideaList.Add(ReportTables.IdeaList.Title, deserialize9.title, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, deserialize9.desc_text, false);
                    ideaList.Add(ReportTables.IdeaList.Description2, (string)null, false);
                    seniorTagAbstract = new ParameterArray();
                    seniorTagAbstract.Add(SeniorTagAbstract.Id, info.IdeaId, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.Title, deserialize9.title, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.DescText, deserialize9.desc_text, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.ShowUrl, deserialize9.show_url, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.TargetUrl, deserialize9.target_url, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.Tag1H1, deserialize9.tag1h1, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.Text1, deserialize9.text1, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.TargetUrl1, deserialize9.targeturl1, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.Tag2H1, deserialize9.tag2h1, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.Text2, deserialize9.text2, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.TargetUrl2, deserialize9.targeturl2, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.Pause, info.Pause, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.Status, info.Status, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.ImageLibRelations, info.ImageLibRelations, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.AppLibRelations, info.AppLibRelations, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.PhoneLibRelation, info.PhoneLibRelation, false);
                    seniorTagAbstract.Add(SeniorTagAbstract.NegativeReason, info.NegativeReason, false);
                    break;
                case 144:
                    // Template 144 maps tag1h1, tag2h1 and tag3h1 to H11, H21 and H31, and pairs
                    // each with its numbered text and target, giving three sub-entries.
                    Template_SeniorSubChain deserialize10 = MyJson.Deserialize<Template_SeniorSubChain>(info.IdeaContent);
                    if (deserialize10 == null)
                        deserialize10 = new Template_SeniorSubChain();
                    ideaList.Add(ReportTables.IdeaList.Title, deserialize10.title, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, deserialize10.desc_text, false);
                    ideaList.Add(ReportTables.IdeaList.Description2, (string)null, false);
                    seniorSubChain = new ParameterArray();
                    seniorSubChain.Add(SeniorSubChain.Id, info.IdeaId, false);
                    seniorSubChain.Add(SeniorSubChain.Title, deserialize10.title, false);
                    seniorSubChain.Add(SeniorSubChain.DescText, deserialize10.desc_text, false);
                    seniorSubChain.Add(SeniorSubChain.ShowUrl, deserialize10.show_url, false);
                    seniorSubChain.Add(SeniorSubChain.TargetUrl, deserialize10.target_url, false);
                    seniorSubChain.Add(SeniorSubChain.H11, deserialize10.tag1h1, false);
                    seniorSubChain.Add(SeniorSubChain.Text1, deserialize10.text1, false);
                    seniorSubChain.Add(SeniorSubChain.Target1, deserialize10.target1, false);
                    seniorSubChain.Add(SeniorSubChain.H21, deserialize10.tag2h1, false);
                    seniorSubChain.Add(SeniorSubChain.Text2, deserialize10.text2, false);
                    seniorSubChain.Add(SeniorSubChain.Target2, deserialize10.target2, false);
                    seniorSubChain.Add(SeniorSubChain.H31, deserialize10.tag3h1, false);
                    seniorSubChain.Add(SeniorSubChain.Text3, deserialize10.text3, false);
                    seniorSubChain.Add(SeniorSubChain.Target3, deserialize10.target3, false);
                    seniorSubChain.Add(SeniorSubChain.Pause, info.Pause, false);
                    seniorSubChain.Add(SeniorSubChain.Status, info.Status, false);
                    seniorSubChain.Add(SeniorSubChain.ImageLibRelations, info.ImageLibRelations, false);
                    seniorSubChain.Add(SeniorSubChain.AppLibRelations, info.AppLibRelations, false);
                    seniorSubChain.Add(SeniorSubChain.PhoneLibRelation, info.PhoneLibRelation, false);
                    seniorSubChain.Add(SeniorSubChain.NegativeReason, info.NegativeReason, false);
                    break;
                case 1000:
                    // Templates 1000, 1001, 1002, 1003 and 1005 set all three idea-list text
                    // columns to null. Their content goes only into the template-specific array.
                    Template_Highlight deserialize5 = MyJson.Deserialize<Template_Highlight>(info.IdeaContent);
                    if (deserialize5 == null)
                        deserialize5 = new Template_Highlight();
                    ideaList.Add(ReportTables.IdeaList.Title, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description2, (string)null, false);
                    highlight = new ParameterArray();
                    highlight.Add(Highlight.Id, info.IdeaId, false);
                    highlight.Add(Highlight.LogoImg, deserialize5.logo_img, false);
                    highlight.Add(Highlight.Pause, info.Pause, false);
                    highlight.Add(Highlight.Status, info.Status, false);
                    highlight.Add(Highlight.ImageLibRelations, info.ImageLibRelations, false);
                    highlight.Add(Highlight.AppLibRelations, info.AppLibRelations, false);
                    highlight.Add(Highlight.PhoneLibRelation, info.PhoneLibRelation, false);
                    highlight.Add(Highlight.NegativeReason, info.NegativeReason, false);
                    break;
                case 1001:
                    // Template 1001 fills the android array with the app name, image, download and
                    // detail URLs, and the package name and version.
                    Template_SeniorAndroid deserialize1 = MyJson.Deserialize<Template_SeniorAndroid>(info.IdeaContent);
                    if (deserialize1 == null)
                        deserialize1 = new Template_SeniorAndroid();
                    ideaList.Add(ReportTables.IdeaList.Title, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description2, (string)null, false);
                    android = new ParameterArray();
                    android.Add(Android.Id, info.IdeaId, false);
                    android.Add(Android.Appname, deserialize1.appname_h1, false);
                    android.Add(Android.PicImg, deserialize1.pic_img, false);
                    android.Add(Android.AndroiddownloadUrl, deserialize1.androiddownload_url, false);
                    android.Add(Android.AndroiddetailUrl, deserialize1.androiddetail_url, false);
                    android.Add(Android.PackageName, deserialize1.package_name_h1, false);
                    android.Add(Android.PackageVersion, deserialize1.package_version_h1, false);
                    android.Add(Android.Pause, info.Pause, false);
                    android.Add(Android.Status, info.Status, false);
                    android.Add(Android.ImageLibRelations, info.ImageLibRelations, false);
                    android.Add(Android.AppLibRelations, info.AppLibRelations, false);
                    android.Add(Android.PhoneLibRelation, info.PhoneLibRelation, false);
                    android.Add(Android.NegativeReason, info.NegativeReason, false);
                    break;
                case 1002:
                    // Template 1002 deserializes Template_SeniorIndustryCss but uses only its
                    // tel_phone field, and the result goes to the phone out array.
                    Template_SeniorIndustryCss deserialize3 = MyJson.Deserialize<Template_SeniorIndustryCss>(info.IdeaContent);
                    if (deserialize3 == null)
                        deserialize3 = new Template_SeniorIndustryCss();
                    ideaList.Add(ReportTables.IdeaList.Title, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description2, (string)null, false);
                    phone = new ParameterArray();
                    phone.Add(Phone.Id, info.IdeaId, false);
                    phone.Add(Phone.TelPhone, deserialize3.tel_phone, false);
                    phone.Add(Phone.Pause, info.Pause, false);
                    phone.Add(Phone.Status, info.Status, false);
                    phone.Add(Phone.ImageLibRelations, info.ImageLibRelations, false);
                    phone.Add(Phone.AppLibRelations, info.AppLibRelations, false);
                    phone.Add(Phone.PhoneLibRelation, info.PhoneLibRelation, false);
                    phone.Add(Phone.NegativeReason, info.NegativeReason, false);
                    break;
                case 1003:
                    // Template 1003 reuses the Template_SeniorSubChain shape from template 144 but
                    // reads different fields. text1..text4 and target1..target4 become four
                    // subpath text/URL pairs in sublink, while title, desc_text and the tag fields
                    // are not read.
                    Template_SeniorSubChain deserialize4 = MyJson.Deserialize<Template_SeniorSubChain>(info.IdeaContent);
                    if (deserialize4 == null)
                        deserialize4 = new Template_SeniorSubChain();
                    ideaList.Add(ReportTables.IdeaList.Title, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description2, (string)null, false);
                    sublink = new ParameterArray();
                    sublink.Add(Sublink.Id, info.IdeaId, false);
                    sublink.Add(Sublink.SubpathText1, deserialize4.text1, false);
                    sublink.Add(Sublink.SubpathText2, deserialize4.text2, false);
                    sublink.Add(Sublink.SubpathText3, deserialize4.text3, false);
                    sublink.Add(Sublink.SubpathText4, deserialize4.text4, false);
                    sublink.Add(Sublink.SubpathUrl1, deserialize4.target1, false);
                    sublink.Add(Sublink.SubpathUrl2, deserialize4.target2, false);
                    sublink.Add(Sublink.SubpathUrl3, deserialize4.target3, false);
                    sublink.Add(Sublink.SubpathUrl4, deserialize4.target4, false);
                    sublink.Add(Sublink.Pause, info.Pause, false);
                    sublink.Add(Sublink.Status, info.Status, false);
                    sublink.Add(Sublink.ImageLibRelations, info.ImageLibRelations, false);
                    sublink.Add(Sublink.AppLibRelations, info.AppLibRelations, false);
                    sublink.Add(Sublink.PhoneLibRelation, info.PhoneLibRelation, false);
                    sublink.Add(Sublink.NegativeReason, info.NegativeReason, false);
                    break;
                case 1005:
                    // Template 1005 fills the ios array with only the app name, image and download
                    // URL. Unlike template 1001, it has no detail URL or package data.
                    Template_SeniorIos deserialize2 = MyJson.Deserialize<Template_SeniorIos>(info.IdeaContent);
                    if (deserialize2 == null)
                        deserialize2 = new Template_SeniorIos();
                    ideaList.Add(ReportTables.IdeaList.Title, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description2, (string)null, false);
                    ios = new ParameterArray();
                    ios.Add(Ios.Id, info.IdeaId, false);
                    ios.Add(Ios.Appname, deserialize2.appname_h1, false);
                    ios.Add(Ios.PicImg, deserialize2.pic_img, false);
                    ios.Add(Ios.IosdownloadUrl, deserialize2.iosdownload_url, false);
                    ios.Add(Ios.Pause, info.Pause, false);
                    ios.Add(Ios.Status, info.Status, false);
                    ios.Add(Ios.ImageLibRelations, info.ImageLibRelations, false);
                    ios.Add(Ios.AppLibRelations, info.AppLibRelations, false);
                    ios.Add(Ios.PhoneLibRelation, info.PhoneLibRelation, false);
                    ios.Add(Ios.NegativeReason, info.NegativeReason, false);
                    break;
                // Any other template id, including -1 from a null id, records only the identifier
                // columns and null texts in the idea list.
                default:
                    ideaList.Add(ReportTables.IdeaList.Title, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description1, (string)null, false);
                    ideaList.Add(ReportTables.IdeaList.Description2, (string)null, false);
                    break;
            }
            // Every branch except template 0 reaches this line. The null return tells the caller
            // that the data is in the out parameters.
            return null;
        }

        /// <summary>
        /// Builds the plain Idea row directly from IdeaInfo fields, plus an idea-list row and an
        /// optional tabs row. Unlike BuildTemplateParameters, it never reads IdeaContent, and its
        /// idea list has no TemplateId column. keepZeroRepeat controls how a zero repeat tag is
        /// stored in the Repeat column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildIdeaBaseParameters(IdeaInfo info, out ParameterArray ideaList, out ParameterArray tabs, bool keepZeroRepeat = true)
        {
            ideaList = new ParameterArray();
            ideaList.Add(ReportTables.IdeaList.PlanId, info.PlanId, false);
            ideaList.Add(ReportTables.IdeaList.GroupId, info.GroupId, false);
            ideaList.Add(ReportTables.IdeaList.IdeaId, info.IdeaId, false);
            ideaList.Add(ReportTables.IdeaList.Title, info.Title, false);
            ideaList.Add(ReportTables.IdeaList.Description1, info.Description1, false);
            ideaList.Add(ReportTables.IdeaList.Description2, info.Description2, false);
            tabs = null;
            // Null or empty Tabs leaves tabs null. Count<int>() is the LINQ extension, which
            // enumerates the sequence unless it is a collection that already knows its count.
            if (info.Tabs != null && info.Tabs.Count<int>() >= 1)
            {
                // A new tabs array is created for each non-zero tab id, replacing the previous
                // one, so the out value ends up describing the last non-zero entry. Zero ids are
                // skipped. For example, Tabs = {4, 0, 9} yields TabId 9, and {0, 0} leaves tabs
                // null.
                foreach (int num in info.Tabs)
                {
                    if (num != 0)
                    {
                        tabs = new ParameterArray();
                        tabs.Add(TabsList.TabId, (int?)num, false);
                        // IdType is written as the fixed value 7 for every tab row, and IdeaId
                        // links the row back to this idea.
                        tabs.Add(TabsList.IdType, (int?)7, false);
                        tabs.Add(TabsList.IdeaId, info.IdeaId, false);
                    }
                }
            }
            // ideaRow is the method's return value. It is built after the idea list and tabs, and
            // shares their IdeaId.
            ParameterArray ideaRow = new ParameterArray();
            ideaRow.Add(Idea.IdeaId, info.IdeaId, false);
            // The repeat tag is computed from a single string: Title, Description1 and
            // Description2 joined with no separator. C# concatenation treats null parts as empty,
            // so Title "A", Description1 null and Description2 "B" give the same input as "AB".
            long num1 = MyMD5.GetRepeatTag(new string[1]
            {
                info.Title + info.Description1 + info.Description2
            });
            Column repeat = Idea.Repeat;
            long? nullable;
            // With keepZeroRepeat true, the tag is stored as is, zero included. With false, a zero
            // tag becomes null and any non-zero tag is kept. For example, a tag of 0 gives Repeat
            // = 0 by default and Repeat = null when keepZeroRepeat is false.
            if (!keepZeroRepeat)
                nullable = !(num1 != 0L) ? new long?() : new long?(num1);
            else
                nullable = new long?(num1);
            ideaRow.Add(repeat, nullable, false);
            ideaRow.Add(Idea.MobileDestinationUrl, info.MobileDestinationUrl, false);
            ideaRow.Add(Idea.MobileDisplayUrl, info.MobileDisplayUrl, false);
            ideaRow.Add(Idea.Pause, info.Pause, false);
            ideaRow.Add(Idea.Status, info.Status, false);
            ideaRow.Add(Idea.PcDestinationUrl, info.PcDestinationUrl, false);
            ideaRow.Add(Idea.PcDisplayUrl, info.PcDisplayUrl, false);
            ideaRow.Add(Idea.Description1Cut, info.Description1Cut, false);
            ideaRow.Add(Idea.DevicePreference, info.DevicePreference, false);
            // Tabs is added as an object, so the whole collection goes into the Idea row in
            // addition to the separate tabs row built above.
            ideaRow.Add(Idea.Tabs, (object)info.Tabs, false);
            ideaRow.Add(Idea.IdeaTemplateId, info.IdeaTemplateId, false);
            ideaRow.Add(Idea.ImageLibRelations, info.ImageLibRelations, false);
            ideaRow.Add(Idea.AppLibRelations, info.AppLibRelations, false);
            ideaRow.Add(Idea.PhoneLibRelation, info.PhoneLibRelation, false);
            ideaRow.Add(Idea.NegativeReason, info.NegativeReason, false);
            ideaRow.Add(Idea.DeeplinkUrl, info.DeeplinkUrl, false);
            // UpdateTime is the local clock at the moment the row is built, not a value taken from
            // info.
            ideaRow.Add(Idea.UpdateTime, DateTime.Now, false);
            ideaRow.Add(Idea.MobileStatus, info.MobileStatus, false);
            ideaRow.Add(Idea.MiniProgramUrl, info.MiniProgramUrl, false);
            ideaRow.Add(Idea.Opt, info.Opt, false);
            return ideaRow;
        }
    /// <summary>
    /// Builds the single IdeaDescList entry holding the concatenated title and descriptions, passed
    /// through StripPlatformNoise. On 神马 the text comes from template-0 JSON content, and every
    /// other case on that platform yields null. All other platforms use info's plain Title,
    /// Description1 and Description2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildTitleDescParameters(EPlatform platform, IdeaInfo info)
        {
            // IdeaId is added before the platform check, but on the 神马 paths that return null this
            // array is discarded.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(IdeaDescList.IdeaId, info.IdeaId, false);
            // On 神马, a null return means no entry. That happens when the template id is null or
            // non-zero, or when the content deserializes to null. Unlike BuildTemplateParameters,
            // this method has no empty-instance fallback.
            if (platform == EPlatform.神马)
            {
                long? ideaTemplateId = info.IdeaTemplateId;
                if (ideaTemplateId.HasValue && ideaTemplateId.GetValueOrDefault() == 0L)
                {
                    DefaultCreative deserialize = MyJson.Deserialize<DefaultCreative>(info.IdeaContent);
                    if (deserialize == null)
                        return null;
                    // Each piece that is null or empty is replaced by string.Empty before joining.
                    // For example, title "T", desc_text "" and desc1_text "D" give "TD" as the
                    // input to StripPlatformNoise.
                    parameterArray.Add(IdeaDescList.TitleDesc, StripPlatformNoise(platform, (string.IsNullOrEmpty(deserialize.title) ? string.Empty : deserialize.title) + (string.IsNullOrEmpty(deserialize.desc_text) ? string.Empty : deserialize.desc_text) + (string.IsNullOrEmpty(deserialize.desc1_text) ? string.Empty : deserialize.desc1_text)), false);
                    return parameterArray;
                }
                return null;
            }
            // The same join is applied to info's own fields. This branch always returns the array,
            // even when all three parts are empty and the joined text is "".
            parameterArray.Add(IdeaDescList.TitleDesc, StripPlatformNoise(platform, (string.IsNullOrEmpty(info.Title) ? string.Empty : info.Title) + (string.IsNullOrEmpty(info.Description1) ? string.Empty : info.Description1) + (string.IsNullOrEmpty(info.Description2) ? string.Empty : info.Description2)), false);
            return parameterArray;
        }
    }
}
