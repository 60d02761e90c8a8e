namespace Prilarix.Data.V3.Huichuan
{
    // The keys 032 Component.SearchThreePic.cs gives its display and export maps: each its column's Name (titles clash:
    // DayCostState/PaidState), but the member's own name for Purchase_conversion (its "Ug" is created as CPC's "ug"
    // column, so its Name is CPC's) and LocalStatus (the editor's EditorTag, LocalStatus and Repeat are all created with
    // the name "", the key EditorTag already takes); the *_conversion_num keys are those of Display, Click and Cost.
    public partial class ComponentReport
    {
        public string Display_conversion_numTxt => Display.Name;
        public string Click_conversion_numTxt => Click.Name;
        public string Cost_conversion_numTxt => Cost.Name;
        public string AcceptAmountTxt => AcceptAmount.Name;
        public string Activate_conversionTxt => Activate_conversion.Name;
        public string Activate_cpaTxt => Activate_cpa.Name;
        public string Activate_cvrTxt => Activate_cvr.Name;
        public string AddToCartApi_conversionTxt => AddToCartApi_conversion.Name;
        public string AddToCartApi_cpaTxt => AddToCartApi_cpa.Name;
        public string AddToCartApi_cvrTxt => AddToCartApi_cvr.Name;
        public string AddToCart_conversionTxt => AddToCart_conversion.Name;
        public string AddToCart_cpaTxt => AddToCart_cpa.Name;
        public string AddToCart_cvrTxt => AddToCart_cvr.Name;
        public string AddToWishlist_conversionTxt => AddToWishlist_conversion.Name;
        public string AddToWishlist_cpaTxt => AddToWishlist_cpa.Name;
        public string AddToWishlist_cvrTxt => AddToWishlist_cvr.Name;
        public string AmountTxt => Amount.Name;
        public string AttachCreative_formCtrTxt => AttachCreative_formCtr.Name;
        public string AttachCreative_formSubmitTxt => AttachCreative_formSubmit.Name;
        public string AttachCreative_phoneClickTxt => AttachCreative_phoneClick.Name;
        public string AttachCreative_phoneCtrTxt => AttachCreative_phoneCtr.Name;
        public string BindingConversionTxt => BindingConversion.Name;
        public string BindingCpaTxt => BindingCpa.Name;
        public string BindingCvrTxt => BindingCvr.Name;
        public string CPCTxt => CPC.Name;
        public string CPMTxt => CPM.Name;
        public string CTRTxt => CTR.Name;
        public string CompleteRegistrationApi_conversionTxt => CompleteRegistrationApi_conversion.Name;
        public string CompleteRegistrationApi_cpaTxt => CompleteRegistrationApi_cpa.Name;
        public string CompleteRegistrationApi_cvrTxt => CompleteRegistrationApi_cvr.Name;
        public string CompleteRegistration_conversionTxt => CompleteRegistration_conversion.Name;
        public string CompleteRegistration_cpaTxt => CompleteRegistration_cpa.Name;
        public string CompleteRegistration_cvrTxt => CompleteRegistration_cvr.Name;
        public string Consult_conversionTxt => Consult_conversion.Name;
        public string Consult_cpaTxt => Consult_cpa.Name;
        public string Consult_cvrTxt => Consult_cvr.Name;
        public string DayCostStateTxt => DayCostState.Name;
        public string DeepBindingConversionTxt => DeepBindingConversion.Name;
        public string DeepBindingCpaTxt => DeepBindingCpa.Name;
        public string DeepBindingCvrTxt => DeepBindingCvr.Name;
        public string DownloadCreate_conversionTxt => DownloadCreate_conversion.Name;
        public string DownloadCreate_cpaTxt => DownloadCreate_cpa.Name;
        public string DownloadCreate_cvrTxt => DownloadCreate_cvr.Name;
        public string Download_conversionTxt => Download_conversion.Name;
        public string Download_cpaTxt => Download_cpa.Name;
        public string Download_cvrTxt => Download_cvr.Name;
        public string Downloaded_conversionTxt => Downloaded_conversion.Name;
        public string Downloaded_cpaTxt => Downloaded_cpa.Name;
        public string Downloaded_cvrTxt => Downloaded_cvr.Name;
        public string FormSubmit_conversionTxt => FormSubmit_conversion.Name;
        public string FormSubmit_cpaTxt => FormSubmit_cpa.Name;
        public string FormSubmit_cvrTxt => FormSubmit_cvr.Name;
        public string InitiateCheckout_conversionTxt => InitiateCheckout_conversion.Name;
        public string InitiateCheckout_cpaTxt => InitiateCheckout_cpa.Name;
        public string InitiateCheckout_cvrTxt => InitiateCheckout_cvr.Name;
        public string Other_conversionTxt => Other_conversion.Name;
        public string Other_cpaTxt => Other_cpa.Name;
        public string Other_cvrTxt => Other_cvr.Name;
        public string PaidStateTxt => PaidState.Name;
        public string Phone_conversionTxt => Phone_conversion.Name;
        public string Phone_cpaTxt => Phone_cpa.Name;
        public string Phone_cvrTxt => Phone_cvr.Name;
        public string PurchaseApi_conversionTxt => PurchaseApi_conversion.Name;
        public string PurchaseApi_cpaTxt => PurchaseApi_cpa.Name;
        public string PurchaseApi_cvrTxt => PurchaseApi_cvr.Name;
        public string Purchase_conversionTxt => nameof(Purchase_conversion);
        public string Purchase_cpaTxt => Purchase_cpa.Name;
        public string Purchase_cvrTxt => Purchase_cvr.Name;
        public string Retained_conversionTxt => Retained_conversion.Name;
        public string Retained_cpaTxt => Retained_cpa.Name;
        public string Retained_cvrTxt => Retained_cvr.Name;
        public string Scheme_cpaTxt => Scheme_cpa.Name;
        public string Scheme_cvrTxt => Scheme_cvr.Name;
        public string Scheme_schemeNumTxt => Scheme_schemeNum.Name;
        public string Search_conversionTxt => Search_conversion.Name;
        public string Search_cpaTxt => Search_cpa.Name;
        public string Search_cvrTxt => Search_cvr.Name;
        public string SevenDayConsumeTxt => SevenDayConsume.Name;
        public string SevenDayConversionTxt => SevenDayConversion.Name;
        public string SevenDayCostStateTxt => SevenDayCostState.Name;
        public string SevenDayCpaTxt => SevenDayCpa.Name;
        public string SevenDayCvrTxt => SevenDayCvr.Name;
        public string SevenDayDeepConversionTxt => SevenDayDeepConversion.Name;
        public string SevenDayDeepCpaTxt => SevenDayDeepCpa.Name;
        public string SevenDayDeepCvrTxt => SevenDayDeepCvr.Name;
        public string Video_effectPlayCpaTxt => Video_effectPlayCpa.Name;
        public string Video_effectPlayCvrTxt => Video_effectPlayCvr.Name;
        public string Video_effectPlayNumTxt => Video_effectPlayNum.Name;
        public string Video_finishPlayCpaTxt => Video_finishPlayCpa.Name;
        public string Video_finishPlayCvrTxt => Video_finishPlayCvr.Name;
        public string Video_p100PlayNumTxt => Video_p100PlayNum.Name;
        public string Video_p25PlayNumTxt => Video_p25PlayNum.Name;
        public string Video_p50PlayNumTxt => Video_p50PlayNum.Name;
        public string Video_p75PlayNumTxt => Video_p75PlayNum.Name;
        public string Video_p90PlayNumTxt => Video_p90PlayNum.Name;
        public string Video_playNumTxt => Video_playNum.Name;
        public string Video_viewTimeCvrTxt => Video_viewTimeCvr.Name;
        public string ViewContent_conversionTxt => ViewContent_conversion.Name;
        public string ViewContent_cpaTxt => ViewContent_cpa.Name;
        public string ViewContent_cvrTxt => ViewContent_cvr.Name;
    }

    // The editor keys of the same maps: each column's Name.
    public partial class ComponentSearchThreePicEditor
    {
        public string LocalStatusTxt => nameof(LocalStatus);
        public string PauseTxt => Pause.Name;
        public string StatusTxt => Status.Name;
        public string ComponentLevelTxt => ComponentLevel.Name;
        public string ImageUrl1Txt => ImageUrl1.Name;
        public string ImageUrl2Txt => ImageUrl2.Name;
        public string ImageUrl3Txt => ImageUrl3.Name;
    }
}
