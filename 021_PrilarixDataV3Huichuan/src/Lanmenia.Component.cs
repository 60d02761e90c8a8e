/*
 * Builds database parameter rows for telephone and form components from a ComponentInfo. Each
 * builder deserializes the component's ComponentContent into a typed content object, falling back
 * to an empty one. It copies the shared component columns and the content fields into a
 * ParameterArray. The bindings column comes from GetComponetBindings, which picks the bound ids
 * from the component level. The telephone builder also looks up a phone library relation for the
 * account and number.
 */
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters CreateComponentTelephone(long accountId, ComponentInfo datas)
        {
            // When Deserialize yields null, an empty Component_Telephone keeps the field reads
            // below from throwing, and the row then holds that object's default values.
            var result = datas.ComponentContent.Deserialize<Component_Telephone>() ?? new Component_Telephone();

            var pa = new ParameterArray
            {
                { HuiChuan.ComponentPhone.ComponentID, datas.ComponentId }, 
                { HuiChuan.ComponentPhone.ComponentLevel, datas.ComponentLevel }, 
                { HuiChuan.ComponentPhone.ComponentTemplateId, datas.StyleType }, 
                { HuiChuan.ComponentPhone.ComponentBindings, GetComponetBindings(accountId, datas) }, 
                { HuiChuan.ComponentPhone.ButtonText, result.c_text }, 
                { HuiChuan.ComponentPhone.Telphone, result.c_click_url },
            };
            // The relation is looked up by account id and the phone number taken from c_click_url,
            // the same value stored in the Telphone column.
            var libRelationshipId = Material.GetPhoneLibRelation(accountId, result.c_click_url);
            pa.Add(HuiChuan.ComponentPhone.PhoneLibRelations, libRelationshipId);
            pa.Add(HuiChuan.ComponentPhone.Pause, datas.Pause);
            pa.Add(HuiChuan.ComponentPhone.Status, datas.Status);
            return pa;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameters CreateComponentForm(long accountId, ComponentInfo datas)
        {
            var result = datas.ComponentContent.Deserialize<Component_Form>() ?? new Component_Form();

            var pa = new ParameterArray
            {
                { HuiChuan.ComponentForm.ComponentID, datas.ComponentId }, 
                { HuiChuan.ComponentForm.ComponentLevel, datas.ComponentLevel }, 
                { HuiChuan.ComponentForm.ComponentTemplateId, datas.StyleType }, 
                { HuiChuan.ComponentForm.ComponentBindings, GetComponetBindings(accountId, datas) },
            };

            // The form's four text fields map in order: c_text_text_1 is the tip, and
            // c_text_text_2 through c_text_text_4 fill FormContent1 to FormContent3.
            pa.Add(HuiChuan.ComponentForm.Tip, result.c_text_text_1);
            pa.Add(HuiChuan.ComponentForm.FormContent1, result.c_text_text_2);
            pa.Add(HuiChuan.ComponentForm.FormContent2, result.c_text_text_3);
            pa.Add(HuiChuan.ComponentForm.FormContent3, result.c_text_text_4);
            pa.Add(HuiChuan.ComponentForm.ButtonText, result.c_text_button_1);
            pa.Add(HuiChuan.ComponentForm.Pause, datas.Pause);
            pa.Add(HuiChuan.ComponentForm.Status, datas.Status);
            return pa;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<long> GetComponetBindings(long accountId, ComponentInfo datas)
        {
            var list = new List<long>();
            // Level 2 binds the campaign scope ids, level 3 binds the ad group type scope ids, and
            // any other level binds just the account; for example, level 1 with account 100 gives
            // [100].
            switch (datas.ComponentLevel)
            {
                case 2:
                    // Copied into a new list, so the result does not share the ComponentInfo
                    // collection; a null scope makes the List constructor throw
                    // ArgumentNullException.
                    list = new List<long>(datas.ComponentCampaignScope);
                    break;
                case 3:
                    list = new List<long>(datas.ComponentAdgroupTypeScope);
                    break;
                default:
                    list.Add(accountId);
                    break;
            }
            return list;
        }

        // The names the component builders of DataMethods.ComponentParameters and .ComponentRows call it by; the list is stored
        // as its JSON text by ParameterArray.Add.
        private List<long> GetComponentBindings(long accountId, ComponentInfo datas) => GetComponetBindings(accountId, datas);
        private List<long> GetComponentBingdingsJson(long accountId, ComponentInfo datas) => GetComponetBindings(accountId, datas);
    }
}
