/*
 * Reads stored ad-component rows of six kinds (Android app detail, iOS app, iOS app detail,
 * telephone, form and long chain) for a given list of component ids, and turns each row into a
 * ComponentEdit whose ComponentContent is the JSON of a kind-specific content object. Every reader
 * follows the same path: build a Select on that kind's editor table, filter on the id list,
 * execute it against IlYQNUbRNj, then map each row's columns to content fields plus level, scope
 * and pause flags. IlYQNUbRNj is the shared state: it runs every query, and its ID is handed to
 * UploadTemplateManager when app and picture images are converted. The readers do not depend on
 * each other and need no call order, and each returns null instead of throwing when anything
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Client;
using QuaveNor.Feed.Lanmenia.Model;
using Newtonsoft.Json;

namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// Builds ComponentEdit entries for Android app detail rows whose ComponentID is in
        /// componentIds. tagType is accepted but not read here. A null componentIds makes ToArray
        /// throw inside the try, so the call logs and returns null. An id list that matches no rows
        /// yields an empty array, not null, so callers can tell "nothing found" apart from
        /// "failed".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ComponentEdit[] GetAndroidAppDetailComponents(ETagType tagType, List<long> componentIds)
        {
            try
            {
                // The column set passed to Select is a class field; any column read from item
                // further down has to be part of that selection.
                Data.V3.Command command = ComponentAndroidAppDetailEditor.Select(vTh9ab34pA);
                // The id list becomes an array for the WHERE condition on ComponentID, so a single
                // query fetches the whole batch.
                command.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == componentIds.ToArray();
                DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
                List<ComponentEdit> list2 = new List<ComponentEdit>();
                // One ComponentEdit is produced per returned row, in reader order; nothing is
                // de-duplicated, so the array holds one entry per matching row.
                foreach (DataReaderItem item in dataReader.Read())
                {
                    ComponentEdit componentEdit = new ComponentEdit();
                    componentEdit.ComponentId = (long?)item[(SqlColumn)ComponentAndroidAppDetailEditor.ComponentID];
                    Component_AndroidAppDetails component_AndroidAppDetails = new Component_AndroidAppDetails();
                    // The channel id is stored as text and parsed to a nullable long with 0 as the
                    // default. It decides how the app icon is filled and whether a button id is
                    // sent.
                    long? num = MyConvert.ToLong((string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Channelid], 0L);
                    // A lifted comparison on long? is false when num is null, so null, zero and
                    // negative values all take the else branch.
                    if (num > 0)
                    {
                        // With a positive channel id, the stored Apppic string is passed through
                        // unchanged.
                        component_AndroidAppDetails.c_image_url_button_1 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Apppic];
                    }
                    else
                    {
                        // Without a usable channel id, the stored Apppic value goes through
                        // ConvertApppic together with IlYQNUbRNj.ID before it is used as the
                        // button image.
                        component_AndroidAppDetails.c_image_url_button_1 = UploadTemplateManager.ConvertApppic((string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Apppic], IlYQNUbRNj.ID);
                    }
                    // All six picture slots go through ConvertImages with the same ID argument,
                    // one column per slot (Pic1img to picture_1 and so on up to Pic6img).
                    component_AndroidAppDetails.c_image_url_picture_1 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Pic1img], IlYQNUbRNj.ID);
                    component_AndroidAppDetails.c_image_url_picture_2 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Pic2img], IlYQNUbRNj.ID);
                    component_AndroidAppDetails.c_image_url_picture_3 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Pic3img], IlYQNUbRNj.ID);
                    component_AndroidAppDetails.c_image_url_picture_4 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Pic4img], IlYQNUbRNj.ID);
                    component_AndroidAppDetails.c_image_url_picture_5 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Pic5img], IlYQNUbRNj.ID);
                    component_AndroidAppDetails.c_image_url_picture_6 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Pic6img], IlYQNUbRNj.ID);
                    component_AndroidAppDetails.c_text_button_1 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Desc];
                    component_AndroidAppDetails.c_text_text_3 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Tag1];
                    component_AndroidAppDetails.c_text_text_4 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Tag2];
                    component_AndroidAppDetails.c_text_text_2 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Longdesc];
                    // Tied to the same num as the icon branch. For example, a stored channel id
                    // that parses to 12345 gives "12345" here and the raw Apppic above, while an
                    // id that parses to 0 gives null here and a converted Apppic.
                    component_AndroidAppDetails.c_button_id_button_1 = ((num > 0) ? num.ToString() : null);
                    component_AndroidAppDetails.c_text_text_1 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Appname];
                    component_AndroidAppDetails.c_package_name_button_1 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Apppackagename];
                    component_AndroidAppDetails.c_download_url_button_1 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Appdownloadurl];
                    component_AndroidAppDetails.c_package_version_button_1 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Appversionname];
                    component_AndroidAppDetails.c_text_text_5 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Appdeveloper];
                    component_AndroidAppDetails.c_click_url_link_1 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Appprivacy];
                    component_AndroidAppDetails.c_click_url_link_2 = (string)item[(SqlColumn)ComponentAndroidAppDetailEditor.Apppermission];
                    // The typed content object is stored only as a JSON string. Any field left
                    // unset above is serialized according to MyJson's settings.
                    componentEdit.ComponentContent = MyJson.SerializeObject(component_AndroidAppDetails, "");
                    // The level picks which scope property, if any, receives the parsed
                    // ComponentBindings list. The same two checks appear in every reader in this
                    // class.
                    componentEdit.ComponentLevel = (int)item[ComponentAndroidAppDetailEditor.ComponentLevel];
                    if (componentEdit.ComponentLevel == 2)
                    {
                        // Level 2: ComponentBindings is parsed as a JSON array of longs into the
                        // campaign scope, with an empty array passed as the fallback. For example,
                        // "[101,102]" becomes {101, 102}.
                        componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[ComponentAndroidAppDetailEditor.ComponentBindings], new long[0]);
                    }
                    // Level 3: the same bindings column fills the adgroup-type scope instead. For
                    // any other level, neither scope is set and the bindings column is not read.
                    if (componentEdit.ComponentLevel == 3)
                    {
                        componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[ComponentAndroidAppDetailEditor.ComponentBindings], new long[0]);
                    }
                    // Pause is copied as a raw int with no mapping applied.
                    componentEdit.Pause = (int)item[ComponentAndroidAppDetailEditor.Pause];
                    list2.Add(componentEdit);
                }
                // Rows are read into a list first, so a failure partway through produces no
                // partial array. The catch returns null, and the rows already mapped are dropped.
                return list2.ToArray();
            }
            catch (Exception ex)
            {
                // The error is logged under this method's name. Callers only ever see null, never
                // the exception.
                Log.log.Error(nameof(GetAndroidAppDetailComponents), ex);
                return null;
            }
        }

        /// <summary>
        /// Builds ComponentEdit entries for single iOS app download rows. It follows the Android
        /// detail reader, but the Appid column decides the icon branch and the button id, and there
        /// are no picture slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ComponentEdit[] GetIosAppComponents(ETagType tagType, List<long> componentIds)
        {
            try
            {
                // This reader uses its own column set with Select, so columns read below must be
                // in that selection.
                Data.V3.Command command = ComponentIosAppEditor.Select(QL69Lp0e2B);
                command.WhereBuilder = ComponentIosAppEditor.ComponentID == componentIds.ToArray();
                DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
                List<ComponentEdit> list2 = new List<ComponentEdit>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    ComponentEdit componentEdit = new ComponentEdit();
                    componentEdit.ComponentId = (long?)item[(SqlColumn)ComponentIosAppEditor.ComponentID];
                    Component_SingleIOSAppDownload component_SingleIOSAppDownload = new Component_SingleIOSAppDownload();
                    // Appid is parsed the same way as the Android channel id: null, zero or
                    // negative leads to a converted icon and a null button id.
                    long? num = MyConvert.ToLong((string)item[(SqlColumn)ComponentIosAppEditor.Appid], 0L);
                    if (num > 0)
                    {
                        component_SingleIOSAppDownload.c_image_url_button_1 = (string)item[(SqlColumn)ComponentIosAppEditor.Apppic];
                    }
                    else
                    {
                        component_SingleIOSAppDownload.c_image_url_button_1 = UploadTemplateManager.ConvertApppic((string)item[(SqlColumn)ComponentIosAppEditor.Apppic], IlYQNUbRNj.ID);
                    }
                    // The mapping here differs from the detail readers: Appname goes to
                    // c_text_button_1 and Desc to c_text_text_1, while the detail readers do the
                    // reverse.
                    component_SingleIOSAppDownload.c_text_button_1 = (string)item[(SqlColumn)ComponentIosAppEditor.Appname];
                    component_SingleIOSAppDownload.c_text_text_1 = (string)item[(SqlColumn)ComponentIosAppEditor.Desc];
                    // Tag1 and Tag2 fill text slots 2 and 3 here, while the detail readers use
                    // slots 3 and 4 because slot 2 holds Longdesc there.
                    component_SingleIOSAppDownload.c_text_text_2 = (string)item[(SqlColumn)ComponentIosAppEditor.Tag1];
                    component_SingleIOSAppDownload.c_text_text_3 = (string)item[(SqlColumn)ComponentIosAppEditor.Tag2];
                    // For example, an Appid stored as "987654" gives button id "987654" and the
                    // raw Apppic, while "0" gives a null button id.
                    component_SingleIOSAppDownload.c_button_id_button_1 = ((num > 0) ? num.ToString() : null);
                    component_SingleIOSAppDownload.c_download_url_button_1 = (string)item[(SqlColumn)ComponentIosAppEditor.Appdownloadurl];
                    // Only Appname, Desc, the two tags, icon, button id and download URL are
                    // serialized for this kind.
                    componentEdit.ComponentContent = MyJson.SerializeObject(component_SingleIOSAppDownload, "");
                    componentEdit.ComponentLevel = (int)item[ComponentIosAppEditor.ComponentLevel];
                    // The same level-to-scope rule applies: 2 fills the campaign scope, 3 fills
                    // the adgroup-type scope, and any other level leaves both unset.
                    if (componentEdit.ComponentLevel == 2)
                    {
                        componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[ComponentIosAppEditor.ComponentBindings], new long[0]);
                    }
                    if (componentEdit.ComponentLevel == 3)
                    {
                        componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[ComponentIosAppEditor.ComponentBindings], new long[0]);
                    }
                    componentEdit.Pause = (int)item[ComponentIosAppEditor.Pause];
                    list2.Add(componentEdit);
                }
                // An empty result gives an empty array. Any exception while reading or mapping a
                // row gives null through the catch below.
                return list2.ToArray();
            }
            catch (Exception ex)
            {
                Log.log.Error(nameof(GetIosAppComponents), ex);
                return null;
            }
        }

        /// <summary>
        /// Builds ComponentEdit entries for iOS app detail rows. Its layout matches the Android
        /// detail reader (icon, six converted pictures, name, description, tags, long description),
        /// but Appid drives the icon branch and the button id, and no package, version, developer,
        /// privacy or permission fields are filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ComponentEdit[] GetIosAppDetailComponents(ETagType tagType, List<long> componentIds)
        {
            try
            {
                Data.V3.Command command = ComponentIosAppDetailEditor.Select(njj94XnXwS);
                command.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == componentIds.ToArray();
                DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
                List<ComponentEdit> list2 = new List<ComponentEdit>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    ComponentEdit componentEdit = new ComponentEdit();
                    componentEdit.ComponentId = (long?)item[(SqlColumn)ComponentIosAppDetailEditor.ComponentID];
                    Component_IOSAppDetails component_IOSAppDetails = new Component_IOSAppDetails();
                    // Parsing and branching on Appid work exactly as in the single iOS app reader.
                    long? num = MyConvert.ToLong((string)item[(SqlColumn)ComponentIosAppDetailEditor.Appid], 0L);
                    if (num > 0)
                    {
                        component_IOSAppDetails.c_image_url_button_1 = (string)item[(SqlColumn)ComponentIosAppDetailEditor.Apppic];
                    }
                    else
                    {
                        component_IOSAppDetails.c_image_url_button_1 = UploadTemplateManager.ConvertApppic((string)item[(SqlColumn)ComponentIosAppDetailEditor.Apppic], IlYQNUbRNj.ID);
                    }
                    // Each picture column is converted with IlYQNUbRNj.ID in the same way as the
                    // Android detail pictures.
                    component_IOSAppDetails.c_image_url_picture_1 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentIosAppDetailEditor.Pic1img], IlYQNUbRNj.ID);
                    component_IOSAppDetails.c_image_url_picture_2 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentIosAppDetailEditor.Pic2img], IlYQNUbRNj.ID);
                    component_IOSAppDetails.c_image_url_picture_3 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentIosAppDetailEditor.Pic3img], IlYQNUbRNj.ID);
                    component_IOSAppDetails.c_image_url_picture_4 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentIosAppDetailEditor.Pic4img], IlYQNUbRNj.ID);
                    component_IOSAppDetails.c_image_url_picture_5 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentIosAppDetailEditor.Pic5img], IlYQNUbRNj.ID);
                    component_IOSAppDetails.c_image_url_picture_6 = UploadTemplateManager.ConvertImages((string)item[(SqlColumn)ComponentIosAppDetailEditor.Pic6img], IlYQNUbRNj.ID);
                    // As in the Android detail reader, Appname is the first text and Desc is the
                    // button text, with Longdesc in text slot 2.
                    component_IOSAppDetails.c_text_text_1 = (string)item[(SqlColumn)ComponentIosAppDetailEditor.Appname];
                    component_IOSAppDetails.c_text_button_1 = (string)item[(SqlColumn)ComponentIosAppDetailEditor.Desc];
                    component_IOSAppDetails.c_text_text_3 = (string)item[(SqlColumn)ComponentIosAppDetailEditor.Tag1];
                    component_IOSAppDetails.c_text_text_4 = (string)item[(SqlColumn)ComponentIosAppDetailEditor.Tag2];
                    component_IOSAppDetails.c_text_text_2 = (string)item[(SqlColumn)ComponentIosAppDetailEditor.Longdesc];
                    component_IOSAppDetails.c_button_id_button_1 = ((num > 0) ? num.ToString() : null);
                    component_IOSAppDetails.c_download_url_button_1 = (string)item[(SqlColumn)ComponentIosAppDetailEditor.Appdownloadurl];
                    // The serialized Component_IOSAppDetails is the only content stored on the
                    // edit entry.
                    componentEdit.ComponentContent = MyJson.SerializeObject(component_IOSAppDetails, "");
                    componentEdit.ComponentLevel = (int)item[ComponentIosAppDetailEditor.ComponentLevel];
                    if (componentEdit.ComponentLevel == 2)
                    {
                        componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[ComponentIosAppDetailEditor.ComponentBindings], new long[0]);
                    }
                    if (componentEdit.ComponentLevel == 3)
                    {
                        componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[ComponentIosAppDetailEditor.ComponentBindings], new long[0]);
                    }
                    componentEdit.Pause = (int)item[ComponentIosAppDetailEditor.Pause];
                    list2.Add(componentEdit);
                }
                return list2.ToArray();
            }
            catch (Exception ex)
            {
                // Failures are logged under this method's name and reported to callers as null.
                Log.log.Error(nameof(GetIosAppDetailComponents), ex);
                return null;
            }
        }

        /// <summary>
        /// Builds ComponentEdit entries for telephone rows. The content has only a button text and
        /// a click target taken from the Telphone column, and no image or id conversion takes
        /// place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ComponentEdit[] GetPhoneComponents(ETagType tagType, List<long> componentIds)
        {
            try
            {
                Data.V3.Command command = ComponentPhoneEditor.Select(ffs9dBDbxs);
                command.WhereBuilder = ComponentPhoneEditor.ComponentID == componentIds.ToArray();
                DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
                List<ComponentEdit> list2 = new List<ComponentEdit>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    ComponentEdit componentEdit = new ComponentEdit();
                    componentEdit.ComponentId = (long?)item[(SqlColumn)ComponentPhoneEditor.ComponentID];
                    // The content object is held as object, because only its serialized JSON is
                    // kept.
                    object obj = new Component_Telephone
                    {
                        c_text = (string)item[(SqlColumn)ComponentPhoneEditor.ButtonText],
                        c_click_url = (string)item[(SqlColumn)ComponentPhoneEditor.Telphone]
                    };
                    componentEdit.ComponentContent = MyJson.SerializeObject(obj, "");
                    componentEdit.ComponentLevel = (int)item[ComponentPhoneEditor.ComponentLevel];
                    // The level handling is the same as in the other readers, since the bindings
                    // column and its meaning are shared across kinds.
                    if (componentEdit.ComponentLevel == 2)
                    {
                        componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[ComponentPhoneEditor.ComponentBindings], new long[0]);
                    }
                    if (componentEdit.ComponentLevel == 3)
                    {
                        componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[ComponentPhoneEditor.ComponentBindings], new long[0]);
                    }
                    componentEdit.Pause = (int)item[ComponentPhoneEditor.Pause];
                    list2.Add(componentEdit);
                }
                // This returns an empty array when no ids match and null only when an exception
                // occurred.
                return list2.ToArray();
            }
            catch (Exception ex)
            {
                // Logged under this method's name before returning null.
                Log.log.Error(nameof(GetPhoneComponents), ex);
                return null;
            }
        }

        /// <summary>
        /// Builds ComponentEdit entries for form rows. The tip and three form-content columns fill
        /// text slots 1 to 4 in that order, and ButtonText fills the button text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ComponentEdit[] GetFormComponents(ETagType tagType, List<long> componentIds)
        {
            try
            {
                Data.V3.Command command = ComponentFormEditor.Select(uTq96caOuG);
                command.WhereBuilder = ComponentFormEditor.ComponentID == componentIds.ToArray();
                DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
                List<ComponentEdit> list2 = new List<ComponentEdit>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    ComponentEdit componentEdit = new ComponentEdit();
                    componentEdit.ComponentId = (long?)item[(SqlColumn)ComponentFormEditor.ComponentID];
                    // FormContent1 to FormContent3 map to c_text_text_2 to c_text_text_4, shifted
                    // by one because slot 1 holds Tip.
                    object obj = new Component_Form
                    {
                        c_text_text_1 = (string)item[(SqlColumn)ComponentFormEditor.Tip],
                        c_text_text_2 = (string)item[(SqlColumn)ComponentFormEditor.FormContent1],
                        c_text_text_3 = (string)item[(SqlColumn)ComponentFormEditor.FormContent2],
                        c_text_text_4 = (string)item[(SqlColumn)ComponentFormEditor.FormContent3],
                        c_text_button_1 = (string)item[(SqlColumn)ComponentFormEditor.ButtonText]
                    };
                    componentEdit.ComponentContent = MyJson.SerializeObject(obj, "");
                    // Level 2 and level 3 bindings are parsed the same way as in every other
                    // reader here.
                    componentEdit.ComponentLevel = (int)item[ComponentFormEditor.ComponentLevel];
                    if (componentEdit.ComponentLevel == 2)
                    {
                        componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[ComponentFormEditor.ComponentBindings], new long[0]);
                    }
                    if (componentEdit.ComponentLevel == 3)
                    {
                        componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[ComponentFormEditor.ComponentBindings], new long[0]);
                    }
                    componentEdit.Pause = (int)item[ComponentFormEditor.Pause];
                    list2.Add(componentEdit);
                }
                // The form entries come back in reader order, one per matching row.
                return list2.ToArray();
            }
            catch (Exception ex)
            {
                // Logged under this method's name, and the caller gets null in place of a partial
                // list.
                Log.log.Error(nameof(GetFormComponents), ex);
                return null;
            }
        }

        /// <summary>
        /// Builds ComponentEdit entries for long-chain rows. The content is a text and click URL
        /// pair serialized as a Component_ShortSubchain object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ComponentEdit[] GetLongChainComponents(ETagType tagType, List<long> componentIds)
        {
            try
            {
                Data.V3.Command command = ComponentLongChainEditor.Select(A3d9JJAZR9);
                command.WhereBuilder = ComponentLongChainEditor.ComponentID == componentIds.ToArray();
                DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
                List<ComponentEdit> list2 = new List<ComponentEdit>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    ComponentEdit componentEdit = new ComponentEdit();
                    componentEdit.ComponentId = (long?)item[(SqlColumn)ComponentList.ComponentId];
                    // Only Text and Click_url are carried into the content, and both are copied
                    // without conversion.
                    object obj = new Component_ShortSubchain
                    {
                        c_text = (string)item[(SqlColumn)ComponentLongChainEditor.Text],
                        c_click_url = (string)item[(SqlColumn)ComponentLongChainEditor.Click_url]
                    };
                    componentEdit.ComponentContent = MyJson.SerializeObject(obj, "");
                    // Level and bindings follow the same rule as the other readers: 2 fills the
                    // campaign scope, 3 fills the adgroup-type scope.
                    componentEdit.ComponentLevel = (int)item[ComponentLongChainEditor.ComponentLevel];
                    if (componentEdit.ComponentLevel == 2)
                    {
                        componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>((string)item[ComponentLongChainEditor.ComponentBindings], new long[0]);
                    }
                    if (componentEdit.ComponentLevel == 3)
                    {
                        componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>((string)item[ComponentLongChainEditor.ComponentBindings], new long[0]);
                    }
                    componentEdit.Pause = (int)item[ComponentLongChainEditor.Pause];
                    list2.Add(componentEdit);
                }
                // This yields an empty array when nothing matches the ids.
                return list2.ToArray();
            }
            catch (Exception ex)
            {
                // Logged under this method's name, after which the method returns null.
                Log.log.Error(nameof(GetLongChainComponents), ex);
                return null;
            }
        }
    }
}
