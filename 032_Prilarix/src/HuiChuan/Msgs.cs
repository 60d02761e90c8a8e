namespace Prilarix.HuiChuan
{
    /// <summary>
    /// The captions BSEMSeniorImgLink.ColumnSets names by resource key (no resource file for them is in the
    /// sources). Each column caption is the same string-table entry that the built sibling families
    /// (BSEMSeniorNebulaBanner.ColumnSets, BSEMHunter.ColumnSets, BSEMSeniorAndroidDetail.ColumnSets, BSEMSenitorLabeltext.ColumnSets) put
    /// beside the same column in their DisplayColumn/ExportColumn maps; they stay lookups. The four
    /// progress captions (hcmanage_Statistics_*) have no such counterpart: each returns its own name,
    /// as HRes does.
    /// </summary>
    internal static class Msgs
    {
        internal static string hcmanage_Statistics_account => nameof(hcmanage_Statistics_account);
        internal static string hcmanage_Statistics_plan => nameof(hcmanage_Statistics_plan);
        internal static string hcmanage_Statistics_group => nameof(hcmanage_Statistics_group);
        internal static string hcmanage_Statistics_ideaReportStatis => nameof(hcmanage_Statistics_ideaReportStatis);

        internal static string hcmanage_Comm_AccountId => StringResources.StringLookup.GetMessage(113752);
        internal static string hcmanage_Comm_AccountName => StringResources.StringLookup.GetMessage(113774);
        internal static string hcmanage_Comm_GroupId => StringResources.StringLookup.GetMessage(120696);
        internal static string hcmanage_Comm_GroupName => StringResources.StringLookup.GetMessage(3866);
        internal static string hcmanage_Comm_PlanId => StringResources.StringLookup.GetMessage(113800);
        internal static string hcmanage_Comm_PlanName => StringResources.StringLookup.GetMessage(4594);
        internal static string hcmanage_Comm_RepeatType => StringResources.StringLookup.GetMessage(134504);
        internal static string hcmanage_Comm_eitorState => StringResources.StringLookup.GetMessage(26284);
        internal static string hcmanage_Comm_eitorType => StringResources.StringLookup.GetMessage(25712);
        internal static string hcmanage_Comm_HuiChuanProductState => StringResources.StringLookup.GetMessage(25758);
        internal static string hcmanage_Comm_serve => StringResources.StringLookup.GetMessage(25744);
        internal static string hcmanage_Comm_appdow => StringResources.StringLookup.GetMessage(134526);
        internal static string hcmanage_Comm_Id => StringResources.StringLookup.GetMessage(26268);
        internal static string hcmanage_Comm_Time => StringResources.StringLookup.GetMessage(134560);
        internal static string hcmanage_Comm_picrelation => StringResources.StringLookup.GetMessage(134584);
        internal static string hcmanage_Comm_tellrelation => StringResources.StringLookup.GetMessage(7298);
        internal static string hcmanage_Comm_negative => StringResources.StringLookup.GetMessage(134622);
        internal static string hcmanage_Comm_creativeType => StringResources.StringLookup.GetMessage(25922);
        // Image: the sibling editors' Picimg column
        internal static string hcmanage_Comm_image => StringResources.StringLookup.GetMessage(6612);
        internal static string hcmanage_Comm_title => StringResources.StringLookup.GetMessage(4434);
        // Desc: the sibling editors' Desctext column
        internal static string hcmanage_Comm_describe => StringResources.StringLookup.GetMessage(4486);
        internal static string hcmanage_Comm_showlonk => StringResources.StringLookup.GetMessage(4506);
        internal static string hcmanage_Comm_destaddress => StringResources.StringLookup.GetMessage(3716);
        // SubChain1: the sibling editors' Subpathtext_1 column
        internal static string hcmanage_Comm_stalldestaddress => StringResources.StringLookup.GetMessage(7334);
        // Targeturl1: the sibling editors' Subpathurl_1 column
        internal static string hcmanage_Comm_destaddress1 => StringResources.StringLookup.GetMessage(6238);
        // SubChain2: the sibling editors' Subpathtext_2 column
        internal static string hcmanage_Comm_stalldestaddress2 => StringResources.StringLookup.GetMessage(7364);
        // Targeturl2: the sibling editors' Subpathurl_2 column
        internal static string hcmanage_Comm_destaddress2 => StringResources.StringLookup.GetMessage(6418);
        internal static string hcmanage_Comm_display => StringResources.StringLookup.GetMessage(114314);
        internal static string hcmanage_Comm_click => StringResources.StringLookup.GetMessage(114332);
        internal static string hcmanage_Comm_cost => StringResources.StringLookup.GetMessage(114346);
        internal static string hcmanage_Comm_Conversion_bind_deep => StringResources.StringLookup.GetMessage(114358);
        internal static string hcmanage_Comm_Conversion_bind => StringResources.StringLookup.GetMessage(114404);
        internal static string hcmanage_Comm_Conversion_dow => StringResources.StringLookup.GetMessage(114442);
        internal static string hcmanage_Comm_Conversion_downed => StringResources.StringLookup.GetMessage(114496);
        internal static string hcmanage_Comm_Conversion_activite => StringResources.StringLookup.GetMessage(114542);
        internal static string hcmanage_Comm_Conversion_registr => StringResources.StringLookup.GetMessage(114584);
        internal static string hcmanage_Comm_Conversion_add => StringResources.StringLookup.GetMessage(114656);
        internal static string hcmanage_Comm_Conversion_buy => StringResources.StringLookup.GetMessage(114706);
        internal static string hcmanage_Comm_Conversion_retained => StringResources.StringLookup.GetMessage(114754);
        internal static string hcmanage_Comm_Conversion_view => StringResources.StringLookup.GetMessage(114796);
        internal static string hcmanage_Comm_Conversion_search => StringResources.StringLookup.GetMessage(114844);
        internal static string hcmanage_Comm_Conversion_announcement => StringResources.StringLookup.GetMessage(114882);
        internal static string hcmanage_Comm_Conversion_tell => StringResources.StringLookup.GetMessage(114928);
        internal static string hcmanage_Comm_Conversion_dow_shell => StringResources.StringLookup.GetMessage(114964);
        internal static string hcmanage_Comm_Conversion_add_shell => StringResources.StringLookup.GetMessage(115006);
        internal static string hcmanage_Comm_Conversion_add_like => StringResources.StringLookup.GetMessage(115050);
        internal static string hcmanage_Comm_Conversion_order_pay => StringResources.StringLookup.GetMessage(115102);
        internal static string hcmanage_Comm_Conversion_buy_shell => StringResources.StringLookup.GetMessage(115160);
        internal static string hcmanage_Comm_Conversion_registr_shell => StringResources.StringLookup.GetMessage(115202);
        internal static string hcmanage_Comm_Conversion_consult => StringResources.StringLookup.GetMessage(115268);
        internal static string hcmanage_Comm_Conversion_other => StringResources.StringLookup.GetMessage(115308);
        internal static string hcmanage_Comm_Conversion_scheme => StringResources.StringLookup.GetMessage(115344);
        internal static string hcmanage_Comm_Conversion_call => StringResources.StringLookup.GetMessage(115380);
        internal static string hcmanage_Comm_Conversion_scheme_detail => StringResources.StringLookup.GetMessage(115434);
        internal static string hcmanage_Comm_Conversion_7day_detail => StringResources.StringLookup.GetMessage(113846);
        internal static string hcmanage_Comm_Conversion_7day_convert => StringResources.StringLookup.GetMessage(113880);
        internal static string hcmanage_Comm_Conversion_7day_expenstatus => StringResources.StringLookup.GetMessage(115488);
        internal static string hcmanage_Comm_Conversion_7day_convertstatus_deep => StringResources.StringLookup.GetMessage(115526);
        internal static string hcmanage_Comm_Conversion_7day_expenstatus_detail => StringResources.StringLookup.GetMessage(115574);
        internal static string hcmanage_Comm_Conversion_seven_cost => StringResources.StringLookup.GetMessage(113998);
        internal static string hcmanage_Comm_Conversion_seven_costStatus => StringResources.StringLookup.GetMessage(114026);
        internal static string hcmanage_Comm_Conversion_seven_amount => StringResources.StringLookup.GetMessage(114048);
        internal static string hcmanage_Comm_Conversion_video_play => StringResources.StringLookup.GetMessage(115602);
        internal static string hcmanage_Comm_Conversion_video_effectPlayNum => StringResources.StringLookup.GetMessage(115632);
        internal static string hcmanage_Comm_Conversion_video_p25PlayNum => StringResources.StringLookup.GetMessage(115674);
        internal static string hcmanage_Comm_Conversion_video_p50PlayNum => StringResources.StringLookup.GetMessage(115710);
        internal static string hcmanage_Comm_Conversion_video_p75PlayNum => StringResources.StringLookup.GetMessage(115746);
        internal static string hcmanage_Comm_Conversion_video_p90PlayNum => StringResources.StringLookup.GetMessage(115782);
        internal static string hcmanage_Comm_Conversion_video_p100PlayNum => StringResources.StringLookup.GetMessage(115818);
        internal static string hcmanage_Comm_Conversion_viewTimeCvr => StringResources.StringLookup.GetMessage(115856);
        internal static string hcmanage_Comm_hcmanage_Comm_Conversion_cvr_bind => StringResources.StringLookup.GetMessage(115924);
        internal static string hcmanage_Comm_Conversion_cost_bind => StringResources.StringLookup.GetMessage(115948);
        internal static string hcmanage_Comm_Conversion_cvr_bind_deep => StringResources.StringLookup.GetMessage(115972);
        internal static string hcmanage_Comm_Conversion_cost_bind_deep => StringResources.StringLookup.GetMessage(116004);
        internal static string hcmanage_Comm_Conversion_cvr_dow => StringResources.StringLookup.GetMessage(116036);
        internal static string hcmanage_Comm_Conversion_cost_dow => StringResources.StringLookup.GetMessage(116076);
        internal static string hcmanage_Comm_Conversion_cvr_downed => StringResources.StringLookup.GetMessage(116116);
        internal static string hcmanage_Comm_Conversion_cost_downed => StringResources.StringLookup.GetMessage(116148);
        internal static string hcmanage_Comm_Conversion_cvr_activate => StringResources.StringLookup.GetMessage(116180);
        internal static string hcmanage_Comm_Conversion_cost_activate => StringResources.StringLookup.GetMessage(116208);
        internal static string hcmanage_Comm_Conversion_cvr_register => StringResources.StringLookup.GetMessage(116236);
        internal static string hcmanage_Comm_Conversion_cost_register => StringResources.StringLookup.GetMessage(116294);
        internal static string hcmanage_Comm_Conversion_cvr_add => StringResources.StringLookup.GetMessage(116352);
        internal static string hcmanage_Comm_Conversion_cost_add => StringResources.StringLookup.GetMessage(116388);
        internal static string hcmanage_Comm_Conversion_cvr_buy => StringResources.StringLookup.GetMessage(116424);
        internal static string hcmanage_Comm_Conversion_cost_buy => StringResources.StringLookup.GetMessage(116458);
        internal static string hcmanage_Comm_Conversion_cvr_retained => StringResources.StringLookup.GetMessage(116492);
        internal static string hcmanage_Comm_Conversion_cost_retained => StringResources.StringLookup.GetMessage(116520);
        internal static string hcmanage_Comm_Conversion_cvr_view => StringResources.StringLookup.GetMessage(116548);
        internal static string hcmanage_Comm_Conversion_cost_view => StringResources.StringLookup.GetMessage(116582);
        internal static string hcmanage_Comm_Conversion_cvr_search => StringResources.StringLookup.GetMessage(116616);
        internal static string hcmanage_Comm_Conversion_cost_search => StringResources.StringLookup.GetMessage(116640);
        internal static string hcmanage_Comm_Conversion_cvr_reference => StringResources.StringLookup.GetMessage(116664);
        internal static string hcmanage_Comm_Conversion_cost_reference => StringResources.StringLookup.GetMessage(116696);
        internal static string hcmanage_Comm_Conversion_cvr_tell => StringResources.StringLookup.GetMessage(116728);
        internal static string hcmanage_Comm_Conversion_cost_tell => StringResources.StringLookup.GetMessage(116750);
        internal static string hcmanage_Comm_Conversion_cvr_dow_shell => StringResources.StringLookup.GetMessage(116772);
        internal static string hcmanage_Comm_Conversion_cost_dow_shell => StringResources.StringLookup.GetMessage(116800);
        internal static string hcmanage_Comm_Conversion_cvr_add_shell => StringResources.StringLookup.GetMessage(116828);
        internal static string hcmanage_Comm_Conversion_cost_add_shell => StringResources.StringLookup.GetMessage(116858);
        internal static string hcmanage_Comm_Conversion_cvr_collention => StringResources.StringLookup.GetMessage(116888);
        internal static string hcmanage_Comm_Conversion_cost_collention => StringResources.StringLookup.GetMessage(116926);
        internal static string hcmanage_Comm_Conversion_cvr_pay => StringResources.StringLookup.GetMessage(116964);
        internal static string hcmanage_Comm_Conversion_cost_pay => StringResources.StringLookup.GetMessage(117008);
        internal static string hcmanage_Comm_Conversion_cvr_buy_shell => StringResources.StringLookup.GetMessage(117052);
        internal static string hcmanage_Comm_Conversion_cost_buy_shell => StringResources.StringLookup.GetMessage(117080);
        internal static string hcmanage_Comm_Conversion_cvr_registr_shell => StringResources.StringLookup.GetMessage(117108);
        internal static string hcmanage_Comm_Conversion_cost_registr_shell => StringResources.StringLookup.GetMessage(117160);
        internal static string hcmanage_Comm_Conversion_cvr_consult => StringResources.StringLookup.GetMessage(117212);
        internal static string hcmanage_Comm_Conversion_cost_consult => StringResources.StringLookup.GetMessage(117238);
        internal static string hcmanage_Comm_Conversion_cvr_other => StringResources.StringLookup.GetMessage(117264);
        internal static string hcmanage_Comm_Conversion_cost_other => StringResources.StringLookup.GetMessage(117286);
        internal static string hcmanage_Comm_Conversion_cvr_scheme => StringResources.StringLookup.GetMessage(117308);
        internal static string hcmanage_Comm_Conversion_cost_scheme => StringResources.StringLookup.GetMessage(117332);
        internal static string hcmanage_Comm_Conversion_cvr_seven => StringResources.StringLookup.GetMessage(117356);
        internal static string hcmanage_Comm_Conversion_cost_seven => StringResources.StringLookup.GetMessage(117382);
        internal static string hcmanage_Comm_Conversion_cvr_seven_deep => StringResources.StringLookup.GetMessage(117408);
        internal static string hcmanage_Comm_Conversion_cost_seven_deep => StringResources.StringLookup.GetMessage(117442);
        internal static string hcmanage_Comm_Conversion_cost_video_effectPlayCvr => StringResources.StringLookup.GetMessage(117476);
        internal static string hcmanage_Comm_Conversion_cost_video_effectPlayCpa => StringResources.StringLookup.GetMessage(117518);
        internal static string hcmanage_Comm_Conversion_cost_video_finishPlayCvr => StringResources.StringLookup.GetMessage(117560);
        internal static string hcmanage_Comm_Conversion_cost_video_finishPlayCpa => StringResources.StringLookup.GetMessage(117602);
        internal static string hcmanage_Comm_Conversion_cost_attachCreative_phoneCtr => StringResources.StringLookup.GetMessage(117644);
        internal static string hcmanage_Comm_Conversion_cost_attachCreative_formCtr => StringResources.StringLookup.GetMessage(117694);
        internal static string hcmanage_Comm_plat => StringResources.StringLookup.GetMessage(134654);
    }
}
