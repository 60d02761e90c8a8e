/*
 * Builds a fixed pair of MImport rows for the delivery import and copies a group record's columns
 * into an MImport. Both methods belong to the static partial class ExportHelper.
 * CreateSampleImports sets each listed property of each row from RCI7UiLdhuU with a fixed integer
 * key, so the rows depend on no input, and a new list is built on each call. FillGroupColumns
 * reads a DataReaderItem through GroupEditor keys and turns raw values into text on the MImport it
 * is given: a nullable pause flag, a budget string, a nullable delivery mode and an objective
 * code. The two methods share no state, and because both are private, only members of ExportHelper
 * can call them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client.Common
{
    /// <summary>
    /// 投放导入帮助类
    /// </summary>
    public static partial class ExportHelper
    {
        /// <summary>
        /// NoInlining stops the JIT from merging this method into its callers, so it always runs as
        /// its own call. It takes no input and returns two rows, in the order they are added below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<MImport> CreateSampleImports()
        {
            // A new list and new MImport objects are made on every call, so a caller may add to or
            // edit the result without affecting what later calls return.
            List<MImport> list = new List<MImport>();
            // This row ends up at index 0. Every property here gets a different key, and any
            // MImport property not named keeps its default. A new import column should be added to
            // this row and to the second row alike, because both set the same properties in the
            // same order.
            MImport mImport = new MImport
            {
                AccountId = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51474),
                AccName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(50730),
                GroupName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(14928),
                Objective = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(33504),
                GroupBudget = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(50764),
                GroupPause = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51498),
                PlanName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(16180),
                DeliveryMode = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51486),
                OptTarget = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(28236),
                VDelivery = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(43830),
                LandingType = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51508),
                LandingUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(50814),
                GroupTargetUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51522),
                SchemeUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(37708),
                IOSName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51540),
                SelectAndroid = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51558),
                AndroidUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51584),
                AndroidAppName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51610),
                AndroidePackageName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51624),
                Version = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51650),
                Developer = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51664),
                Permission = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51680),
                Privacy = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51698),
                UpdateTime = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51714),
                AppLogo = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51732),
                ConvertType = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51752),
                ConverterName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51764),
                ConverterTarget = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51776),
                PlanCpcBid = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52158),
                BidStarte = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51788),
                DeepBidStarte = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51800),
                VBidType = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51176),
                VAnxT = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51208),
                VChengxT = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51232),
                TrackArgs = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(44330),
                VTargetingName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(44106),
                Audience = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51816),
                ExcludeAudience = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51828),
                Region = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51840),
                RegionPeople = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51854),
                Gender = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51874),
                Age = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51882),
                Platform = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51890),
                NetworkEnv = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51902),
                Interest = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51914),
                Word = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51926),
                Url = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51940),
                App = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51952),
                VConvertFilter = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(44476),
                VAutoTargeting = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(44562),
                PlanBudget = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51966),
                VPlanDate = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51262),
                VPlanTime = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51296),
                PlanPause = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51976),
                IdeaType = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51992),
                IdeaTitle = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(16738),
                IdeaSubTitle = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52004),
                BigPic = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52026),
                SmallPic = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52034),
                ThreePic = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52042),
                ShuPic = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52050),
                HorVideo = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52058),
                VerVideo = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52070),
                TopViewVideo = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52082),
                ProceduralSinglePics = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52104),
                ProceduralThreePics = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52118),
                ProceduralVideos = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52132),
                CommonSource = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(37550),
                IdeaLogo = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51380),
                ShowMode = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(45808),
                ClickMonitorUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(51330),
                ExposureMonitorUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(54918),
                Industry = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(28552),
                IdeaLabel = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(33204),
                IdeaPause = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(52146)
            };
            // Adding this row first makes it index 0; swapping the two Add calls would swap the
            // rows for any code that reads by position.
            list.Add(mImport);
            // This row ends up at index 1. Unlike the first row, it passes key 209342 for
            // GroupPause, PlanPause and IdeaPause, and key 215306 for both VerVideo and
            // TopViewVideo. Each pair or trio comes from the same call, so changing one of those
            // keys separates that field from the others.
            MImport mImport2 = new MImport
            {
                AccountId = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209096),
                AccName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(48248),
                GroupName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209144),
                Objective = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209224),
                GroupBudget = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209274),
                GroupPause = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209342),
                PlanName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209356),
                DeliveryMode = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209438),
                OptTarget = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209512),
                VDelivery = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209546),
                LandingType = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209648),
                LandingUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209768),
                GroupTargetUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209958),
                SchemeUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210094),
                IOSName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210122),
                SelectAndroid = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210186),
                AndroidUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210268),
                AndroidAppName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210368),
                AndroidePackageName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210434),
                Version = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210544),
                Developer = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210646),
                Permission = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210726),
                Privacy = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210840),
                UpdateTime = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(210958),
                AppLogo = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(211078),
                ConvertType = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(211196),
                ConverterName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(211480),
                ConverterTarget = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(211518),
                PlanCpcBid = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(211644),
                BidStarte = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(211662),
                DeepBidStarte = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(211872),
                VBidType = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(212150),
                VAnxT = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(212274),
                VChengxT = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(212406),
                TrackArgs = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(212560),
                VTargetingName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(212670),
                Audience = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(212802),
                ExcludeAudience = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(212854),
                Region = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(212906),
                RegionPeople = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213162),
                Gender = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213224),
                Age = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213260),
                Platform = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213344),
                NetworkEnv = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213536),
                Interest = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213574),
                Word = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213632),
                Url = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213692),
                App = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213794),
                VConvertFilter = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213856),
                VAutoTargeting = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(213936),
                PlanBudget = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(214026),
                VPlanDate = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(214096),
                VPlanTime = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(214274),
                PlanPause = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209342),
                IdeaType = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(214458),
                IdeaTitle = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(214512),
                IdeaSubTitle = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(214620),
                BigPic = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(214754),
                SmallPic = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(214842),
                ThreePic = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(214930),
                ShuPic = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(215054),
                HorVideo = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(215182),
                VerVideo = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(215306),
                TopViewVideo = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(215306),
                ProceduralSinglePics = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(215428),
                ProceduralThreePics = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(215616),
                ProceduralVideos = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(215976),
                CommonSource = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(216378),
                IdeaLogo = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(216428),
                ShowMode = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(216520),
                ClickMonitorUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(216550),
                ExposureMonitorUrl = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(216610),
                Industry = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(216670),
                IdeaLabel = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(216790),
                IdeaPause = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(209342)
            };
            // Index 1, after the first row, so the list holds exactly two entries when returned.
            list.Add(mImport2);
            // The caller receives the list itself, not a copy. Since nothing else holds a
            // reference to it, changes the caller makes stay local.
            return list;
        }

        /// <summary>
        /// Fills only the group-level fields GroupName, GroupPause, GroupBudget, DeliveryMode and
        /// Objective on the given import, leaving every other property as it was. It does this by
        /// reading five GroupEditor keys from item. The casts are the language's own: a stored
        /// value of another type makes a cast throw InvalidCastException. Because the steps run in
        /// order, an exception partway through leaves the fields set before it already written. For
        /// example, a bad Budget value leaves GroupName and GroupPause filled while GroupBudget
        /// keeps its old value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillGroupColumns(DataReaderItem item, MImport import)
        {
            import.GroupName = (string)item[GroupEditor.GroupName];
            // Unboxing to int? accepts a null or a boxed int; a boxed long or short throws. Only a
            // value of exactly 1 takes the first key, 28828. Null, 0, 2 or any other value takes
            // key 29768, so a missing pause flag is written the same way as a zero.
            int? num = (int?)item[GroupEditor.Pause];
            import.GroupPause = ((num.GetValueOrDefault() == 1 && num.HasValue) ? GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(28828) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(29768));
            double num2 = MyConvert.ToDouble((string)item[GroupEditor.Budget], 0d);
            import.GroupBudget = ((num2 == -1.0) ? GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21050) : num2.ToString(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21058)));
            // A null delivery mode writes the text from key 19576. Otherwise the int is cast to
            // EDeliveryMode and ToDesc turns it into text. An enum cast in C# does not check that
            // the value is defined, so an unknown number still reaches ToDesc as an EDeliveryMode.
            int? num3 = (int?)item[GroupEditor.DeliveryMode];
            import.DeliveryMode = ((num3 == null) ? GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576) : ((EDeliveryMode)num3.Value).ToDesc());
            // The objective code is also stored as a string. MyConvert.ToInt receives it with 0 as
            // its second argument, and the resulting int goes to GetObjectiveText, which sets the
            // text written to Objective.
            int i = MyConvert.ToInt((string)item[GroupEditor.ObjectiveType], 0);
            import.Objective = GetObjectiveText(i);
        }
    }
}
