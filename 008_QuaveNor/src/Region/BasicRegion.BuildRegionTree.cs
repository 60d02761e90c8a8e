/*
 * Builds a fixed parent-child tree of RegionItem nodes by calling AddChildren once per parent,
 * each time with the parent and a new array of its direct children. Every node is read from a
 * property of the IRegion argument, so the method creates no nodes and only decides which member
 * goes under which. Within each group, a node that has children of its own gets its AddChildren
 * call before the call that lists it under a higher node. Nodes never listed as a child here sit
 * at the top of their subtree. The final call hangs four members under region.QiTa.
 */
namespace QuaveNor.Region
{
    using QuaveNor.Model;

    public partial class BasicRegion
    {
        /// <summary>
        /// 建立地区的上下级关系
        /// </summary>
        private void BuildRegionTree(IRegion region)
        {
            // The first statement already reads region.BeiJing, so a null argument throws
            // NullReferenceException here, before any AddChildren call has run and before anything
            // is attached. There is no guard. region.BeiJing, region.ShangHai and region.TianJin
            // take their members directly, with no middle level. No BJ_ member is passed as a
            // parent anywhere in this method, so each one is a leaf. The array holds 17 entries:
            // 16 named members from DongCheng to YanQing, then BJ_QiTa in last place.
            this.AddChildren(region.BeiJing, new RegionItem[] { region.BJ_DongCheng, region.BJ_XiCheng, region.BJ_ChaoYang, region.BJ_FengTai,
                region.BJ_ShiJingShan, region.BJ_HaiDian, region.BJ_MenTouGou, region.BJ_FangShan, region.BJ_TongZhou, region.BJ_ShunYi,
                region.BJ_ChangPing, region.BJ_DaXing, region.BJ_HuaiRou, region.BJ_PingGu, region.BJ_MiYun, region.BJ_YanQing, region.BJ_QiTa });

            // Same two-level shape as the call above: 17 entries, with 16 named members and
            // SH_QiTa last. Each entry is a separate IRegion property, so SH_HuangPu here and
            // GD_GZ_HuangPu under region.GD_GuangZhou are different nodes, even though their names
            // end alike. Renaming one leaves the other untouched.
            this.AddChildren(region.ShangHai, new RegionItem[] { region.SH_HuangPu, region.SH_XuHui, region.SH_ChangNing, region.SH_JingAn,
                region.SH_PuTuo, region.SH_HongKou, region.SH_YangPu, region.SH_MinXing, region.SH_BaoShan, region.SH_JiaDing, region.SH_PuDong,
                region.SH_JinShan, region.SH_SongJiang, region.SH_QingPu, region.SH_FengXian, region.SH_ChongMing, region.SH_QiTa });


            // Another 17-entry, two-level list, ending in TJ_QiTa. The entries are not sorted by
            // name (TJ_HePing and TJ_HeDong come after TJ_JiXian), so the order of the array
            // literal is the only order AddChildren receives. Moving entries around changes that
            // order.
            this.AddChildren(region.TianJin, new RegionItem[] { region.TJ_HeXi, region.TJ_NanKai, region.TJ_HeBei, region.TJ_HongQiao, region.TJ_DongLi,
                region.TJ_XiQing, region.TJ_JinNan, region.TJ_BeiChen, region.TJ_WuQing, region.TJ_BaoDi, region.TJ_BinHai, region.TJ_NingHe,
                region.TJ_JingHai, region.TJ_JiXian, region.TJ_HePing, region.TJ_HeDong, region.TJ_QiTa });

            // Starts the group that ends in the region.GuangDong call. Each GD_ node with members
            // of its own is filled here first and listed under region.GuangDong only afterwards.
            // region.GD_JiangMen gets 7 entries, from PengJiang to EnPing.
            this.AddChildren(region.GD_JiangMen, new RegionItem[] { region.GD_JM_PengJiang, region.GD_JM_JiangHai, region.GD_JM_XinHui,
                region.GD_JM_TaiShan, region.GD_JM_KaiPing, region.GD_JM_HeShan, region.GD_JM_EnPing });

            // 5 entries for region.GD_JieYang, from RongCheng to PuNing. Like every second-level
            // call in this group, it runs before the parent call, so this node's own AddChildren
            // call has already happened when it is listed under region.GuangDong.
            this.AddChildren(region.GD_JieYang, new RegionItem[] { region.GD_JY_RongCheng, region.GD_JY_JieDong, region.GD_JY_JieXi, region.GD_JY_HuiLai,
                region.GD_JY_PuNing });

            // 11 entries, from LiWan to ZengCheng. GD_GZ_HuangPu and GD_GZ_BaiYun share their name
            // endings with members under other parents (SH_HuangPu, GZ_GY_BaiYun). The prefixes
            // make them separate properties, so editing one does not affect the others.
            this.AddChildren(region.GD_GuangZhou, new RegionItem[] { region.GD_GZ_LiWan, region.GD_GZ_TianHe, region.GD_GZ_YueXiu, region.GD_GZ_HaiZhu,
                region.GD_GZ_BaiYun, region.GD_GZ_HuangPu, region.GD_GZ_FanYu, region.GD_GZ_HuaDu, region.GD_GZ_NanSha, region.GD_GZ_CongHua,
                region.GD_GZ_ZengCheng });
            
            // Only 3 entries. List lengths vary freely from call to call, because each call builds
            // its own array, sized by its initializer.
            this.AddChildren(region.GD_ChaoZhou, new RegionItem[] { region.GD_CZ_ChaoAn, region.GD_CZ_RaoPing, region.GD_CZ_XiangQiao });

            // 5 entries under region.GD_MaoMing, passed in exactly the written order: MaoNan,
            // DianBai, GaoZhou, HuaZhou, XinYi.
            this.AddChildren(region.GD_MaoMing, new RegionItem[] { region.GD_MM_MaoNan, region.GD_MM_DianBai, region.GD_MM_GaoZhou,
                region.GD_MM_HuaZhou, region.GD_MM_XinYi });

            // 8 entries under region.GD_MeiZhou. Any member added here must exist on IRegion and
            // convert to RegionItem, or the array initializer does not compile.
            this.AddChildren(region.GD_MeiZhou, new RegionItem[] { region.GD_MZ_MeiXian, region.GD_MZ_DaPu, region.GD_MZ_WuHua, region.GD_MZ_PingYuan,
                region.GD_MZ_JiaoLing, region.GD_MZ_XingNing, region.GD_MZ_FengShun, region.GD_MZ_MeiJiang });

            // 8 entries under region.GD_QingYuan. GD_QY_QingCheng is a different property from
            // GS_QY_QingCheng under region.GS_QingYang, despite the shared name ending.
            this.AddChildren(region.GD_QingYuan, new RegionItem[] { region.GD_QY_FoGang, region.GD_QY_YangShan, region.GD_QY_LianShan,
                region.GD_QY_LianNan, region.GD_QY_QingCheng, region.GD_QY_QingXin, region.GD_QY_YingDe, region.GD_QY_LianZhou });

            // 5 entries under region.GD_FoShan, from ChanCheng to GaoMing.
            this.AddChildren(region.GD_FoShan, new RegionItem[] { region.GD_FS_ChanCheng, region.GD_FS_NanHai, region.GD_FS_ShunDe,
                region.GD_FS_SanShui, region.GD_FS_GaoMing });

            // 7 entries. GD_ST_ChaoYang under region.GD_ShanTou is distinct from BJ_ChaoYang,
            // JL_CC_ChaoYang and LN_CY_ChaoYang, since each is read from its own property.
            this.AddChildren(region.GD_ShanTou, new RegionItem[] { region.GD_ST_HaoJiang, region.GD_ST_ChaoNan, region.GD_ST_ChengHai,
                region.GD_ST_LongHu, region.GD_ST_JinPing, region.GD_ST_ChaoYang, region.GD_ST_NanAo });

            // 4 entries under region.GD_ShanWei.
            this.AddChildren(region.GD_ShanWei, new RegionItem[] { region.GD_SW_LuHe, region.GD_SW_HaiFeng, region.GD_SW_ChengQu, region.GD_SW_LuFeng });

            // 6 entries under region.GD_ShenZhen, from LuoHu to YanTian.
            this.AddChildren(region.GD_ShenZhen, new RegionItem[] { region.GD_SZ_LuoHu, region.GD_SZ_NanShan, region.GD_SZ_FuTian, region.GD_SZ_BaoAn,
                region.GD_SZ_LongGang, region.GD_SZ_YanTian });

            // 10 entries under region.GD_ShaoGuan, the longest list in this group after
            // region.GD_GuangZhou's 11.
            this.AddChildren(region.GD_ShaoGuan, new RegionItem[] { region.GD_SG_LeChang, region.GD_SG_XinFeng, region.GD_SG_WuJiang,
                region.GD_SG_ZhenJiang, region.GD_SG_QuJiang, region.GD_SG_ShiXing, region.GD_SG_RenHua, region.GD_SG_WengYuan,
                region.GD_SG_RuYuan, region.GD_SG_NanXiong });

            // 4 entries under region.GD_YangJiang.
            this.AddChildren(region.GD_YangJiang, new RegionItem[] { region.GD_YJ_JiangCheng, region.GD_YJ_YangXi, region.GD_YJ_YangDong,
                region.GD_YJ_YangChun });

            // 9 entries under region.GD_ZhanJiang. GD_ZJ_WuChuan is a different property from
            // GZ_ZY_WuChuan under region.GZ_ZunYi.
            this.AddChildren(region.GD_ZhanJiang, new RegionItem[] { region.GD_ZJ_ChiKan, region.GD_ZJ_XiaShan, region.GD_ZJ_PoTou,
                region.GD_ZJ_MaZhang, region.GD_ZJ_SuiXi, region.GD_ZJ_XuWen, region.GD_ZJ_LeiZhou, region.GD_ZJ_WuChuan,
                region.GD_ZJ_LianJiang });
            
            // 5 entries under region.GD_YunFu.
            this.AddChildren(region.GD_YunFu, new RegionItem[] { region.GD_YF_YunCheng, region.GD_YF_YunAn, region.GD_YF_XinXing,
                region.GD_YF_YuNan, region.GD_YF_LuoDing });

            // 3 entries, tying region.GD_ChaoZhou for the shortest list in this group.
            this.AddChildren(region.GD_ZhuHai, new RegionItem[] { region.GD_ZH_XiangZhou, region.GD_ZH_DouMen, region.GD_ZH_JinWan });

            // 8 entries under region.GD_ZhaoQing. Its GD_ZQ_ prefix differs from the ZQ_ prefix
            // used for the members of region.ZhongQing near the end, so the two sets never share a
            // property.
            this.AddChildren(region.GD_ZhaoQing, new RegionItem[] { region.GD_ZQ_SiHui, region.GD_ZQ_GuangNing, region.GD_ZQ_DuanZhou,
                region.GD_ZQ_DingHu, region.GD_ZQ_GaoYao, region.GD_ZQ_HuaiJi, region.GD_ZQ_FengKai, region.GD_ZQ_DeQing });

            // 6 entries under region.GD_HeYuan.
            this.AddChildren(region.GD_HeYuan, new RegionItem[] { region.GD_HY_YuanCheng, region.GD_HY_ZiJin, region.GD_HY_LongChuan,
                region.GD_HY_LianPing, region.GD_HY_HePing, region.GD_HY_DongYuan });

            // 5 entries. This is the last second-level call before region.GuangDong, so every GD_
            // node that gets members in this method has had its call by this point.
            this.AddChildren(region.GD_HuiZhou, new RegionItem[] { region.GD_HZ_BoLuo, region.GD_HZ_HuiCheng, region.GD_HZ_HuiYang, region.GD_HZ_HuiDong,
                region.GD_HZ_LongMen });

            
            // Attaches 22 entries to region.GuangDong. 19 of them got their own members in the
            // calls above. GD_ZhongShan, GD_DongGuan and GD_QiTa get no AddChildren call of their
            // own in this method, so they stay leaves under it. A node filled above but left out
            // of this list would have children yet no link to region.GuangDong from this method.
            this.AddChildren(region.GuangDong, new RegionItem[] { region.GD_JiangMen, region.GD_JieYang, region.GD_GuangZhou, region.GD_ChaoZhou,
                region.GD_MaoMing, region.GD_MeiZhou, region.GD_QingYuan, region.GD_FoShan, region.GD_ShanTou, region.GD_ShanWei,
                region.GD_ShenZhen, region.GD_ShaoGuan, region.GD_YangJiang, region.GD_ZhanJiang, region.GD_YunFu, region.GD_ZhongShan,
                region.GD_ZhuHai, region.GD_ZhaoQing, region.GD_HeYuan, region.GD_DongGuan, region.GD_HuiZhou, region.GD_QiTa });

            // Opens the FJ_ group, which uses the same fill-then-attach order as the GD_ group. 5
            // entries under region.FJ_PuTian. FJ_PT_LiCheng here and FJ_QZ_LiCheng under
            // region.FJ_QuanZhou are separate properties.
            this.AddChildren(region.FJ_PuTian, new RegionItem[] { region.FJ_PT_ChengXiang, region.FJ_PT_HanJiang, region.FJ_PT_LiCheng,
                region.FJ_PT_XiuYu, region.FJ_PT_XianYou });

            // 10 entries under region.FJ_NanPing, from YanPing to JianOu.
            this.AddChildren(region.FJ_NanPing, new RegionItem[] { region.FJ_NP_YanPing, region.FJ_NP_JianYang, region.FJ_NP_ShunChang,
                region.FJ_NP_PuCheng, region.FJ_NP_GuangZe, region.FJ_NP_SongXi, region.FJ_NP_ZhengHe, region.FJ_NP_ShaoWu,
                region.FJ_NP_WuYiShan, region.FJ_NP_JianOu });

            // 7 entries under region.FJ_LongYan.
            this.AddChildren(region.FJ_LongYan, new RegionItem[] { region.FJ_LY_XinLuo, region.FJ_LY_YongDing, region.FJ_LY_ChangTing,
                region.FJ_LY_ShangHang, region.FJ_LY_WuPing, region.FJ_LY_LianCheng, region.FJ_LY_ZhangPing });

            // 9 entries under region.FJ_NingDe, from JiaoCheng to FuDing.
            this.AddChildren(region.FJ_NingDe, new RegionItem[] { region.FJ_ND_JiaoCheng, region.FJ_ND_XiaPu, region.FJ_ND_GuTian,
                region.FJ_ND_PingNan, region.FJ_ND_ShouNing, region.FJ_ND_ZhouNing, region.FJ_ND_ZheRong, region.FJ_ND_FuAn,
                region.FJ_ND_FuDing });

            // 12 entries under region.FJ_QuanZhou. This ties region.FJ_SanMing below, and only
            // region.FJ_FuZhou's 13 is longer in this group.
            this.AddChildren(region.FJ_QuanZhou, new RegionItem[] { region.FJ_QZ_LiCheng, region.FJ_QZ_FengZe, region.FJ_QZ_LuoJiang,
                region.FJ_QZ_QuanGang, region.FJ_QZ_HuiAn, region.FJ_QZ_AnXi, region.FJ_QZ_YongChun, region.FJ_QZ_DeHua,
                region.FJ_QZ_JinMen, region.FJ_QZ_ShiShi, region.FJ_QZ_JinJiang, region.FJ_QZ_NanAn });

            // 12 entries under region.FJ_SanMing, from MeiLie to YongAn.
            this.AddChildren(region.FJ_SanMing, new RegionItem[] { region.FJ_SM_MeiLie, region.FJ_SM_SanYuan, region.FJ_SM_MingXi, region.FJ_SM_QingLiu,
                region.FJ_SM_NingHua, region.FJ_SM_DaTian, region.FJ_SM_YouXi, region.FJ_SM_ShaXian, region.FJ_SM_JiangLe, region.FJ_SM_TaiNing,
                region.FJ_SM_JianNing, region.FJ_SM_YongAn });

            // 6 entries under region.FJ_XiaMen.
            this.AddChildren(region.FJ_XiaMen, new RegionItem[] { region.FJ_XM_SiMing, region.FJ_XM_HaiCang, region.FJ_XM_HuLi, region.FJ_XM_JiMei,
                region.FJ_XM_TongAn, region.FJ_XM_XiangAn });

            // 11 entries under region.FJ_ZhangZhou.
            this.AddChildren(region.FJ_ZhangZhou, new RegionItem[] { region.FJ_ZZ_XiangCheng, region.FJ_ZZ_LongWen, region.FJ_ZZ_YunXiao,
                region.FJ_ZZ_ZhangPu, region.FJ_ZZ_ZhaoAn, region.FJ_ZZ_ChangTai, region.FJ_ZZ_DongShan, region.FJ_ZZ_NanJing,
                region.FJ_ZZ_PingHe, region.FJ_ZZ_HuaAn, region.FJ_ZZ_LongHai });

            // 13 entries. FJ_FZ_GuLou is distinct from JS_NJ_GuLou, JS_XZ_GuLou and HN_KF_GuLou,
            // since each is its own property.
            this.AddChildren(region.FJ_FuZhou, new RegionItem[] { region.FJ_FZ_FuQing, region.FJ_FZ_GuLou, region.FJ_FZ_TaiJiang,
                region.FJ_FZ_CangShan, region.FJ_FZ_MaWei, region.FJ_FZ_JinAn, region.FJ_FZ_MinHou, region.FJ_FZ_LianJiang,
                region.FJ_FZ_LuoYuan, region.FJ_FZ_MinQing, region.FJ_FZ_YongTai, region.FJ_FZ_PingTan, region.FJ_FZ_ChangLe });
            
            // Attaches 10 entries to region.FuJian: the 9 nodes filled just above, plus FJ_QiTa,
            // which gets no members of its own here. Every FJ_ node with children was filled
            // before this line, so no second-level FJ_ call comes after it.
            this.AddChildren(region.FuJian, new RegionItem[] { region.FJ_PuTian, region.FJ_NanPing, region.FJ_LongYan, region.FJ_NingDe, region.FJ_QuanZhou,
                region.FJ_SanMing, region.FJ_XiaMen, region.FJ_ZhangZhou, region.FJ_FuZhou, region.FJ_QiTa });

            // region.HN_SanYa and region.HN_HaiKou are the only members of the region.HaiNan list
            // that receive children in this method. 4 entries here.
            this.AddChildren(region.HN_SanYa, new RegionItem[] { region.HN_SY_HaiTang, region.HN_SY_TianYa, region.HN_SY_JiYang, region.HN_SY_YaZhou });

            // 4 entries under region.HN_HaiKou. Like HN_SanYa, it is filled ahead of the
            // region.HaiNan call.
            this.AddChildren(region.HN_HaiKou, new RegionItem[] { region.HN_HK_XiuYing, region.HN_HK_LongHua, region.HN_HK_QiongShan, region.HN_HK_MeiLan });

            // Attaches 20 entries to region.HaiNan. HN_SanYa (4th) and HN_HaiKou (8th) carry
            // members from the two calls above. The other 18, HN_QiTa included, get no AddChildren
            // call here and stay leaves. The HN_ prefix is also used under region.HeNan and
            // region.HuNan, but their last entries differ: this list ends with HN_QiTa,
            // region.HeNan's with HN_QiTa1, and region.HuNan's with HN_QiTa2. Each is a different
            // property.
            this.AddChildren(region.HaiNan, new RegionItem[] { region.HN_SanShaShi, region.HN_DongFang, region.HN_QiongHai, region.HN_SanYa, region.HN_WenChang,
                region.HN_WuZhiShan, region.HN_WanNing, region.HN_HaiKou, region.HN_DanZhou, region.HN_DingAn, region.HN_TunChang,
                region.HN_LingShui, region.HN_ChengMai, region.HN_BaoTing, region.HN_QiongZhong, region.HN_LeDong, region.HN_LinGao,
                region.HN_ChangJiang, region.HN_BaiSha, region.HN_QiTa });
            //安徽
            this.AddChildren(region.AH_HuaiBei, new RegionItem[] { region.AH_HB_DuJi, region.AH_HB_XiangShan, region.AH_HB_LieShan, region.AH_HB_SuiXi });

            // 10 entries under region.AH_AnQing, from YingJiang to TongCheng. It belongs to the
            // AH_ group, whose parent call to region.AnHui comes last.
            this.AddChildren(region.AH_AnQing, new RegionItem[] { region.AH_AQ_YingJiang, region.AH_AQ_DaGuan, region.AH_AQ_YiXiu, region.AH_AQ_HuaiNing,
                region.AH_AQ_QianShan, region.AH_AQ_TaiHu, region.AH_AQ_SuSong, region.AH_AQ_WangJiang, region.AH_AQ_YueXi,
                region.AH_AQ_TongCheng });

            // 4 entries under region.AH_ChiZhou. This list and region.AH_ChuZhou's both use the
            // AH_CZ_ prefix, so the parent of an AH_CZ_ member can only be read from the call that
            // lists it, not from its prefix.
            this.AddChildren(region.AH_ChiZhou, new RegionItem[] { region.AH_CZ_GuiChi, region.AH_CZ_DongZhi, region.AH_CZ_ShiTai, region.AH_CZ_QingYang });

            // 8 entries under region.AH_ChuZhou, from LangYa to MingGuang. It shares the AH_CZ_
            // prefix with the call above.
            this.AddChildren(region.AH_ChuZhou, new RegionItem[] { region.AH_CZ_LangYa, region.AH_CZ_NanQiao, region.AH_CZ_LaiAn,
                region.AH_CZ_QuanJiao, region.AH_CZ_DingYuan, region.AH_CZ_FengYang, region.AH_CZ_TianChang, region.AH_CZ_MingGuang });

            // 7 entries. AH_HS_HuangShan is a child property, distinct from the parent
            // region.AH_HuangShan.
            this.AddChildren(region.AH_HuangShan, new RegionItem[] { region.AH_HS_TunXi, region.AH_HS_HuangShan, region.AH_HS_HuiZhou,
                region.AH_HS_XiXian, region.AH_HS_XiuNing, region.AH_HS_YiXian, region.AH_HS_QiMen });

            // 7 entries under region.AH_HuaiNan. AH_HN_FengTai is a different property from
            // BJ_FengTai.
            this.AddChildren(region.AH_HuaiNan, new RegionItem[] { region.AH_HN_DaTong, region.AH_HN_TianJiaAn, region.AH_HN_XieJiaJi,
                region.AH_HN_BaGongShan, region.AH_HN_PanJi, region.AH_HN_FengTai, region.AH_HN_ShouXian });

            // 7 entries under region.AH_LiuAn.
            this.AddChildren(region.AH_LiuAn, new RegionItem[] { region.AH_LA_JinAn, region.AH_LA_YuAn, region.AH_LA_YeJi, region.AH_LA_HuoQiu,
                region.AH_LA_ShuCheng, region.AH_LA_JinZhai, region.AH_LA_HuoShan });

            // 7 entries under region.AH_XuanCheng.
            this.AddChildren(region.AH_XuanCheng, new RegionItem[] { region.AH_XC_XuanZhou, region.AH_XC_LangXi, region.AH_XC_GuangDe,
                region.AH_XC_JingXian, region.AH_XC_JiXi, region.AH_XC_JingDe, region.AH_XC_NingGuo });

            // 5 entries. AH_SZ_埇Qiao has a non-Latin character in its identifier. C# accepts
            // Unicode letters in names, so this compiles, but any edit must match the IRegion
            // member's spelling exactly.
            this.AddChildren(region.AH_SuZhou, new RegionItem[] { region.AH_SZ_DangShan, region.AH_SZ_XiaoXian, region.AH_SZ_LingBi,
                region.AH_SZ_SiXian, region.AH_SZ_埇Qiao });

            // 4 entries under region.AH_TongLing.
            this.AddChildren(region.AH_TongLing, new RegionItem[] { region.AH_TL_TongGuan, region.AH_TL_YiAn, region.AH_TL_JiaoQu,
                region.AH_TL_CongYang });

            // 8 entries. AH_WH_WuHu is a child of region.AH_WuHu and a different property from the
            // parent itself.
            this.AddChildren(region.AH_WuHu, new RegionItem[] { region.AH_WH_JingHu, region.AH_WH_YiJiang, region.AH_WH_JiuJiang,
                region.AH_WH_SanShan, region.AH_WH_WuHu, region.AH_WH_FanChang, region.AH_WH_NanLing, region.AH_WH_WuWei });

            // 8 entries under region.AH_FuYang.
            this.AddChildren(region.AH_FuYang, new RegionItem[] { region.AH_FY_YingZhou, region.AH_FY_YingDong, region.AH_FY_YingQuan,
                region.AH_FY_LinQuan, region.AH_FY_TaiHe, region.AH_FY_FuNan, region.AH_FY_YingShang, region.AH_FY_JieShou });

            // 7 entries under region.AH_BangBu.
            this.AddChildren(region.AH_BangBu, new RegionItem[] { region.AH_BB_LongZiHu, region.AH_BB_BangShan, region.AH_BB_YuHui,
                region.AH_BB_HuaiShang, region.AH_BB_HuaiYuan, region.AH_BB_WuHe, region.AH_BB_GuZhen });

            // 9 entries under region.AH_HeFei, ending with AH_HF_ChaoHu. That member is separate
            // from region.AH_ChaoHu, which the region.AnHui call lists directly, so two
            // ChaoHu-named nodes sit under different parents.
            this.AddChildren(region.AH_HeFei, new RegionItem[] { region.AH_HF_YaoHai, region.AH_HF_LuYang, region.AH_HF_ShuShan,
                region.AH_HF_BaoHe, region.AH_HF_ChangFeng, region.AH_HF_FeiDong, region.AH_HF_FeiXi, region.AH_HF_LuJiang,
                region.AH_HF_ChaoHu });

            // 4 entries. This is the last AH_ second-level call before region.AnHui.
            this.AddChildren(region.AH_BoZhou, new RegionItem[] { region.AH_BZ_QiaoCheng, region.AH_BZ_WoYang, region.AH_BZ_MengCheng,
                region.AH_BZ_LiXin });
            
            // Attaches 18 entries to region.AnHui. 15 of them got their own members above.
            // AH_ChaoHu, AH_MaAnShan and AH_QiTa get no AddChildren call here and stay leaves,
            // interleaved among the filled nodes in the written order.
            this.AddChildren(region.AnHui, new RegionItem[] { region.AH_HuaiBei, region.AH_AnQing, region.AH_ChaoHu, region.AH_ChiZhou, region.AH_ChuZhou,
                region.AH_HuangShan, region.AH_HuaiNan, region.AH_MaAnShan, region.AH_LiuAn, region.AH_XuanCheng, region.AH_SuZhou,
                region.AH_TongLing, region.AH_WuHu, region.AH_FuYang, region.AH_BangBu, region.AH_HeFei, region.AH_BoZhou, region.AH_QiTa });

            // 10 entries under region.GZ_GuiYang. The GZ_ prefix here differs from GD_GZ_, so
            // GZ_GY_BaiYun and GD_GZ_BaiYun are separate properties.
            this.AddChildren(region.GZ_GuiYang, new RegionItem[] { region.GZ_GY_NanMing, region.GZ_GY_WuDang, region.GZ_GY_KaiYang,
                region.GZ_GY_XiFeng, region.GZ_GY_XiuWen, region.GZ_GY_QingZhen, region.GZ_GY_GuanShanHu, region.GZ_GY_YunYan, region.GZ_GY_HuaXi,
                region.GZ_GY_BaiYun });

            // 6 entries under region.GZ_AnShun.
            this.AddChildren(region.GZ_AnShun, new RegionItem[] { region.GZ_AS_GuanLing, region.GZ_AS_XiXiu, region.GZ_AS_PingBa, region.GZ_AS_PuDing,
                region.GZ_AS_ZhenNing, region.GZ_AS_ZiYun });

            // 4 entries. GZ_LPS_ZhongShan is a different property from GD_ZhongShan and
            // LN_DL_ZhongShan.
            this.AddChildren(region.GZ_LiuPanShui, new RegionItem[] { region.GZ_LPS_ZhongShan, region.GZ_LPS_LiuZhiTe, region.GZ_LPS_ShuiCheng,
                region.GZ_LPS_PanXian });

            // 12 entries under region.GZ_QianNan.
            this.AddChildren(region.GZ_QianNan, new RegionItem[] { region.GZ_QN_GuiDing, region.GZ_QN_SanDu, region.GZ_QN_FuQuan, region.GZ_QN_WengAn,
                region.GZ_QN_DuShan, region.GZ_QN_PingTang, region.GZ_QN_LuoDian, region.GZ_QN_ChangShun, region.GZ_QN_LongLi,
                region.GZ_QN_DuYun, region.GZ_QN_LiBo, region.GZ_QN_HuiShui });

            // 16 entries, the longest list in the GZ_ group.
            this.AddChildren(region.GZ_QianDongNan, new RegionItem[] { region.GZ_QDN_ShiBing, region.GZ_QDN_SanSui, region.GZ_QDN_ZhenYuan,
                region.GZ_QDN_RongJiang, region.GZ_QDN_MaJiang, region.GZ_QDN_KaiLi, region.GZ_QDN_HuangPing, region.GZ_QDN_CenGong,
                region.GZ_QDN_TianZhu, region.GZ_QDN_JinPing, region.GZ_QDN_JianHe, region.GZ_QDN_TaiJiang, region.GZ_QDN_LiPing,
                region.GZ_QDN_CongJiang, region.GZ_QDN_DanZhai, region.GZ_QDN_LeiShan });

            // 8 entries under region.GZ_QianXiNan.
            this.AddChildren(region.GZ_QianXiNan, new RegionItem[] { region.GZ_QXN_XingYi, region.GZ_QXN_XingRen, region.GZ_QXN_PuAn,
                region.GZ_QXN_QingLong, region.GZ_QXN_ZhenFeng, region.GZ_QXN_WangMo, region.GZ_QXN_CeHeng, region.GZ_QXN_AnLong });

            // 8 entries under region.GZ_BiJie.
            this.AddChildren(region.GZ_BiJie, new RegionItem[] { region.GZ_BJ_ZhiJin, region.GZ_BJ_WeiNing, region.GZ_BJ_HeZhang, region.GZ_BJ_QiXingGuan,
                region.GZ_BJ_DaFang, region.GZ_BJ_QianXi, region.GZ_BJ_JinSha, region.GZ_BJ_NaYong });

            // 10 entries under region.GZ_TongRen.
            this.AddChildren(region.GZ_TongRen, new RegionItem[] { region.GZ_TR_ShiQian, region.GZ_TR_SiNan, region.GZ_TR_DeJiang,
                region.GZ_TR_YanHe, region.GZ_TR_BiJiang, region.GZ_TR_WanShan, region.GZ_TR_JiangKou, region.GZ_TR_YuPing,
                region.GZ_TR_YinJiang, region.GZ_TR_SongTao });

            // 14 entries under region.GZ_ZunYi. GZ_ZY_BoZhou is distinct from region.AH_BoZhou.
            this.AddChildren(region.GZ_ZunYi, new RegionItem[] { region.GZ_ZY_SuiYang, region.GZ_ZY_WuChuan, region.GZ_ZY_ZhengAn,
                region.GZ_ZY_FengGang, region.GZ_ZY_MeiTan, region.GZ_ZY_HongHuaGang, region.GZ_ZY_HuiChuan, region.GZ_ZY_BoZhou,
                region.GZ_ZY_TongZi, region.GZ_ZY_DaoZhen, region.GZ_ZY_YuQing, region.GZ_ZY_XiShui, region.GZ_ZY_ChiShui, region.GZ_ZY_RenHuai });
            
            // Attaches 10 entries to region.GuiZhou: the 9 nodes filled above, then GZ_QiTa, which
            // is a leaf here.
            this.AddChildren(region.GuiZhou, new RegionItem[] { region.GZ_GuiYang, region.GZ_AnShun, region.GZ_LiuPanShui, region.GZ_QianNan,
                region.GZ_QianDongNan, region.GZ_QianXiNan, region.GZ_BiJie, region.GZ_TongRen, region.GZ_ZunYi, region.GZ_QiTa });

            //甘肃
            this.AddChildren(region.GS_JiuQuan, new RegionItem[] { region.GS_JQ_AKeSai, region.GS_JQ_JinTa, region.GS_JQ_YuMen, region.GS_JQ_GuaZhou,
                region.GS_JQ_SuZhou, region.GS_JQ_SuBei, region.GS_JQ_DunHuang });

            // Only 2 entries. This ties region.JX_XinYu and region.SD_LaiWu for the shortest array
            // in this method, and no call passes an empty array.
            this.AddChildren(region.GS_JinChang, new RegionItem[] { region.GS_JC_JinChuan, region.GS_JC_YongChang });

            // 8 entries under region.GS_LanZhou. GS_LZ_ChengGuan is a different property from
            // XC_LS_ChengGuan.
            this.AddChildren(region.GS_LanZhou, new RegionItem[] { region.GS_LZ_ChengGuan, region.GS_LZ_XiGu, region.GS_LZ_AnNing, region.GS_LZ_GaoLan,
                region.GS_LZ_QiLiHe, region.GS_LZ_YongDeng, region.GS_LZ_HongGu, region.GS_LZ_YuZhong });

            // 9 entries under region.GS_LongNan.
            this.AddChildren(region.GS_LongNan, new RegionItem[] { region.GS_LN_WuDu, region.GS_LN_ChengXian, region.GS_LN_WenXian, region.GS_LN_DangChang,
                region.GS_LN_KangXian, region.GS_LN_XiHe, region.GS_LN_LiXian, region.GS_LN_HuiXian, region.GS_LN_LiangDang });

            // 7 entries under region.GS_PingLiang.
            this.AddChildren(region.GS_PingLiang, new RegionItem[] { region.GS_PL_HuaTing, region.GS_PL_KongDong, region.GS_PL_JingChuan,
                region.GS_PL_ChongXin, region.GS_PL_LingTai, region.GS_PL_ZhuangLang, region.GS_PL_JingNing });

            // 8 entries. GS_LX_LinXiaShi and GS_LX_LinXia are two different properties in the same
            // list, not a duplicate.
            this.AddChildren(region.GS_LinXia, new RegionItem[] { region.GS_LX_LinXiaShi, region.GS_LX_LinXia, region.GS_LX_KangLe, region.GS_LX_YongJing,
                region.GS_LX_GuangHe, region.GS_LX_DongXiangZu, region.GS_LX_JiShiShan, region.GS_LX_HeZheng });

            // 8 entries under region.GS_QingYang.
            this.AddChildren(region.GS_QingYang, new RegionItem[] { region.GS_QY_ZhenYuan, region.GS_QY_NingXian, region.GS_QY_HuaChi,
                region.GS_QY_ZhengNing, region.GS_QY_XiFeng, region.GS_QY_QingCheng, region.GS_QY_HuanXian, region.GS_QY_HeShui });

            // 7 entries under region.GS_DingXi.
            this.AddChildren(region.GS_DingXi, new RegionItem[] { region.GS_DX_MinXian, region.GS_DX_AnDing, region.GS_DX_TongWei, region.GS_DX_LongXi,
                region.GS_DX_LinTao, region.GS_DX_ZhangXian, region.GS_DX_WeiYuan });

            // 4 entries. GS_WW_TianZhu is a different property from GZ_QDN_TianZhu.
            this.AddChildren(region.GS_WuWei, new RegionItem[] { region.GS_WW_LiangZhou, region.GS_WW_MinQin, region.GS_WW_GuLang, region.GS_WW_TianZhu });

            // 7 entries under region.GS_TianShui.
            this.AddChildren(region.GS_TianShui, new RegionItem[] { region.GS_TS_QinZhou, region.GS_TS_MaiJi, region.GS_TS_QingShui, region.GS_TS_QinAn,
                region.GS_TS_GanGu, region.GS_TS_WuShan, region.GS_TS_ZhangJiaChuan });

            // 6 entries under region.GS_ZhangYe.
            this.AddChildren(region.GS_ZhangYe, new RegionItem[] { region.GS_ZY_GanZhou, region.GS_ZY_MinLe, region.GS_ZY_GaoTai, region.GS_ZY_SuNan,
                region.GS_ZY_LinZe, region.GS_ZY_ShanDan });

            // 5 entries. GS_BY_BaiYin is a child property, distinct from the parent
            // region.GS_BaiYin.
            this.AddChildren(region.GS_BaiYin, new RegionItem[] { region.GS_BY_BaiYin, region.GS_BY_PingChuan, region.GS_BY_JingYuan, region.GS_BY_HuiNing,
                region.GS_BY_JingTai });

            // 8 entries. This is the last GS_ second-level call.
            this.AddChildren(region.GS_GanNan, new RegionItem[] { region.GS_GN_HeZuo, region.GS_GN_LinTan, region.GS_GN_ZhuoNi, region.GS_GN_ZhouQu,
                region.GS_GN_DieBu, region.GS_GN_LuQu, region.GS_GN_XiaHe, region.GS_GN_MaQu });
            
            // Attaches 15 entries to region.GanSu. 13 were filled above, starting with
            // region.GS_JiuQuan under the heading comment. GS_JiaYuGuan and GS_QiTa have no
            // AddChildren call here and stay leaves.
            this.AddChildren(region.GanSu, new RegionItem[] { region.GS_JiuQuan, region.GS_JinChang, region.GS_JiaYuGuan, region.GS_LanZhou, region.GS_LongNan,
                region.GS_PingLiang, region.GS_LinXia, region.GS_QingYang, region.GS_DingXi, region.GS_WuWei, region.GS_TianShui,
                region.GS_ZhangYe, region.GS_BaiYin, region.GS_GanNan, region.GS_QiTa });

            // 17 entries, from LinGui to GongCheng, the longest list in the GX_ group.
            this.AddChildren(region.GX_GuiLin, new RegionItem[] { region.GX_GL_LinGui, region.GX_GL_YanShan, region.GX_GL_XingAn, region.GX_GL_LiPu, region.GX_GL_XiuFeng,
                region.GX_GL_DieCai, region.GX_GL_XiangShan, region.GX_GL_QiXing, region.GX_GL_YangShuo, region.GX_GL_LingChuan,
                region.GX_GL_QuanZhou, region.GX_GL_YongFu, region.GX_GL_GuanYang, region.GX_GL_LongSheng, region.GX_GL_ZiYuan, region.GX_GL_PingLe,
                region.GX_GL_GongCheng });

            // 5 entries under region.GX_GuiGang.
            this.AddChildren(region.GX_GuiGang, new RegionItem[] { region.GX_GG_GangBei, region.GX_GG_GangNan, region.GX_GG_QinTang, region.GX_GG_PingNan,
                region.GX_GG_GuiPing });

            // 4 entries. GX_FCG_FangCheng is a different property from HN_NY_FangCheng.
            this.AddChildren(region.GX_FangChengGang, new RegionItem[] { region.GX_FCG_ShangSi, region.GX_FCG_DongXing, region.GX_FCG_GangKou, region.GX_FCG_FangCheng });

            // 12 entries under region.GX_NanNing.
            this.AddChildren(region.GX_NanNing, new RegionItem[] { region.GX_NN_JiangNan, region.GX_NN_LongAn, region.GX_NN_MaShan, region.GX_NN_ShangLin, region.GX_NN_BinYang,
                region.GX_NN_XingNing, region.GX_NN_QingXiu, region.GX_NN_XiXiangTang, region.GX_NN_LiangQing, region.GX_NN_YongNing,
                region.GX_NN_WuMing, region.GX_NN_HengXian });

            // 6 entries under region.GX_LaiBin.
            this.AddChildren(region.GX_LaiBin, new RegionItem[] { region.GX_LB_XingBin, region.GX_LB_XinCheng, region.GX_LB_XiangZhou, region.GX_LB_WuXuan,
                region.GX_LB_JinXiu, region.GX_LB_HeShan });

            // 10 entries under region.GX_LiuZhou.
            this.AddChildren(region.GX_LiuZhou, new RegionItem[] { region.GX_LZ_LuZhai, region.GX_LZ_RongAn, region.GX_LZ_ChengZhong, region.GX_LZ_YuFeng,
                region.GX_LZ_LiuNan, region.GX_LZ_LiuBei, region.GX_LZ_LiuJiang, region.GX_LZ_LiuCheng, region.GX_LZ_RongShui,
                region.GX_LZ_SanJiang });

            // 4 entries under region.GX_QinZhou.
            this.AddChildren(region.GX_QinZhou, new RegionItem[] { region.GX_QZ_QinNan, region.GX_QZ_QinBei, region.GX_QZ_LingShan, region.GX_QZ_PuBei });

            // 7 entries under region.GX_WuZhou.
            this.AddChildren(region.GX_WuZhou, new RegionItem[] { region.GX_WZ_WanXiu, region.GX_WZ_ChangZhou, region.GX_WZ_LongWei, region.GX_WZ_CangWu,
                region.GX_WZ_TengXian, region.GX_WZ_MengShan, region.GX_WZ_CenXi });

            // 4 entries under region.GX_BeiHai.
            this.AddChildren(region.GX_BeiHai, new RegionItem[] { region.GX_BH_TieShanGang, region.GX_BH_HaiCheng, region.GX_BH_YinHai, region.GX_BH_HePu });

            // 7 entries. The GX_YL_ members here are separate from the SX_YL_ members under
            // region.SX_YuLin.
            this.AddChildren(region.GX_YuLin, new RegionItem[] { region.GX_YL_YuZhou, region.GX_YL_FuMian, region.GX_YL_RongXian, region.GX_YL_LuChuan,
                region.GX_YL_BoBai, region.GX_YL_XingYe, region.GX_YL_BeiLiu });

            // 11 entries under region.GX_HeChi.
            this.AddChildren(region.GX_HeChi, new RegionItem[] { region.GX_HC_JinChengJiang, region.GX_HC_NanDan, region.GX_HC_TianE, region.GX_HC_DongLan,
                region.GX_HC_LuoCheng, region.GX_HC_HuanJiang, region.GX_HC_BaMa, region.GX_HC_DuAn, region.GX_HC_YiZhou,
                region.GX_HC_FengShan, region.GX_HC_DaHua });

            // 5 entries. GX_HZ_ZhongShan is yet another ZhongShan-named property, distinct from
            // GD_ZhongShan.
            this.AddChildren(region.GX_HeZhou, new RegionItem[] { region.GX_HZ_BaBu, region.GX_HZ_PingGui, region.GX_HZ_ZhaoPing, region.GX_HZ_ZhongShan, region.GX_HZ_FuChuan });

            // 12 entries under region.GX_BaiSe.
            this.AddChildren(region.GX_BaiSe, new RegionItem[] { region.GX_BS_TianYang, region.GX_BS_TianDong, region.GX_BS_PingGuo, region.GX_BS_DeBao, region.GX_BS_NaPo,
                region.GX_BS_LingYun, region.GX_BS_LeYe, region.GX_BS_TianLin, region.GX_BS_XiLin, region.GX_BS_LongLin, region.GX_BS_YouJiang,
                region.GX_BS_JingXi });

            // 7 entries. This is the last GX_ second-level call.
            this.AddChildren(region.GX_ChongZuo, new RegionItem[] { region.GX_CZ_FuSui, region.GX_CZ_LongZhou, region.GX_CZ_DaXin, region.GX_CZ_TianDeng,
                region.GX_CZ_PingXiang, region.GX_CZ_JiangZhou, region.GX_CZ_NingMing });
            
            // Attaches 15 entries to region.GuangXi: all 14 GX_ nodes filled above, then GX_QiTa.
            this.AddChildren(region.GuangXi, new RegionItem[] { region.GX_GuiLin, region.GX_GuiGang, region.GX_FangChengGang, region.GX_NanNing, region.GX_LaiBin,
                region.GX_LiuZhou, region.GX_QinZhou, region.GX_WuZhou, region.GX_BeiHai, region.GX_YuLin, region.GX_HeChi, region.GX_HeZhou,
                region.GX_BaiSe, region.GX_ChongZuo, region.GX_QiTa });

            //河北
            this.AddChildren(region.HB_BaoDing, new RegionItem[] { region.HB_BD_XuShui, region.HB_BD_JingXiu, region.HB_BD_NanShi, region.HB_BD_LianChi,
                region.HB_BD_ManCheng, region.HB_BD_QingYuan, region.HB_BD_LaiShui, region.HB_BD_FuPing, region.HB_BD_DingXing,
                region.HB_BD_TangXian, region.HB_BD_GaoYang, region.HB_BD_RongCheng, region.HB_BD_LaiYuan, region.HB_BD_WangDu, region.HB_BD_AnXin,
                region.HB_BD_YiXian, region.HB_BD_QuYang, region.HB_BD_LiXian, region.HB_BD_ShunPing, region.HB_BD_BoYe, region.HB_BD_XiongXian,
                region.HB_BD_ZhuoZhou, region.HB_BD_DingZhou, region.HB_BD_AnGuo, region.HB_BD_GaoBeiDian });

            // 16 entries under region.HB_CangZhou. The HB_ prefix is used for both the
            // region.HeBei and the region.HuBei groups, so only the parent call tells which group
            // a member belongs to.
            this.AddChildren(region.HB_CangZhou, new RegionItem[] { region.HB_CZ_HaiXing, region.HB_CZ_SuNing, region.HB_CZ_XinHua, region.HB_CZ_YunHe,
                region.HB_CZ_CangXian, region.HB_CZ_QingXian, region.HB_CZ_DongGuang, region.HB_CZ_YanShan, region.HB_CZ_NanPi,
                region.HB_CZ_WuQiao, region.HB_CZ_XianXian, region.HB_CZ_MengCun, region.HB_CZ_BoTou, region.HB_CZ_RenQiu, region.HB_CZ_HuangHua,
                region.HB_CZ_HeJian });

            // 11 entries. HB_CD_ChengDe is a child, distinct from the parent region.HB_ChengDe.
            this.AddChildren(region.HB_ChengDe, new RegionItem[] { region.HB_CD_FengNing, region.HB_CD_LuanPing, region.HB_CD_KuanCheng, region.HB_CD_ShuangQiao,
                region.HB_CD_ShuangLuan, region.HB_CD_YingShouYingZi, region.HB_CD_ChengDe, region.HB_CD_XingLong, region.HB_CD_PingQuan,
                region.HB_CD_LongHua, region.HB_CD_WeiChang });

            // 10 entries under region.HB_LangFang.
            this.AddChildren(region.HB_LangFang, new RegionItem[] { region.HB_LF_BaZhou, region.HB_LF_SanHe, region.HB_LF_XiangHe, region.HB_LF_WenAn,
                region.HB_LF_AnCi, region.HB_LF_GuangYang, region.HB_LF_GuAn, region.HB_LF_YongQing, region.HB_LF_DaCheng, region.HB_LF_DaChang });

            // 7 entries under region.HB_QinHuangDao.
            this.AddChildren(region.HB_QinHuangDao, new RegionItem[] { region.HB_QHD_HaiGang, region.HB_QHD_ShanHaiGuan, region.HB_QHD_BeiDaiHe,
                region.HB_QHD_FuNing, region.HB_QHD_QingLong, region.HB_QHD_ChangLi, region.HB_QHD_LuLong });

            // 19 entries. HB_XT_QiaoDong and HB_XT_QiaoXi are separate from HB_ZJK_QiaoDong and
            // HB_ZJK_QiaoXi, and HB_XT_XingTai is separate from the parent.
            this.AddChildren(region.HB_XingTai, new RegionItem[] { region.HB_XT_QiaoDong, region.HB_XT_QiaoXi, region.HB_XT_XingTai, region.HB_XT_LinCheng,
                region.HB_XT_NeiQiu, region.HB_XT_BaiXiang, region.HB_XT_LongYao, region.HB_XT_RenXian, region.HB_XT_NanHe, region.HB_XT_NingJin,
                region.HB_XT_JuLu, region.HB_XT_XinHe, region.HB_XT_GuangZong, region.HB_XT_PingXiang, region.HB_XT_WeiXian, region.HB_XT_QingHe,
                region.HB_XT_LinXi, region.HB_XT_NanGong, region.HB_XT_ShaHe });

            // 22 entries under region.HB_ShiJiaZhuang, from GaoCheng to XinLe.
            this.AddChildren(region.HB_ShiJiaZhuang, new RegionItem[] { region.HB_SJZ_GaoCheng, region.HB_SJZ_ChangAn, region.HB_SJZ_QiaoXi, region.HB_SJZ_XinHua,
                region.HB_SJZ_JingJingKuang, region.HB_SJZ_YuHua, region.HB_SJZ_LuQuan, region.HB_SJZ_LuanCheng, region.HB_SJZ_JingJing,
                region.HB_SJZ_ZhengDing, region.HB_SJZ_XingTang, region.HB_SJZ_LingShou, region.HB_SJZ_GaoYi, region.HB_SJZ_ShenZe,
                region.HB_SJZ_ZanHuang, region.HB_SJZ_WuJi, region.HB_SJZ_PingShan, region.HB_SJZ_YuanShi, region.HB_SJZ_ZhaoXian,
                region.HB_SJZ_XinJi, region.HB_SJZ_JinZhou, region.HB_SJZ_XinLe });

            // 14 entries under region.HB_TangShan.
            this.AddChildren(region.HB_TangShan, new RegionItem[] { region.HB_TS_LuNan, region.HB_TS_LuBei, region.HB_TS_GuYe, region.HB_TS_KaiPing,
                region.HB_TS_FengNan, region.HB_TS_FengRun, region.HB_TS_CaoFeiDian, region.HB_TS_LuanXian, region.HB_TS_LuanNan,
                region.HB_TS_LeTing, region.HB_TS_QianXi, region.HB_TS_YuTian, region.HB_TS_ZunHua, region.HB_TS_QianAn });

            // 19 entries, tying region.HB_XingTai. HB_HD_HanDan is a child, distinct from the
            // parent.
            this.AddChildren(region.HB_HanDan, new RegionItem[] { region.HB_HD_HanShan, region.HB_HD_CongTai, region.HB_HD_FuXing, region.HB_HD_FengFengKuang,
                region.HB_HD_HanDan, region.HB_HD_LinZhang, region.HB_HD_ChengAn, region.HB_HD_DaMing, region.HB_HD_SheXian, region.HB_HD_CiXian,
                region.HB_HD_FeiXiang, region.HB_HD_YongNian, region.HB_HD_QiuXian, region.HB_HD_JiZe, region.HB_HD_GuangPing, region.HB_HD_GuanTao,
                region.HB_HD_WeiXian, region.HB_HD_QuZhou, region.HB_HD_WuAn });

            // 17 entries. HB_ZJK_XuanHuaQu and HB_ZJK_XuanHua are two different properties in one
            // list, and both are passed.
            this.AddChildren(region.HB_ZhangJiaKou, new RegionItem[] { region.HB_ZJK_GuYuan, region.HB_ZJK_YangYuan, region.HB_ZJK_HuaiAn,
                region.HB_ZJK_QiaoDong, region.HB_ZJK_QiaoXi, region.HB_ZJK_XuanHuaQu, region.HB_ZJK_XiaHuaYuan, region.HB_ZJK_WanQuan,
                region.HB_ZJK_ChongLi, region.HB_ZJK_XuanHua, region.HB_ZJK_ZhangBei, region.HB_ZJK_KangBao, region.HB_ZJK_ShangYi,
                region.HB_ZJK_WeiXian, region.HB_ZJK_HuaiLai, region.HB_ZJK_ZhuoLu, region.HB_ZJK_ChiCheng });

            // 11 entries under region.HB_HengShui. The HB_HS_ prefix also appears under
            // region.HB_HuangShi in the region.HuBei group, with different members.
            this.AddChildren(region.HB_HengShui, new RegionItem[] { region.HB_HS_TaoCheng, region.HB_HS_ZaoQiang, region.HB_HS_WuQiang, region.HB_HS_RaoYang,
                region.HB_HS_AnPing, region.HB_HS_GuCheng, region.HB_HS_JingXian, region.HB_HS_FuCheng, region.HB_HS_ShenZhou,
                region.HB_HS_JiZhou, region.HB_HS_WuYi });
            
            // Attaches 12 entries to region.HeBei: the 11 nodes filled above, then HB_QiTa last.
            // The first of those nodes is region.HB_BaoDing, whose list under the heading comment
            // holds 25 entries. region.HuBei's list ends with HB_QiTa1, a different property.
            this.AddChildren(region.HeBei, new RegionItem[] { region.HB_BaoDing, region.HB_CangZhou, region.HB_ChengDe, region.HB_LangFang, region.HB_QinHuangDao, region.HB_XingTai,
                region.HB_ShiJiaZhuang, region.HB_TangShan, region.HB_HanDan, region.HB_ZhangJiaKou, region.HB_HengShui, region.HB_QiTa });

            //河南
            this.AddChildren(region.HN_JiaoZuo, new RegionItem[] { region.HN_JZ_XiuWu, region.HN_JZ_JieFang, region.HN_JZ_ZhongZhan, region.HN_JZ_MaCun,
                region.HN_JZ_ShanYang, region.HN_JZ_WuZhi, region.HN_JZ_WenXian, region.HN_JZ_QinYang, region.HN_JZ_MengZhou, region.HN_JZ_BoAi });

            // 9 entries under region.HN_AnYang. HN_AY_LongAn is a different property from
            // GX_NN_LongAn.
            this.AddChildren(region.HN_AnYang, new RegionItem[] { region.HN_AY_WenFeng, region.HN_AY_BeiGuan, region.HN_AY_LongAn, region.HN_AY_AnYang, region.HN_AY_LinZhou,
                region.HN_AY_YinDu, region.HN_AY_TangYin, region.HN_AY_HuaXian, region.HN_AY_NeiHuang });

            // 9 entries. HN_KF_GuLou is one more GuLou-named property, alongside the ones under
            // several other parents.
            this.AddChildren(region.HN_KaiFeng, new RegionItem[] { region.HN_KF_LongTing, region.HN_KF_ShunHe, region.HN_KF_GuLou, region.HN_KF_YuWangTai,
                region.HN_KF_QiXian, region.HN_KF_TongXu, region.HN_KF_XiangFu, region.HN_KF_WeiShi, region.HN_KF_LanKao });

            // 15 entries, the longest list in the region.HeNan group. HN_LY_瀍He holds a non-Latin
            // character, and the identifier must match the IRegion member exactly.
            this.AddChildren(region.HN_LuoYang, new RegionItem[] { region.HN_LY_LaoCheng, region.HN_LY_XiGong, region.HN_LY_瀍He, region.HN_LY_JianXi,
                region.HN_LY_JiLi, region.HN_LY_LuoLong, region.HN_LY_MengJin, region.HN_LY_YiChuan, region.HN_LY_YanShi, region.HN_LY_SongXian,
                region.HN_LY_RuYang, region.HN_LY_XinAn, region.HN_LY_LuanChuan, region.HN_LY_YiYang, region.HN_LY_LuoNing });

            // 5 entries under region.HN_LuoHe.
            this.AddChildren(region.HN_LuoHe, new RegionItem[] { region.HN_LH_YanCheng, region.HN_LH_YuanHui, region.HN_LH_ZhaoLing, region.HN_LH_WuYang, region.HN_LH_LinYing });

            // 10 entries under region.HN_PingDingShan.
            this.AddChildren(region.HN_PingDingShan, new RegionItem[] { region.HN_PDS_XinHua, region.HN_PDS_WeiDong, region.HN_PDS_ShiLong, region.HN_PDS_ZhanHe,
                region.HN_PDS_BaoFeng, region.HN_PDS_YeXian, region.HN_PDS_JiaXian, region.HN_PDS_WuGang, region.HN_PDS_RuZhou, region.HN_PDS_LuShan });

            // 10 entries under region.HN_ZhuMaDian.
            this.AddChildren(region.HN_ZhuMaDian, new RegionItem[] { region.HN_ZMD_YiCheng, region.HN_ZMD_XiPing, region.HN_ZMD_ShangCai, region.HN_ZMD_PingYu,
                region.HN_ZMD_ZhengYang, region.HN_ZMD_QueShan, region.HN_ZMD_MiYang, region.HN_ZMD_RuNan, region.HN_ZMD_SuiPing, region.HN_ZMD_XinCai });

            // 13 entries under region.HN_NanYang.
            this.AddChildren(region.HN_NanYang, new RegionItem[] { region.HN_NY_WanCheng, region.HN_NY_WoLong, region.HN_NY_NanZhao, region.HN_NY_FangCheng,
                region.HN_NY_XiXia, region.HN_NY_NeiXiang, region.HN_NY_SheQi, region.HN_NY_TangHe, region.HN_NY_XinYe, region.HN_NY_TongBai,
                region.HN_NY_ZhenPing, region.HN_NY_XiChuan, region.HN_NY_DengZhou });

            // 6 entries. HN_PY_PuYang is a child property, distinct from the parent.
            this.AddChildren(region.HN_PuYang, new RegionItem[] { region.HN_PY_HuaLong, region.HN_PY_QingFeng, region.HN_PY_PuYang, region.HN_PY_NanLe, region.HN_PY_FanXian,
                region.HN_PY_TaiQian });

            // 12 entries. The HN_XX_ prefix is reused under region.HN_XiangXi in the region.HuNan
            // group, with different members.
            this.AddChildren(region.HN_XinXiang, new RegionItem[] { region.HN_XX_HongQi, region.HN_XX_WeiBin, region.HN_XX_FengQuan, region.HN_XX_MuYe, region.HN_XX_XinXiang,
                region.HN_XX_YuanYang, region.HN_XX_ChangYuan, region.HN_XX_HuiXian, region.HN_XX_HuoJia, region.HN_XX_YanJin, region.HN_XX_FengQiu,
                region.HN_XX_WeiHui });

            // 10 entries. HN_XY_浉He contains a non-Latin character and must match its IRegion
            // member's spelling.
            this.AddChildren(region.HN_XinYang, new RegionItem[] { region.HN_XY_浉He, region.HN_XY_PingQiao, region.HN_XY_LuoShan, region.HN_XY_GuangShan,
                region.HN_XY_XinXian, region.HN_XY_ShangCheng, region.HN_XY_GuShi, region.HN_XY_HuangChuan, region.HN_XY_HuaiBin, region.HN_XY_XiXian });

            // 6 entries under region.HN_XuChang.
            this.AddChildren(region.HN_XuChang, new RegionItem[] { region.HN_XC_YanLing, region.HN_XC_WeiDu, region.HN_XC_XuChang, region.HN_XC_XiangCheng, region.HN_XC_YuZhou,
                region.HN_XC_ChangGe });

            // 9 entries under region.HN_ShangQiu.
            this.AddChildren(region.HN_ShangQiu, new RegionItem[] { region.HN_SQ_LiangYuan, region.HN_SQ_SuiYang, region.HN_SQ_MinQuan, region.HN_SQ_SuiXian,
                region.HN_SQ_YuCheng, region.HN_SQ_YongCheng, region.HN_SQ_NingLing, region.HN_SQ_XiaYi, region.HN_SQ_ZheCheng });

            // 6 entries under region.HN_SanMenXia.
            this.AddChildren(region.HN_SanMenXia, new RegionItem[] { region.HN_SMX_HuBin, region.HN_SMX_ShanZhou, region.HN_SMX_MianChi, region.HN_SMX_YiMa, region.HN_SMX_LingBao,
                region.HN_SMX_LuShi });

            // 12 entries. HN_ZZ_ also prefixes the members of region.HN_ZhuZhou under
            // region.HuNan, and the two sets are passed to different parents.
            this.AddChildren(region.HN_ZhengZhou, new RegionItem[] { region.HN_ZZ_ZhongYuan, region.HN_ZZ_ErQi, region.HN_ZZ_GuanCheng, region.HN_ZZ_JinShui, region.HN_ZZ_ShangJie,
                region.HN_ZZ_HuiJi, region.HN_ZZ_ZhongMou, region.HN_ZZ_XinMi, region.HN_ZZ_XinZheng, region.HN_ZZ_DengFeng, region.HN_ZZ_GongYi,
                region.HN_ZZ_YingYang });

            // 5 entries under region.HN_HeBi.
            this.AddChildren(region.HN_HeBi, new RegionItem[] { region.HN_HB_HeShan, region.HN_HB_ShanCheng, region.HN_HB_QiBin, region.HN_HB_QiXian, region.HN_HB_JunXian });

            // 10 entries. This is the last second-level call before region.HeNan.
            this.AddChildren(region.HN_ZhouKou, new RegionItem[] { region.HN_ZK_ChuanHui, region.HN_ZK_FuGou, region.HN_ZK_XiHua, region.HN_ZK_ShangShui, region.HN_ZK_ShenQiu,
                region.HN_ZK_DanCheng, region.HN_ZK_HuaiYang, region.HN_ZK_TaiKang, region.HN_ZK_LuYi, region.HN_ZK_XiangCheng });
            
            // Attaches 19 entries to region.HeNan. 17 were filled above, starting with
            // region.HN_JiaoZuo under the heading comment. HN_JiYuan and HN_QiTa1 get no
            // AddChildren call here.
            this.AddChildren(region.HeNan, new RegionItem[] { region.HN_JiaoZuo, region.HN_AnYang, region.HN_KaiFeng, region.HN_LuoYang, region.HN_LuoHe, 
                region.HN_PingDingShan, region.HN_ZhuMaDian, region.HN_NanYang, region.HN_PuYang, region.HN_XinXiang, region.HN_XinYang, 
                region.HN_XuChang, region.HN_ShangQiu, region.HN_SanMenXia, region.HN_ZhengZhou, region.HN_HeBi, region.HN_ZhouKou, region.HN_JiYuan, region.HN_QiTa1 });

            //黑龙江
            this.AddChildren(region.HLJ_JiXi, new RegionItem[] { region.HLJ_JX_JiGuan, region.HLJ_JX_HengShan, region.HLJ_JX_DiDao, region.HLJ_JX_LiShu,
                region.HLJ_JX_ChengZiHe, region.HLJ_JX_MaShan, region.HLJ_JX_JiDong, region.HLJ_JX_HuLin, region.HLJ_JX_MiShan });

            // 10 entries under region.HLJ_JiaMuSi.
            this.AddChildren(region.HLJ_JiaMuSi, new RegionItem[] { region.HLJ_JMS_JiaoQu, region.HLJ_JMS_XiangYang, region.HLJ_JMS_QianJin,
                region.HLJ_JMS_DongFeng, region.HLJ_JMS_HuaNan, region.HLJ_JMS_HuaChuan, region.HLJ_JMS_TangYuan,
                region.HLJ_JMS_TongJiang, region.HLJ_JMS_FuJin, region.HLJ_JMS_FuYuan });

            // 18 entries, the longest list in the HLJ_ group.
            this.AddChildren(region.HLJ_HaErBin, new RegionItem[] { region.HLJ_HEB_NanGang, region.HLJ_HEB_DaoWai, region.HLJ_HEB_PingFang,
                region.HLJ_HEB_SongBei, region.HLJ_HEB_XiangFang, region.HLJ_HEB_HuLan, region.HLJ_HEB_ACheng, region.HLJ_HEB_ShuangCheng,
                region.HLJ_HEB_YiLan, region.HLJ_HEB_FangZheng, region.HLJ_HEB_BinXian, region.HLJ_HEB_BaYan, region.HLJ_HEB_MuLan,
                region.HLJ_HEB_TongHe, region.HLJ_HEB_YanShou, region.HLJ_HEB_ShangZhi, region.HLJ_HEB_WuChang, region.HLJ_HEB_DaoLi });

            // 10 entries under region.HLJ_MuDanJiang.
            this.AddChildren(region.HLJ_MuDanJiang, new RegionItem[] { region.HLJ_MDJ_DongAn, region.HLJ_MDJ_YangMing, region.HLJ_MDJ_AiMin,
                region.HLJ_MDJ_XiAn, region.HLJ_MDJ_LinKou, region.HLJ_MDJ_SuiFenHe, region.HLJ_MDJ_HaiLin, region.HLJ_MDJ_NingAn,
                region.HLJ_MDJ_MuLeng, region.HLJ_MDJ_DongNing });

            // 16 entries under region.HLJ_QiQiHaEr.
            this.AddChildren(region.HLJ_QiQiHaEr, new RegionItem[] { region.HLJ_QQHE_LongSha, region.HLJ_QQHE_JianHua, region.HLJ_QQHE_TieFeng,
                region.HLJ_QQHE_AngAngXi, region.HLJ_QQHE_FuLaErJi, region.HLJ_QQHE_NianZiShan, region.HLJ_QQHE_MeiLiSi, region.HLJ_QQHE_YiAn,
                region.HLJ_QQHE_TaiLai, region.HLJ_QQHE_GanNan, region.HLJ_QQHE_FuYu, region.HLJ_QQHE_KeShan, region.HLJ_QQHE_KeDong,
                region.HLJ_QQHE_BaiQuan, region.HLJ_QQHE_NeHe, region.HLJ_QQHE_LongJiang });

            // 4 entries under region.HLJ_QiTaiHe.
            this.AddChildren(region.HLJ_QiTaiHe, new RegionItem[] { region.HLJ_QTH_XinXing, region.HLJ_QTH_TaoShan, region.HLJ_QTH_QieZiHe, region.HLJ_QTH_BoLi });

            // 10 entries under region.HLJ_SuiHua.
            this.AddChildren(region.HLJ_SuiHua, new RegionItem[] { region.HLJ_SH_BeiLin, region.HLJ_SH_WangKui, region.HLJ_SH_LanXi, region.HLJ_SH_QingGang,
                region.HLJ_SH_QingAn, region.HLJ_SH_MingShui, region.HLJ_SH_SuiLeng, region.HLJ_SH_AnDa, region.HLJ_SH_ZhaoDong, region.HLJ_SH_HaiLun });

            // 8 entries. HLJ_SYS_BaoShan is a different property from SH_BaoShan.
            this.AddChildren(region.HLJ_ShuangYaShan, new RegionItem[] { region.HLJ_SYS_JianShan, region.HLJ_SYS_LingDong, region.HLJ_SYS_SiFangTai,
                region.HLJ_SYS_BaoShan, region.HLJ_SYS_JiXian, region.HLJ_SYS_YouYi, region.HLJ_SYS_BaoQing, region.HLJ_SYS_RaoHe });

            // 17 entries. HLJ_YC_YiChun is a child, distinct from the parent, and the HLJ_YC_
            // members are separate from the JX_YC_ members under region.JX_YiChun.
            this.AddChildren(region.HLJ_YiChun, new RegionItem[] { region.HLJ_YC_YiChun, region.HLJ_YC_NanCha, region.HLJ_YC_YouHao, region.HLJ_YC_XiLin,
                region.HLJ_YC_CuiLuan, region.HLJ_YC_XinQing, region.HLJ_YC_MeiXi, region.HLJ_YC_JinShanTun, region.HLJ_YC_WuYing,
                region.HLJ_YC_WuMaHe, region.HLJ_YC_DaiLing, region.HLJ_YC_ShangGanLing, region.HLJ_YC_JiaYin, region.HLJ_YC_TieLi,
                region.HLJ_YC_WuYiLing, region.HLJ_YC_TangWangHe, region.HLJ_YC_HongXing });

            // 9 entries under region.HLJ_DaQing.
            this.AddChildren(region.HLJ_DaQing, new RegionItem[] { region.HLJ_DQ_SaErTu, region.HLJ_DQ_LongFeng, region.HLJ_DQ_RangHuLu, region.HLJ_DQ_HongGang,
                region.HLJ_DQ_DaTong, region.HLJ_DQ_ZhaoZhou, region.HLJ_DQ_ZhaoYuan, region.HLJ_DQ_LinDian, region.HLJ_DQ_DuErBoTe });

            // 8 entries under region.HLJ_HeGang.
            this.AddChildren(region.HLJ_HeGang, new RegionItem[] { region.HLJ_HG_XiangYang, region.HLJ_HG_GongNong, region.HLJ_HG_NanShan,
                region.HLJ_HG_XingAn, region.HLJ_HG_DongShan, region.HLJ_HG_XingShan, region.HLJ_HG_LuoBei, region.HLJ_HG_SuiBin });

            // 6 entries. This is the last HLJ_ second-level call.
            this.AddChildren(region.HLJ_HeiHe, new RegionItem[] { region.HLJ_HH_AiHui, region.HLJ_HH_NenJiang, region.HLJ_HH_XunKe, region.HLJ_HH_SunWu,
                region.HLJ_HH_BeiAn, region.HLJ_HH_WuDaLianChi });
            
            // Attaches 14 entries to region.HeiLongJiang: 12 filled above, with region.HLJ_JiXi
            // first under the heading comment, plus HLJ_DaXingAnLing and HLJ_QiTa as leaves.
            this.AddChildren(region.HeiLongJiang, new RegionItem[] { region.HLJ_JiXi, region.HLJ_JiaMuSi, region.HLJ_HaErBin, region.HLJ_MuDanJiang,
                region.HLJ_QiQiHaEr, region.HLJ_QiTaiHe, region.HLJ_SuiHua, region.HLJ_ShuangYaShan, region.HLJ_YiChun, region.HLJ_DaQing,
                region.HLJ_DaXingAnLing, region.HLJ_HeGang, region.HLJ_HeiHe, region.HLJ_QiTa });

            //湖北
            this.AddChildren(region.HB_JingMen, new RegionItem[] { region.HB_JM_DongBao, region.HB_JM_DuoDao, region.HB_JM_JingShan, region.HB_JM_ShaYang,
                region.HB_JM_ZhongXiang });

            // 8 entries under region.HB_JingZhou. This list is in the region.HuBei group, which
            // shares the HB_ prefix with region.HeBei's.
            this.AddChildren(region.HB_JingZhou, new RegionItem[] { region.HB_JZ_ShaShi, region.HB_JZ_JingZhou, region.HB_JZ_GongAn, region.HB_JZ_JianLi,
                region.HB_JZ_JiangLing, region.HB_JZ_ShiShou, region.HB_JZ_HongHu, region.HB_JZ_SongZi });

            // 6 entries. The HB_HS_ members here belong to region.HB_HuangShi, not to
            // region.HB_HengShui, which uses the same prefix.
            this.AddChildren(region.HB_HuangShi, new RegionItem[] { region.HB_HS_HuangShiGang, region.HB_HS_XiSaiShan, region.HB_HS_XiaLu, region.HB_HS_TieShan,
                region.HB_HS_DaYe, region.HB_HS_YangXin });

            // 10 entries under region.HB_HuangGang.
            this.AddChildren(region.HB_HuangGang, new RegionItem[] { region.HB_HG_HuangZhou, region.HB_HG_HongAn, region.HB_HG_LuoTian, region.HB_HG_YingShan,
                region.HB_HG_XiShui, region.HB_HG_QiChun, region.HB_HG_HuangMei, region.HB_HG_MaCheng, region.HB_HG_WuXue, region.HB_HG_TuanFeng });

            // 7 entries under region.HB_XiaoGan.
            this.AddChildren(region.HB_XiaoGan, new RegionItem[] { region.HB_XG_XiaoNan, region.HB_XG_XiaoChang, region.HB_XG_DaWu, region.HB_XG_YunMeng,
                region.HB_XG_YingCheng, region.HB_XG_AnLu, region.HB_XG_HanChuan });

            // 8 entries. HB_ES_EnShi is a child, distinct from the parent.
            this.AddChildren(region.HB_EnShi, new RegionItem[] { region.HB_ES_LiChuan, region.HB_ES_JianShi, region.HB_ES_BaDong, region.HB_ES_XuanEn,
                region.HB_ES_XianFeng, region.HB_ES_LaiFeng, region.HB_ES_HeFeng, region.HB_ES_EnShi });

            // 3 entries under region.HB_SuiZhou.
            this.AddChildren(region.HB_SuiZhou, new RegionItem[] { region.HB_SZ_ZengDu, region.HB_SZ_SuiXian, region.HB_SZ_GuangShui });

            // 8 entries under region.HB_ShiYan.
            this.AddChildren(region.HB_ShiYan, new RegionItem[] { region.HB_SY_MaoJian, region.HB_SY_ZhangWan, region.HB_SY_YunYang, region.HB_SY_YunXi,
                region.HB_SY_FangXian, region.HB_SY_DanJiangKou, region.HB_SY_ZhuShan, region.HB_SY_ZhuXi });

            // 9 entries under region.HB_XiangYang.
            this.AddChildren(region.HB_XiangYang, new RegionItem[] { region.HB_XY_XiangCheng, region.HB_XY_FanCheng, region.HB_XY_XiangZhou,
                region.HB_XY_NanZhang, region.HB_XY_GuCheng, region.HB_XY_BaoKang, region.HB_XY_LaoHeKou, region.HB_XY_ZaoYang, region.HB_XY_YiCheng });

            // 13 entries under region.HB_WuHan.
            this.AddChildren(region.HB_WuHan, new RegionItem[] { region.HB_WH_JiangAn, region.HB_WH_JiangHan, region.HB_WH_ChangKou,
                region.HB_WH_HanYang, region.HB_WH_WuChang, region.HB_WH_QingShan, region.HB_WH_HongShan, region.HB_WH_DongXiHu,
                region.HB_WH_HanNan, region.HB_WH_CaiDian, region.HB_WH_JiangXia, region.HB_WH_HuangBei, region.HB_WH_XinZhou });

            // 6 entries under region.HB_XianNing.
            this.AddChildren(region.HB_XianNing, new RegionItem[] { region.HB_XN_XianAn, region.HB_XN_JiaYu, region.HB_XN_TongCheng, region.HB_XN_ChongYang,
                region.HB_XN_TongShan, region.HB_XN_ChiBi });

            // 13 entries. HB_YC_猇Ting has a non-Latin character and must match the IRegion member
            // exactly.
            this.AddChildren(region.HB_YiChang, new RegionItem[] { region.HB_YC_XiLing, region.HB_YC_WuJiaGang, region.HB_YC_DianJun, region.HB_YC_猇Ting,
                region.HB_YC_YiLing, region.HB_YC_YuanAn, region.HB_YC_XingShan, region.HB_YC_ZiGui, region.HB_YC_ChangYang, region.HB_YC_WuFeng,
                region.HB_YC_YiDu, region.HB_YC_DangYang, region.HB_YC_ZhiJiang });

            // 3 entries. This is the last second-level call before region.HuBei.
            this.AddChildren(region.HB_EZhou, new RegionItem[] { region.HB_EZ_LiangZiHu, region.HB_EZ_HuaRong, region.HB_EZ_ECheng });

            // Attaches 18 entries to region.HuBei. 13 were filled above, starting with
            // region.HB_JingMen. HB_QianJiang, HB_ShenNongJia, HB_XianTao, HB_TianMen and HB_QiTa1
            // get no AddChildren call here. HB_QianJiang is a different property from ZQ_QianJiang
            // under region.ZhongQing.
            this.AddChildren(region.HuBei, new RegionItem[] { region.HB_JingMen, region.HB_JingZhou, region.HB_HuangShi, region.HB_HuangGang, region.HB_QianJiang,
                region.HB_XiaoGan, region.HB_EnShi, region.HB_SuiZhou, region.HB_ShenNongJia, region.HB_ShiYan, region.HB_XiangYang,
                region.HB_WuHan, region.HB_XianTao, region.HB_TianMen, region.HB_XianNing, region.HB_YiChang, region.HB_EZhou, region.HB_QiTa1 });

            // 12 entries. This starts the group for region.HuNan, which follows the same
            // fill-then-attach order.
            this.AddChildren(region.HN_HuaiHua, new RegionItem[] { region.HN_HH_HeCheng, region.HN_HH_ZhongFang, region.HN_HH_YuanLing, region.HN_HH_ChenXi,
                region.HN_HH_XuPu, region.HN_HH_HuiTong, region.HN_HH_MaYang, region.HN_HH_XinHuang, region.HN_HH_ZhiJiang, region.HN_HH_JingZhou,
                region.HN_HH_TongDao, region.HN_HH_HongJiang });

            // 9 entries under region.HN_ChangDe.
            this.AddChildren(region.HN_ChangDe, new RegionItem[] { region.HN_CD_WuLing, region.HN_CD_DingCheng, region.HN_CD_AnXiang, region.HN_CD_HanShou,
                region.HN_CD_LiXian, region.HN_CD_LinLi, region.HN_CD_TaoYuan, region.HN_CD_ShiMen, region.HN_CD_JinShi });

            // 9 entries. HN_CS_ChangSha is a child, distinct from the parent.
            this.AddChildren(region.HN_ChangSha, new RegionItem[] { region.HN_CS_FuRong, region.HN_CS_TianXin, region.HN_CS_YueLu, region.HN_CS_KaiFu,
                region.HN_CS_YuHua, region.HN_CS_WangCheng, region.HN_CS_ChangSha, region.HN_CS_NingXiang, region.HN_CS_LiuYang });

            // 11 entries under region.HN_ChenZhou.
            this.AddChildren(region.HN_ChenZhou, new RegionItem[] { region.HN_CZ_BeiHu, region.HN_CZ_SuXian, region.HN_CZ_GuiYang, region.HN_CZ_YiZhang,
                region.HN_CZ_YongXing, region.HN_CZ_JiaHe, region.HN_CZ_LinWu, region.HN_CZ_RuCheng, region.HN_CZ_GuiDong, region.HN_CZ_ZiXing, region.HN_CZ_AnRen });

            // 5 entries under region.HN_LouDi.
            this.AddChildren(region.HN_LouDi, new RegionItem[] { region.HN_LD_LouXing, region.HN_LD_ShuangFeng, region.HN_LD_XinHua, region.HN_LD_LengShuiJiang,
                region.HN_LD_LianYuan });

            // 12 entries. The HN_SY_ prefix is shared with region.HN_SanYa's members under
            // region.HaiNan, but the sets differ and go to different parents.
            this.AddChildren(region.HN_ShaoYang, new RegionItem[] { region.HN_SY_ShuangQing, region.HN_SY_DaXiang, region.HN_SY_BeiTa, region.HN_SY_ShaoDong,
                region.HN_SY_XinShao, region.HN_SY_ShaoYang, region.HN_SY_LongHui, region.HN_SY_DongKou, region.HN_SY_SuiNing, region.HN_SY_XinNing,
                region.HN_SY_ChengBu, region.HN_SY_WuGang });

            // 5 entries under region.HN_XiangTan.
            this.AddChildren(region.HN_XiangTan, new RegionItem[] { region.HN_XT_YuHu, region.HN_XT_YueTang, region.HN_XT_XiangTan, region.HN_XT_XiangXiang,
                region.HN_XT_ShaoShan });

            // 8 entries. The HN_XX_ members here belong to region.HN_XiangXi, not
            // region.HN_XinXiang.
            this.AddChildren(region.HN_XiangXi, new RegionItem[] { region.HN_XX_JiShou, region.HN_XX_LuXi, region.HN_XX_FengHuang, region.HN_XX_HuaYuan,
                region.HN_XX_BaoJing, region.HN_XX_GuZhang, region.HN_XX_YongShun, region.HN_XX_LongShan });

            // 4 entries under region.HN_ZhangJiaJie.
            this.AddChildren(region.HN_ZhangJiaJie, new RegionItem[] { region.HN_ZJJ_YongDing, region.HN_ZJJ_WuLingYuan, region.HN_ZJJ_CiLi, region.HN_ZJJ_SangZhi });

            // 6 entries. HN_YY_ prefixes both this list and region.HN_YueYang's below.
            this.AddChildren(region.HN_YiYang, new RegionItem[] { region.HN_YY_ZiYang, region.HN_YY_HeShan, region.HN_YY_NanXian, region.HN_YY_TaoJiang,
                region.HN_YY_YuanJiang, region.HN_YY_AnHua });

            // 12 entries under region.HN_HengYang.
            this.AddChildren(region.HN_HengYang, new RegionItem[] { region.HN_HY_NanYue, region.HN_HY_HengShan, region.HN_HY_ZhuHui, region.HN_HY_YanFeng,
                region.HN_HY_ShiGu, region.HN_HY_ZhengXiang, region.HN_HY_HengYang, region.HN_HY_HengNan, region.HN_HY_HengDong,
                region.HN_HY_QiDong, region.HN_HY_LeiYang, region.HN_HY_ChangNing });

            // 9 entries, sharing the HN_YY_ prefix with region.HN_YiYang's list above.
            this.AddChildren(region.HN_YueYang, new RegionItem[] { region.HN_YY_YueYangLou, region.HN_YY_YunXi, region.HN_YY_JunShan, region.HN_YY_YueYang,
                region.HN_YY_HuaRong, region.HN_YY_XiangYin, region.HN_YY_PingJiang, region.HN_YY_MiLuo, region.HN_YY_LinXiang });

            // 11 entries under region.HN_YongZhou.
            this.AddChildren(region.HN_YongZhou, new RegionItem[] { region.HN_YZ_LingLing, region.HN_YZ_LengShuiTan, region.HN_YZ_QiYang, region.HN_YZ_DongAn,
                region.HN_YZ_ShuangPai, region.HN_YZ_DaoXian, region.HN_YZ_JiangYong, region.HN_YZ_NingYuan, region.HN_YZ_LanShan,
                region.HN_YZ_XinTian, region.HN_YZ_JiangHua });

            // 9 entries. HN_ZZ_ is shared with region.HN_ZhengZhou's members.
            this.AddChildren(region.HN_ZhuZhou, new RegionItem[] { region.HN_ZZ_YouXian, region.HN_ZZ_HeTang, region.HN_ZZ_LuSong, region.HN_ZZ_ShiFeng,
                region.HN_ZZ_TianYuan, region.HN_ZZ_ZhuZhou, region.HN_ZZ_ChaLing, region.HN_ZZ_YanLing, region.HN_ZZ_LiLing });
            
            // Attaches 15 entries to region.HuNan: all 14 nodes filled from region.HN_HuaiHua on,
            // then HN_QiTa2.
            this.AddChildren(region.HuNan, new RegionItem[] { region.HN_HuaiHua, region.HN_ChangDe, region.HN_ChangSha, region.HN_ChenZhou, region.HN_LouDi, region.HN_ShaoYang,
                region.HN_XiangTan, region.HN_XiangXi, region.HN_ZhangJiaJie, region.HN_YiYang, region.HN_HengYang, region.HN_YueYang, region.HN_YongZhou,
                region.HN_ZhuZhou, region.HN_QiTa2 });

            //吉林
            this.AddChildren(region.JL_JiLinShi, new RegionItem[] { region.JL_JLS_ChangYi, region.JL_JLS_LongTan, region.JL_JLS_ChuanYing,
                region.JL_JLS_FengMan, region.JL_JLS_YongJi, region.JL_JLS_JiaoHe, region.JL_JLS_HuaDian, region.JL_JLS_ShuLan, region.JL_JLS_PanShi });

            // 5 entries under region.JL_BaiCheng.
            this.AddChildren(region.JL_BaiCheng, new RegionItem[] { region.JL_BC_ZhenLai, region.JL_BC_TaoBei, region.JL_BC_TongYu, region.JL_BC_TaoNan,
                region.JL_BC_DaAn });

            // 10 entries. JL_CC_ChaoYang is a different property from LN_CY_ChaoYang and
            // BJ_ChaoYang.
            this.AddChildren(region.JL_ChangChun, new RegionItem[] { region.JL_CC_NanGuan, region.JL_CC_KuanCheng, region.JL_CC_ChaoYang, region.JL_CC_ErDao,
                region.JL_CC_LvYuan, region.JL_CC_ShuangYang, region.JL_CC_JiuTai, region.JL_CC_NongAn, region.JL_CC_YuShu, region.JL_CC_DeHui });

            // 4 entries. The JL_LY_ members belong to region.JL_LiaoYuan, while region.LN_LiaoYang
            // uses LN_LY_.
            this.AddChildren(region.JL_LiaoYuan, new RegionItem[] { region.JL_LY_LongShan, region.JL_LY_XiAn, region.JL_LY_DongFeng, region.JL_LY_DongLiao });

            // 6 entries under region.JL_BaiShan.
            this.AddChildren(region.JL_BaiShan, new RegionItem[] { region.JL_BS_HunJiang, region.JL_BS_JiangYuan, region.JL_BS_FuSong, region.JL_BS_JingYu,
                region.JL_BS_ChangBai, region.JL_BS_LinJiang });

            // 6 entries under region.JL_SiPing.
            this.AddChildren(region.JL_SiPing, new RegionItem[] { region.JL_SP_TieXi, region.JL_SP_TieDong, region.JL_SP_LiShu, region.JL_SP_YiTong,
                region.JL_SP_GongZhuLing, region.JL_SP_ShuangLiao });

            // 5 entries under region.JL_SongYuan.
            this.AddChildren(region.JL_SongYuan, new RegionItem[] { region.JL_SY_NingJiang, region.JL_SY_QianGuoErLuoSi, region.JL_SY_ChangLing, region.JL_SY_QianAn,
                region.JL_SY_FuYu });

            // 7 entries. JL_TH_TongHua is a child, distinct from the parent.
            this.AddChildren(region.JL_TongHua, new RegionItem[] { region.JL_TH_DongChang, region.JL_TH_ErDaoJiang, region.JL_TH_TongHua, region.JL_TH_HuiNan,
                region.JL_TH_LiuHe, region.JL_TH_MeiHeKou, region.JL_TH_JiAn });

            // 8 entries. This is the last JL_ second-level call.
            this.AddChildren(region.JL_YanBian, new RegionItem[] { region.JL_YB_YanJi, region.JL_YB_TuMen, region.JL_YB_DunHua, region.JL_YB_HuiChun,
                region.JL_YB_LongJing, region.JL_YB_HeLong, region.JL_YB_WangQing, region.JL_YB_AnTu });
            
            // Attaches 10 entries to region.JiLin: 9 filled above, with region.JL_JiLinShi first,
            // then JL_QiTa.
            this.AddChildren(region.JiLin, new RegionItem[] { region.JL_JiLinShi, region.JL_BaiCheng, region.JL_ChangChun, region.JL_LiaoYuan, region.JL_BaiShan,
                region.JL_SiPing, region.JL_SongYuan, region.JL_TongHua, region.JL_YanBian, region.JL_QiTa });

            //江苏
            this.AddChildren(region.JS_HuaiAn, new RegionItem[] { region.JS_HA_QingHe, region.JS_HA_HuaiAn, region.JS_HA_HuaiYin, region.JS_HA_QingPu,
                region.JS_HA_HongZe, region.JS_HA_LianShui, region.JS_HA_XuYi, region.JS_HA_JinHu });

            // 6 entries under region.JS_ChangZhou.
            this.AddChildren(region.JS_ChangZhou, new RegionItem[] { region.JS_CZ_TianNing, region.JS_CZ_ZhongLou, region.JS_CZ_XinBei, region.JS_CZ_WuJin,
                region.JS_CZ_JinTan, region.JS_CZ_LiYang });

            // 11 entries, the longest list in the JS_ group.
            this.AddChildren(region.JS_NanJing, new RegionItem[] { region.JS_NJ_XuanWu, region.JS_NJ_QinHuai, region.JS_NJ_JianYe, region.JS_NJ_GuLou,
                region.JS_NJ_PuKou, region.JS_NJ_QiXia, region.JS_NJ_YuHuaTai, region.JS_NJ_JiangNing, region.JS_NJ_LiuHe, region.JS_NJ_LiShui, region.JS_NJ_GaoChun });

            // 8 entries under region.JS_NanTong.
            this.AddChildren(region.JS_NanTong, new RegionItem[] { region.JS_NT_ChongChuan, region.JS_NT_GangZha, region.JS_NT_HaiAn, region.JS_NT_RuDong,
                region.JS_NT_QiDong, region.JS_NT_RuGao, region.JS_NT_HaiMen, region.JS_NT_TongZhou });

            // 6 entries under region.JS_LianYunGang.
            this.AddChildren(region.JS_LianYunGang, new RegionItem[] { region.JS_LYG_LianYun, region.JS_LYG_DongHai, region.JS_LYG_GuanYun,
                region.JS_LYG_HaiZhou, region.JS_LYG_GanYu, region.JS_LYG_GuanNan });

            // 10 entries. JS_XZ_GuLou is separate from JS_NJ_GuLou under region.JS_NanJing.
            this.AddChildren(region.JS_XuZhou, new RegionItem[] { region.JS_XZ_GuLou, region.JS_XZ_YunLong, region.JS_XZ_JiaWang, region.JS_XZ_QuanShan,
                region.JS_XZ_FengXian, region.JS_XZ_PeiXian, region.JS_XZ_XinYi, region.JS_XZ_PiZhou, region.JS_XZ_TongShan, region.JS_XZ_SuiNing });

            // 9 entries. region.JS_SuZhou and region.AH_SuZhou are different parents with
            // different members.
            this.AddChildren(region.JS_SuZhou, new RegionItem[] { region.JS_SZ_HuQiu, region.JS_SZ_WuZhong, region.JS_SZ_XiangCheng, region.JS_SZ_GuSu,
                region.JS_SZ_WuJiang, region.JS_SZ_ChangShu, region.JS_SZ_ZhangJiaGang, region.JS_SZ_KunShan, region.JS_SZ_TaiCang });

            // 5 entries under region.JS_SuQian.
            this.AddChildren(region.JS_SuQian, new RegionItem[] { region.JS_SQ_SuCheng, region.JS_SQ_SuYu, region.JS_SQ_ShuYang, region.JS_SQ_SiYang, region.JS_SQ_SiHong });

            // 6 entries. region.JS_TaiZhou and region.ZJ_TaiZhou are separate parents.
            this.AddChildren(region.JS_TaiZhou, new RegionItem[] { region.JS_TZ_HaiLing, region.JS_TZ_GaoGang, region.JS_TZ_JiangYan, region.JS_TZ_XingHua,
                region.JS_TZ_JingJiang, region.JS_TZ_TaiXing });

            // 7 entries under region.JS_WuXi.
            this.AddChildren(region.JS_WuXi, new RegionItem[] { region.JS_WX_XiShan, region.JS_WX_HuiShan, region.JS_WX_BinHu, region.JS_WX_LiangXi, region.JS_WX_XinWu,
                region.JS_WX_JiangYin, region.JS_WX_YiXing });

            // 9 entries under region.JS_YanCheng.
            this.AddChildren(region.JS_YanCheng, new RegionItem[] { region.JS_YC_TingHu, region.JS_YC_YanDu, region.JS_YC_DaFeng, region.JS_YC_XiangShui,
                region.JS_YC_BinHai, region.JS_YC_FuNing, region.JS_YC_SheYang, region.JS_YC_JianHu, region.JS_YC_DongTai });

            // 6 entries under region.JS_YangZhou.
            this.AddChildren(region.JS_YangZhou, new RegionItem[] { region.JS_YZ_GuangLing, region.JS_YZ_HanJiang, region.JS_YZ_JiangDu, region.JS_YZ_BaoYing,
                region.JS_YZ_YiZheng, region.JS_YZ_GaoYou });

            // 6 entries. This is the last JS_ second-level call.
            this.AddChildren(region.JS_ZhenJiang, new RegionItem[] { region.JS_ZJ_JingKou, region.JS_ZJ_RunZhou, region.JS_ZJ_DanTu, region.JS_ZJ_DanYang,
                region.JS_ZJ_YangZhong, region.JS_ZJ_JuRong });
            
            // Attaches 14 entries to region.JiangSu: the 13 filled above, with region.JS_HuaiAn
            // first, then JS_QiTa.
            this.AddChildren(region.JiangSu, new RegionItem[] { region.JS_HuaiAn, region.JS_ChangZhou, region.JS_NanJing, region.JS_NanTong, region.JS_LianYunGang,
                region.JS_XuZhou, region.JS_SuZhou, region.JS_SuQian, region.JS_TaiZhou, region.JS_WuXi, region.JS_YanCheng, region.JS_YangZhou,
                region.JS_ZhenJiang, region.JS_QiTa });

            //江西
            this.AddChildren(region.JX_JiuJiang, new RegionItem[] { region.JX_JJ_RuiChang, region.JX_JJ_GongQingCheng, region.JX_JJ_LuShan, region.JX_JJ_XunYang, region.JX_JJ_JiuJiang,
                region.JX_JJ_WuNing, region.JX_JJ_XiuShui, region.JX_JJ_YongXiu, region.JX_JJ_DeAn, region.JX_JJ_XingZi, region.JX_JJ_DuChang,
                region.JX_JJ_HuKou, region.JX_JJ_PengZe });

            // 13 entries. JX_JA_JiAn is a child, distinct from the parent region.JX_JiAn.
            this.AddChildren(region.JX_JiAn, new RegionItem[] { region.JX_JA_JiZhou, region.JX_JA_QingYuan, region.JX_JA_JiAn, region.JX_JA_JiShui, region.JX_JA_XiaJiang,
                region.JX_JA_XinGan, region.JX_JA_YongFeng, region.JX_JA_TaiHe, region.JX_JA_SuiChuan, region.JX_JA_WanAn, region.JX_JA_AnFu,
                region.JX_JA_YongXin, region.JX_JA_JingGangShan });

            // 4 entries under region.JX_JingDeZhen.
            this.AddChildren(region.JX_JingDeZhen, new RegionItem[] { region.JX_JDZ_ChangJiang, region.JX_JDZ_ZhuShan, region.JX_JDZ_FuLiang, region.JX_JDZ_LePing });

            // 5 entries under region.JX_PingXiang.
            this.AddChildren(region.JX_PingXiang, new RegionItem[] { region.JX_PX_AnYuan, region.JX_PX_XiangDong, region.JX_PX_LianHua, region.JX_PX_ShangLi,
                region.JX_PX_LuXi });

            // 9 entries under region.JX_NanChang.
            this.AddChildren(region.JX_NanChang, new RegionItem[] { region.JX_NC_DongHu, region.JX_NC_XiHu, region.JX_NC_QingYunPu, region.JX_NC_WanLi,
                region.JX_NC_QingShanHu, region.JX_NC_XinJian, region.JX_NC_NanChang, region.JX_NC_AnYi, region.JX_NC_JinXian });

            // Only 2 entries, tied for the shortest array in this method.
            this.AddChildren(region.JX_XinYu, new RegionItem[] { region.JX_XY_FenYi, region.JX_XY_YuShui });

            // 12 entries under region.JX_ShangRao.
            this.AddChildren(region.JX_ShangRao, new RegionItem[] { region.JX_SR_XinZhou, region.JX_SR_GuangFeng, region.JX_SR_ShangRao, region.JX_SR_YuShan,
                region.JX_SR_QianShan, region.JX_SR_HengFeng, region.JX_SR_YiYang, region.JX_SR_YuGan, region.JX_SR_PoYang, region.JX_SR_WanNian,
                region.JX_SR_WuYuan, region.JX_SR_DeXing });

            // 10 entries under region.JX_YiChun.
            this.AddChildren(region.JX_YiChun, new RegionItem[] { region.JX_YC_YuanZhou, region.JX_YC_FengXin, region.JX_YC_WanZai, region.JX_YC_ShangGao,
                region.JX_YC_YiFeng, region.JX_YC_JingAn, region.JX_YC_TongGu, region.JX_YC_FengCheng, region.JX_YC_ZhangShu, region.JX_YC_GaoAn });

            // 3 entries under region.JX_YingTan.
            this.AddChildren(region.JX_YingTan, new RegionItem[] { region.JX_YT_YueHu, region.JX_YT_YuJiang, region.JX_YT_GuiXi });

            // 18 entries, the longest list in the JX_ group.
            this.AddChildren(region.JX_GanZhou, new RegionItem[] { region.JX_GZ_ZhangGong, region.JX_GZ_NanKang, region.JX_GZ_GanXian, region.JX_GZ_XinFeng,
                region.JX_GZ_DaYu, region.JX_GZ_ShangYou, region.JX_GZ_ChongYi, region.JX_GZ_AnYuan, region.JX_GZ_LongNan, region.JX_GZ_DingNan,
                region.JX_GZ_QuanNan, region.JX_GZ_NingDu, region.JX_GZ_YuDu, region.JX_GZ_XingGuo, region.JX_GZ_HuiChang, region.JX_GZ_XunWu,
                region.JX_GZ_ShiCheng, region.JX_GZ_RuiJin });

            // 11 entries. region.JX_FuZhou and region.FJ_FuZhou are different parents.
            this.AddChildren(region.JX_FuZhou, new RegionItem[] { region.JX_FZ_LinChuan, region.JX_FZ_NanCheng, region.JX_FZ_LiChuan, region.JX_FZ_NanFeng,
                region.JX_FZ_ChongRen, region.JX_FZ_LeAn, region.JX_FZ_YiHuang, region.JX_FZ_JinXi, region.JX_FZ_ZiXi, region.JX_FZ_DongXiang,
                region.JX_FZ_GuangChang });
            
            // Attaches 12 entries to region.JiangXi: 11 filled above, with region.JX_JiuJiang
            // first, then JX_QiTa.
            this.AddChildren(region.JiangXi, new RegionItem[] { region.JX_JiuJiang, region.JX_JiAn, region.JX_JingDeZhen, region.JX_PingXiang,
                region.JX_NanChang, region.JX_XinYu, region.JX_ShangRao, region.JX_YiChun, region.JX_YingTan, region.JX_GanZhou, region.JX_FuZhou,
                region.JX_QiTa });

            //辽宁
            this.AddChildren(region.LN_DanDong, new RegionItem[] { region.LN_DD_YuanBao, region.LN_DD_ZhenXing, region.LN_DD_ZhenAn, region.LN_DD_KuanDian,
                region.LN_DD_DongGang, region.LN_DD_FengCheng });

            // 6 entries under region.LN_BenXi.
            this.AddChildren(region.LN_BenXi, new RegionItem[] { region.LN_BX_PingShan, region.LN_BX_XiHu, region.LN_BX_MingShan, region.LN_BX_NanFen, region.LN_BX_BenXi,
                region.LN_BX_HuanRen });

            // 7 entries. region.LN_JinZhou is separate from LN_DL_JinZhou, a child under
            // region.LN_DaLian.
            this.AddChildren(region.LN_JinZhou, new RegionItem[] { region.LN_JZ_GuTa, region.LN_JZ_LingHe, region.LN_JZ_TaiHe, region.LN_JZ_HeiShan, region.LN_JZ_YiXian,
                region.LN_JZ_LingHai, region.LN_JZ_BeiZhen });

            // 7 entries under region.LN_ChaoYang.
            this.AddChildren(region.LN_ChaoYang, new RegionItem[] { region.LN_CY_ShuangTa, region.LN_CY_LongCheng, region.LN_CY_ChaoYang, region.LN_CY_JianPing,
                region.LN_CY_KaLaQinZuoYi, region.LN_CY_BeiPiao, region.LN_CY_LingYuan });

            // 7 entries under region.LN_LiaoYang.
            this.AddChildren(region.LN_LiaoYang, new RegionItem[] { region.LN_LY_BaiTa, region.LN_LY_WenSheng, region.LN_LY_HongWei, region.LN_LY_GongChangLing,
                region.LN_LY_TaiZiHe, region.LN_LY_LiaoYang, region.LN_LY_DengTa });

            // 4 entries under region.LN_PanJin.
            this.AddChildren(region.LN_PanJin, new RegionItem[] { region.LN_PJ_ShuangTaiZi, region.LN_PJ_XingLongTai, region.LN_PJ_DaWa, region.LN_PJ_PanShan });

            // 7 entries under region.LN_FuXin.
            this.AddChildren(region.LN_FuXin, new RegionItem[] { region.LN_FX_QingHeMen, region.LN_FX_HaiZhou, region.LN_FX_XinQiu, region.LN_FX_TaiPing,
                region.LN_FX_XiHe, region.LN_FX_FuXin, region.LN_FX_ZhangWu });

            // 13 entries under region.LN_AnShan.
            this.AddChildren(region.LN_AnShan, new RegionItem[] { region.LN_AS_TieDong, region.LN_AS_TieXi, region.LN_AS_LiShan, region.LN_AS_HuaShan, region.LN_AS_YuShan,
                region.LN_AS_BoWang, region.LN_AS_DangTu, region.LN_AS_HanShan, region.LN_AS_HeXian, region.LN_AS_QianShan, region.LN_AS_TaiAn,
                region.LN_AS_XiuYan, region.LN_AS_HaiCheng });

            // 7 entries under region.LN_FuShun.
            this.AddChildren(region.LN_FuShun, new RegionItem[] { region.LN_FS_XinFu, region.LN_FS_DongZhou, region.LN_FS_WangHua, region.LN_FS_ShunCheng, region.LN_FS_FuShun,
                region.LN_FS_XinBin, region.LN_FS_QingYuan });

            // 13 entries, tying region.LN_AnShan as the longest list in the LN_ group.
            this.AddChildren(region.LN_ShenYang, new RegionItem[] { region.LN_SY_HePing, region.LN_SY_ShenHe, region.LN_SY_DaDong, region.LN_SY_HuangGu, region.LN_SY_TieXi,
                region.LN_SY_SuJiaTun, region.LN_SY_DongLing, region.LN_SY_ShenBei, region.LN_SY_YuHong, region.LN_SY_LiaoZhong, region.LN_SY_KangPing,
                region.LN_SY_FaKu, region.LN_SY_XinMin });

            // 7 entries under region.LN_TieLing.
            this.AddChildren(region.LN_TieLing, new RegionItem[] { region.LN_TL_YinZhou, region.LN_TL_QingHe, region.LN_TL_TieLing, region.LN_TL_XiFeng,
                region.LN_TL_ChangTu, region.LN_TL_DiaoBingShan, region.LN_TL_KaiYuan });

            // 10 entries under region.LN_DaLian.
            this.AddChildren(region.LN_DaLian, new RegionItem[] { region.LN_DL_ZhongShan, region.LN_DL_XiGang, region.LN_DL_ShaHeKou, region.LN_DL_GanJingZi,
                region.LN_DL_LvShunKou, region.LN_DL_JinZhou, region.LN_DL_PuLanDian, region.LN_DL_WaFangDian, region.LN_DL_ZhuangHe, region.LN_DL_ChangHai });

            // 6 entries under region.LN_YingKou.
            this.AddChildren(region.LN_YingKou, new RegionItem[] { region.LN_YK_ZhanQian, region.LN_YK_XiShi, region.LN_YK_BaYuQuan, region.LN_YK_LaoBian,
                region.LN_YK_GaiZhou, region.LN_YK_DaShiQiao });

            // 6 entries. This is the last LN_ second-level call.
            this.AddChildren(region.LN_HuLuDao, new RegionItem[] { region.LN_HLD_LianShan, region.LN_HLD_LongGang, region.LN_HLD_NanPiao, region.LN_HLD_SuiZhong,
                region.LN_HLD_JianChang, region.LN_HLD_XingCheng });
            
            // Attaches 15 entries to region.LiaoNing: 14 filled above, with region.LN_DanDong
            // first, then LN_QiTa.
            this.AddChildren(region.LiaoNing, new RegionItem[] { region.LN_DanDong, region.LN_BenXi, region.LN_JinZhou, region.LN_ChaoYang, region.LN_LiaoYang,
                region.LN_PanJin, region.LN_FuXin, region.LN_AnShan, region.LN_FuShun, region.LN_ShenYang, region.LN_TieLing, region.LN_DaLian,
                region.LN_YingKou, region.LN_HuLuDao, region.LN_QiTa });

            // 12 entries. This opens the NMG_ group, and every NMG_ node is filled before the
            // region.NeiMengGu call.
            this.AddChildren(region.NMG_ChiFeng, new RegionItem[] { region.NMG_CF_HongShan, region.NMG_CF_YuanBaoShan, region.NMG_CF_SongShan,
                region.NMG_CF_ALuKeErQin, region.NMG_CF_BaLinZuo, region.NMG_CF_BaLinYou, region.NMG_CF_LinXi, region.NMG_CF_KeShiKeTeng,
                region.NMG_CF_WengNiuTe, region.NMG_CF_KaLaQin, region.NMG_CF_NingCheng, region.NMG_CF_AoHan });

            // 3 entries under region.NMG_ALaShan.
            this.AddChildren(region.NMG_ALaShan, new RegionItem[] { region.NMG_ALS_ALaShanZuo, region.NMG_ALS_ALaShanYou, region.NMG_ALS_EJiNa });

            // 9 entries under region.NMG_XingAn.
            this.AddChildren(region.NMG_XingAn, new RegionItem[] { region.NMG_XA_HuMa, region.NMG_XA_TaHe, region.NMG_XA_MoHe, region.NMG_XA_WuLanHaoTe,
                region.NMG_XA_AErShan, region.NMG_XA_KeErQinYouYiQian, region.NMG_XA_KeErQinYouYiZhong, region.NMG_XA_ZhaLaiTe, region.NMG_XA_TuQuan });

            // 8 entries under region.NMG_TongLiao.
            this.AddChildren(region.NMG_TongLiao, new RegionItem[] { region.NMG_TL_KeErQin, region.NMG_TL_KeErQinZuoYiZhong, region.NMG_TL_KeErQinZuoYiHou,
                region.NMG_TL_KaiLu, region.NMG_TL_KuLun, region.NMG_TL_NaiMan, region.NMG_TL_ZhaLuTe, region.NMG_TL_HuoLinGuoLe });

            // 7 entries under region.NMG_BaYanNaoEr.
            this.AddChildren(region.NMG_BaYanNaoEr, new RegionItem[] { region.NMG_BYNE_WuYuan, region.NMG_BYNE_DengKou, region.NMG_BYNE_WuLaTeQian,
                region.NMG_BYNE_WuLaTeZhong, region.NMG_BYNE_WuLaTeHou, region.NMG_BYNE_HangJinHou, region.NMG_BYNE_LinHe });

            // 11 entries under region.NMG_WuLanChaBu.
            this.AddChildren(region.NMG_WuLanChaBu, new RegionItem[] { region.NMG_WLCB_JiNing, region.NMG_WLCB_ZhuoZi, region.NMG_WLCB_HuaDe,
                region.NMG_WLCB_ShangDu, region.NMG_WLCB_XingHe, region.NMG_WLCB_LiangCheng, region.NMG_WLCB_ChaHaErYouYiQian,
                region.NMG_WLCB_ChaHaErYouYiZhong, region.NMG_WLCB_ChaHaErYouYiHou, region.NMG_WLCB_SiZiWang, region.NMG_WLCB_FengZhen });

            // 3 entries under region.NMG_WuHai.
            this.AddChildren(region.NMG_WuHai, new RegionItem[] { region.NMG_WH_HaiBoWan, region.NMG_WH_HaiNan, region.NMG_WH_WuDa });

            // 12 entries under region.NMG_XiLinGuoLe.
            this.AddChildren(region.NMG_XiLinGuoLe, new RegionItem[] { region.NMG_XLGL_ErLianHaoTe, region.NMG_XLGL_XiLinHaoTe, region.NMG_XLGL_ABaGa,
                region.NMG_XLGL_SuNiTeZuo, region.NMG_XLGL_SuNiTeYou, region.NMG_XLGL_DongWuZhuMuQin, region.NMG_XLGL_XiWuZhuMuQin,
                region.NMG_XLGL_TaiPuSi, region.NMG_XLGL_XiangHuang, region.NMG_XLGL_ZhengXiangBai, region.NMG_XLGL_ZhengLan, region.NMG_XLGL_DuoLun });

            // 14 entries, the longest list in the NMG_ group.
            this.AddChildren(region.NMG_HuLunBeiEr, new RegionItem[] { region.NMG_HLBE_HaiLaEr, region.NMG_HLBE_ZhaLaiNuoEr, region.NMG_HLBE_ARong, region.NMG_HLBE_MoLiDaWa,
                region.NMG_HLBE_ELunChun, region.NMG_HLBE_EWenKeZu, region.NMG_HLBE_ChenBaErHu, region.NMG_HLBE_XinBaErHuZuo,
                region.NMG_HLBE_XinBaErHuYou, region.NMG_HLBE_ManZhouLi, region.NMG_HLBE_YaKeShi, region.NMG_HLBE_ZhaLanTun,
                region.NMG_HLBE_EErGuNa, region.NMG_HLBE_GenHe });

            // 9 entries under region.NMG_HuHeHaoTe.
            this.AddChildren(region.NMG_HuHeHaoTe, new RegionItem[] { region.NMG_HHHT_XinCheng, region.NMG_HHHT_HuiMin, region.NMG_HHHT_YuQuan, region.NMG_HHHT_SaiHan,
                region.NMG_HHHT_TuMoTeZuo, region.NMG_HHHT_TuoKeTuo, region.NMG_HHHT_HeLinGeEr, region.NMG_HHHT_QingShuiHe, region.NMG_HHHT_WuChuan });

            // 8 entries under region.NMG_EErDuoSi.
            this.AddChildren(region.NMG_EErDuoSi, new RegionItem[] { region.NMG_EEDS_DongSheng, region.NMG_EEDS_DaLaTe, region.NMG_EEDS_ZhunGeEr, region.NMG_EEDS_ETuoKeQian,
                region.NMG_EEDS_ETuoKe, region.NMG_EEDS_HangJin, region.NMG_EEDS_WuShen, region.NMG_EEDS_YiJinHuoLuo });

            // 9 entries. This is the last NMG_ second-level call.
            this.AddChildren(region.NMG_BaoTou, new RegionItem[] { region.NMG_BT_DongHe, region.NMG_BT_KunDuLun, region.NMG_BT_QingShan, region.NMG_BT_ShiGuai, region.NMG_BT_BaiYunEBo,
                region.NMG_BT_JiuYuan, region.NMG_BT_TuMoTeYou, region.NMG_BT_GuYang, region.NMG_BT_DaErHanMaoMingAn });

            // Attaches 13 entries to region.NeiMengGu: all 12 nodes filled above, then NMG_QiTa.
            this.AddChildren(region.NeiMengGu, new RegionItem[] { region.NMG_ChiFeng, region.NMG_ALaShan, region.NMG_XingAn, region.NMG_TongLiao,
                region.NMG_BaYanNaoEr, region.NMG_WuLanChaBu, region.NMG_WuHai, region.NMG_XiLinGuoLe, region.NMG_HuLunBeiEr,
                region.NMG_HuHeHaoTe, region.NMG_EErDuoSi, region.NMG_BaoTou, region.NMG_QiTa });

            //宁夏
            this.AddChildren(region.NX_GuYuan, new RegionItem[] { region.NX_GY_XiJi, region.NX_GY_JingYuan, region.NX_GY_YuanZhou, region.NX_GY_LongDe, region.NX_GY_PengYang });

            // 3 entries under region.NX_ShiZuiShan.
            this.AddChildren(region.NX_ShiZuiShan, new RegionItem[] { region.NX_SZS_DaWuKou, region.NX_SZS_HuiNong, region.NX_SZS_PingLuo });

            // 5 entries under region.NX_WuZhong.
            this.AddChildren(region.NX_WuZhong, new RegionItem[] { region.NX_WZ_QingTongXia, region.NX_WZ_YanChi, region.NX_WZ_LiTong, region.NX_WZ_HongSiBao,
                region.NX_WZ_TongXin });

            // 3 entries under region.NX_ZhongWei.
            this.AddChildren(region.NX_ZhongWei, new RegionItem[] { region.NX_ZW_ShaPoTou, region.NX_ZW_ZhongNing, region.NX_ZW_HaiYuan });

            // 6 entries. This is the last NX_ second-level call.
            this.AddChildren(region.NX_YinChuan, new RegionItem[] { region.NX_YC_LingWu, region.NX_YC_XingQing, region.NX_YC_XiXia, region.NX_YC_JinFeng, region.NX_YC_YongNing,
                region.NX_YC_HeLan });
            
            // Attaches 6 entries to region.NingXia: 5 filled above, with region.NX_GuYuan first,
            // then NX_QiTa.
            this.AddChildren(region.NingXia, new RegionItem[] { region.NX_GuYuan, region.NX_ShiZuiShan, region.NX_WuZhong, region.NX_ZhongWei, region.NX_YinChuan, region.NX_QiTa });

            //青海
            this.AddChildren(region.QH_XiNing, new RegionItem[] { region.QH_XN_ChengDong, region.QH_XN_ChengZhong, region.QH_XN_ChengXi, region.QH_XN_ChengBei,
                region.QH_XN_HuangZhong, region.QH_XN_DaTong, region.QH_XN_HuangYuan });

            // 6 entries under region.QH_HaiDong.
            this.AddChildren(region.QH_HaiDong, new RegionItem[] { region.QH_HD_HuZhu, region.QH_HD_LeDu, region.QH_HD_MinHe, region.QH_HD_PingAn, region.QH_HD_HuaLong,
                region.QH_HD_XunHua });

            // 5 entries under region.QH_HaiXi.
            this.AddChildren(region.QH_HaiXi, new RegionItem[] { region.QH_HX_GeErMu, region.QH_HX_DeLingHa, region.QH_HX_WuLan, region.QH_HX_DuLan, region.QH_HX_TianJun });

            // 6 entries. QH_YS_YuShu is a child, distinct from the parent.
            this.AddChildren(region.QH_YuShu, new RegionItem[] { region.QH_YS_ZaDuo, region.QH_YS_ChengDuo, region.QH_YS_ZhiDuo, region.QH_YS_NangQian,
                region.QH_YS_QuMaLai, region.QH_YS_YuShu });

            // 5 entries. region.QH_HaiNan and region.QH_HuangNan below both use the QH_HN_ prefix.
            // region.QH_HaiNan is also a different property from region.HaiNan.
            this.AddChildren(region.QH_HaiNan, new RegionItem[] { region.QH_HN_GuiDe, region.QH_HN_XingHai, region.QH_HN_GuiNan, region.QH_HN_GongHe, region.QH_HN_TongDe });

            // 4 entries under region.QH_HaiBei.
            this.AddChildren(region.QH_HaiBei, new RegionItem[] { region.QH_HB_QiLian, region.QH_HB_HaiYan, region.QH_HB_GangCha, region.QH_HB_MenYuan });

            // 4 entries, sharing QH_HN_ with region.QH_HaiNan's list.
            this.AddChildren(region.QH_HuangNan, new RegionItem[] { region.QH_HN_JianZha, region.QH_HN_TongRen, region.QH_HN_ZeKu, region.QH_HN_HeNan });

            // 6 entries. This is the last QH_ second-level call.
            this.AddChildren(region.QH_GuoLuo, new RegionItem[] { region.QH_GL_GanDe, region.QH_GL_MaDuo, region.QH_GL_BanMa, region.QH_GL_DaRi, region.QH_GL_JiuZhi,
                region.QH_GL_MaQin });
            
            // Attaches 9 entries to region.QingHai: 8 filled above, with region.QH_XiNing first,
            // then QH_QiTa.
            this.AddChildren(region.QingHai, new RegionItem[] { region.QH_XiNing, region.QH_HaiDong, region.QH_HaiXi, region.QH_YuShu, region.QH_HaiNan,
                region.QH_HaiBei, region.QH_HuangNan, region.QH_GuoLuo, region.QH_QiTa });

            //山东
            this.AddChildren(region.SD_JiNan, new RegionItem[] { region.SD_JN_ShiZhong, region.SD_JN_HuaiYin, region.SD_JN_TianQiao, region.SD_JN_LiCheng,
                region.SD_JN_ChangQing, region.SD_JN_PingYin, region.SD_JN_JiYang, region.SD_JN_ShangHe, region.SD_JN_ZhangQiu, region.SD_JN_LiXia });

            // 11 entries. SD_JN_ prefixes both this list and region.SD_JiNan's, so the prefix
            // alone does not tell the parent.
            this.AddChildren(region.SD_JiNing, new RegionItem[] { region.SD_JN_RenCheng, region.SD_JN_YanZhou, region.SD_JN_WeiShan, region.SD_JN_YuTai,
                region.SD_JN_JinXiang, region.SD_JN_JiaXiang, region.SD_JN_WenShang, region.SD_JN_SiShui, region.SD_JN_LiangShan,
                region.SD_JN_QuFu, region.SD_JN_ZouCheng });

            // Only 2 entries, tied for the shortest array in this method.
            this.AddChildren(region.SD_LaiWu, new RegionItem[] { region.SD_LW_LaiCheng, region.SD_LW_GangCheng });

            // 8 entries under region.SD_LiaoCheng.
            this.AddChildren(region.SD_LiaoCheng, new RegionItem[] { region.SD_LC_DongChangFu, region.SD_LC_YangGu, region.SD_LC_ShenXian, region.SD_LC_ChiPing,
                region.SD_LC_DongA, region.SD_LC_GuanXian, region.SD_LC_GaoTang, region.SD_LC_LinQing });

            // 11 entries under region.SD_DeZhou.
            this.AddChildren(region.SD_DeZhou, new RegionItem[] { region.SD_DZ_LeLing, region.SD_DZ_YuCheng, region.SD_DZ_DeCheng, region.SD_DZ_LingCheng,
                region.SD_DZ_NingJin, region.SD_DZ_QingYun, region.SD_DZ_LinYi, region.SD_DZ_QiHe, region.SD_DZ_PingYuan, region.SD_DZ_XiaJin,
                region.SD_DZ_WuCheng });

            // 12 entries. region.SD_LinYi is separate from SD_DZ_LinYi under region.SD_DeZhou.
            this.AddChildren(region.SD_LinYi, new RegionItem[] { region.SD_LY_LanShan, region.SD_LY_LuoZhuang, region.SD_LY_HeDong, region.SD_LY_YiNan, region.SD_LY_TanCheng,
                region.SD_LY_YiShui, region.SD_LY_LanLing, region.SD_LY_FeiXian, region.SD_LY_PingYi, region.SD_LY_JuNan, region.SD_LY_MengYin,
                region.SD_LY_LinShu });

            // 10 entries under region.SD_QingDao.
            this.AddChildren(region.SD_QingDao, new RegionItem[] { region.SD_QD_ShiNan, region.SD_QD_ShiBei, region.SD_QD_HuangDao, region.SD_QD_LaoShan, region.SD_QD_LiCang,
                region.SD_QD_ChengYang, region.SD_QD_JiaoZhou, region.SD_QD_JiMo, region.SD_QD_PingDu, region.SD_QD_LaiXi });

            // 4 entries. SD_RZ_LanShan is a different property from SD_LY_LanShan.
            this.AddChildren(region.SD_RiZhao, new RegionItem[] { region.SD_RZ_DongGang, region.SD_RZ_LanShan, region.SD_RZ_JuXian, region.SD_RZ_WuLian });

            // 12 entries under region.SD_WeiFang.
            this.AddChildren(region.SD_WeiFang, new RegionItem[] { region.SD_WF_WeiCheng, region.SD_WF_HanTing, region.SD_WF_FangZi, region.SD_WF_KuiWen,
                region.SD_WF_LinQu, region.SD_WF_ChangLe, region.SD_WF_QingZhou, region.SD_WF_ZhuCheng, region.SD_WF_ShouGuang,
                region.SD_WF_AnQiu, region.SD_WF_GaoMi, region.SD_WF_ChangYi });

            // 8 entries under region.SD_ZiBo.
            this.AddChildren(region.SD_ZiBo, new RegionItem[] { region.SD_ZB_HuanTai, region.SD_ZB_GaoQing, region.SD_ZB_YiYuan, region.SD_ZB_ZiChuan, region.SD_ZB_ZhangDian,
                region.SD_ZB_LinZi, region.SD_ZB_BoShan, region.SD_ZB_ZhouCun });

            // 6 entries under region.SD_TaiAn.
            this.AddChildren(region.SD_TaiAn, new RegionItem[] { region.SD_TA_TaiShan, region.SD_TA_DaiYue, region.SD_TA_NingYang, region.SD_TA_DongPing,
                region.SD_TA_XinTai, region.SD_TA_FeiCheng });

            // 4 entries under region.SD_WeiHai.
            this.AddChildren(region.SD_WeiHai, new RegionItem[] { region.SD_WH_HuanCui, region.SD_WH_WenDeng, region.SD_WH_RuShan, region.SD_WH_RongCheng });

            // 12 entries under region.SD_YanTai.
            this.AddChildren(region.SD_YanTai, new RegionItem[] { region.SD_YT_ZhiFu, region.SD_YT_FuShan, region.SD_YT_MouPing, region.SD_YT_LaiShan, region.SD_YT_ChangDao,
                region.SD_YT_LongKou, region.SD_YT_LaiYang, region.SD_YT_LaiZhou, region.SD_YT_PengLai, region.SD_YT_ZhaoYuan, region.SD_YT_QiXia,
                region.SD_YT_HaiYang });

            // 5 entries. SD_DY_DongYing is a child, distinct from the parent.
            this.AddChildren(region.SD_DongYing, new RegionItem[] { region.SD_DY_LiJin, region.SD_DY_GuangRao, region.SD_DY_DongYing, region.SD_DY_HeKou, region.SD_DY_KenLi });

            // 6 entries. SD_ZZ_ShiZhong is a different property from SD_JN_ShiZhong.
            this.AddChildren(region.SD_ZaoZhuang, new RegionItem[] { region.SD_ZZ_TengZhou, region.SD_ZZ_ShiZhong, region.SD_ZZ_XueCheng, region.SD_ZZ_YiCheng,
                region.SD_ZZ_TaiErZhuang, region.SD_ZZ_ShanTing });

            // 9 entries under region.SD_HeZe.
            this.AddChildren(region.SD_HeZe, new RegionItem[] { region.SD_HZ_MuDan, region.SD_HZ_DingTao, region.SD_HZ_CaoXian, region.SD_HZ_DanXian, region.SD_HZ_ChengWu,
                region.SD_HZ_JuYe, region.SD_HZ_YunCheng, region.SD_HZ_JuanCheng, region.SD_HZ_DongMing });

            // 7 entries. This is the last SD_ second-level call.
            this.AddChildren(region.SD_BinZhou, new RegionItem[] { region.SD_BZ_HuiMin, region.SD_BZ_BinCheng, region.SD_BZ_ZhanHua, region.SD_BZ_YangXin,
                region.SD_BZ_WuDi, region.SD_BZ_BoXing, region.SD_BZ_ZouPing });
            
            // Attaches 18 entries to region.ShanDong: 17 filled above, with region.SD_JiNan first,
            // then SD_QiTa.
            this.AddChildren(region.ShanDong, new RegionItem[] { region.SD_JiNan, region.SD_JiNing, region.SD_LaiWu, region.SD_LiaoCheng, region.SD_DeZhou, region.SD_LinYi,
                region.SD_QingDao, region.SD_RiZhao, region.SD_WeiFang, region.SD_ZiBo, region.SD_TaiAn, region.SD_WeiHai, region.SD_YanTai, region.SD_DongYing,
                region.SD_ZaoZhuang, region.SD_HeZe, region.SD_BinZhou, region.SD_QiTa });

            //山西
            this.AddChildren(region.SX_JinCheng, new RegionItem[] { region.SX_JC_ChengQu, region.SX_JC_QinShui, region.SX_JC_YangCheng, region.SX_JC_LingChuan,
                region.SX_JC_ZeZhou, region.SX_JC_GaoPing });

            // 11 entries under region.SX_JinZhong. The SX_ prefix serves both region.ShanXi's
            // group and region.Shan3Xi's group below.
            this.AddChildren(region.SX_JinZhong, new RegionItem[] { region.SX_JZ_YuCi, region.SX_JZ_YuShe, region.SX_JZ_ZuoQuan, region.SX_JZ_HeShun, region.SX_JZ_XiYang,
                region.SX_JZ_ShouYang, region.SX_JZ_TaiGu, region.SX_JZ_QiXian, region.SX_JZ_PingYao, region.SX_JZ_LingShi, region.SX_JZ_JieXiu });

            // 13 entries. SX_CZ_ChengQu is one of four ChengQu-named properties across the SX_
            // lists, each a separate member.
            this.AddChildren(region.SX_ChangZhi, new RegionItem[] { region.SX_CZ_ChengQu, region.SX_CZ_ChangZhi, region.SX_CZ_XiangYuan, region.SX_CZ_TunLiu,
                region.SX_CZ_PingShun, region.SX_CZ_LiCheng, region.SX_CZ_HuGuan, region.SX_CZ_ChangZi, region.SX_CZ_WuXiang, region.SX_CZ_QinXian,
                region.SX_CZ_QinYuan, region.SX_CZ_JiaoQu, region.SX_CZ_LuCheng });

            // 13 entries under region.SX_LvLiang.
            this.AddChildren(region.SX_LvLiang, new RegionItem[] { region.SX_LL_LiShi, region.SX_LL_WenShui, region.SX_LL_JiaoCheng, region.SX_LL_XingXian,
                region.SX_LL_LinXian, region.SX_LL_LiuLin, region.SX_LL_ShiLou, region.SX_LL_LanXian, region.SX_LL_FangShan, region.SX_LL_ZhongYang,
                region.SX_LL_JiaoKou, region.SX_LL_XiaoYi, region.SX_LL_FenYang });

            // 17 entries, the longest list in the region.ShanXi group.
            this.AddChildren(region.SX_LinFen, new RegionItem[] { region.SX_LF_YaoDu, region.SX_LF_QuWo, region.SX_LF_YiCheng, region.SX_LF_XiangFen, region.SX_LF_HongDong,
                region.SX_LF_GuXian, region.SX_LF_AnZe, region.SX_LF_FuShan, region.SX_LF_JiXian, region.SX_LF_XiangNing, region.SX_LF_DaNing,
                region.SX_LF_XiXian, region.SX_LF_YongHe, region.SX_LF_PuXian, region.SX_LF_FenXi, region.SX_LF_HouMa, region.SX_LF_HuoZhou });

            // 14 entries under region.SX_XinZhou.
            this.AddChildren(region.SX_XinZhou, new RegionItem[] { region.SX_XZ_XinFu, region.SX_XZ_DingXiang, region.SX_XZ_WuTai, region.SX_XZ_DaiXian, region.SX_XZ_FanZhi,
                region.SX_XZ_NingWu, region.SX_XZ_JingLe, region.SX_XZ_ShenChi, region.SX_XZ_WuZhai, region.SX_XZ_KeLan, region.SX_XZ_HeQu,
                region.SX_XZ_BaoDe, region.SX_XZ_PianGuan, region.SX_XZ_YuanPing });

            // 6 entries under region.SX_ShuoZhou.
            this.AddChildren(region.SX_ShuoZhou, new RegionItem[] { region.SX_SZ_PingLu, region.SX_SZ_ShanYin, region.SX_SZ_YingXian, region.SX_SZ_YouYu,
                region.SX_SZ_HuaiRen, region.SX_SZ_ShuoCheng });

            // 10 entries under region.SX_TaiYuan.
            this.AddChildren(region.SX_TaiYuan, new RegionItem[] { region.SX_TY_XiaoDian, region.SX_TY_YingZe, region.SX_TY_XingHuaLing, region.SX_TY_JianCaoPing,
                region.SX_TY_WanBaiLin, region.SX_TY_JinYuan, region.SX_TY_QingXu, region.SX_TY_YangQu, region.SX_TY_LouFan, region.SX_TY_GuJiao });

            // 5 entries under region.SX_YangQuan.
            this.AddChildren(region.SX_YangQuan, new RegionItem[] { region.SX_YQ_ChengQu, region.SX_YQ_KuangQu, region.SX_YQ_JiaoQu, region.SX_YQ_PingDing, region.SX_YQ_YuXian });

            // 13 entries under region.SX_YunCheng.
            this.AddChildren(region.SX_YunCheng, new RegionItem[] { region.SX_YC_YanHu, region.SX_YC_LinYi, region.SX_YC_WanRong, region.SX_YC_WenXi, region.SX_YC_JiShan,
                region.SX_YC_XinJiang, region.SX_YC_JiangXian, region.SX_YC_YuanQu, region.SX_YC_XiaXian, region.SX_YC_PingLu, region.SX_YC_RuiCheng,
                region.SX_YC_YongJi, region.SX_YC_HeJin });

            // 11 entries. SX_DT_DaTong is a child, distinct from the parent.
            this.AddChildren(region.SX_DaTong, new RegionItem[] { region.SX_DT_ChengQu, region.SX_DT_KuangQu, region.SX_DT_NanJiao, region.SX_DT_XinRong,
                region.SX_DT_YangGao, region.SX_DT_TianZhen, region.SX_DT_GuangLing, region.SX_DT_LingQiu, region.SX_DT_HunYuan, region.SX_DT_ZuoYun,
                region.SX_DT_DaTong });
            
            // Attaches 12 entries to region.ShanXi: 11 filled above, with region.SX_JinCheng
            // first, then SX_QiTa. region.Shan3Xi's list ends with SX_QiTa1, a different property.
            this.AddChildren(region.ShanXi, new RegionItem[] { region.SX_JinCheng, region.SX_JinZhong, region.SX_ChangZhi, region.SX_LvLiang, region.SX_LinFen, region.SX_XinZhou,
                region.SX_ShuoZhou, region.SX_TaiYuan, region.SX_YangQuan, region.SX_YunCheng, region.SX_DaTong, region.SX_QiTa });

            //陕西
            this.AddChildren(region.SX_BaoJi, new RegionItem[] { region.SX_BJ_ChenCang, region.SX_BJ_LinYou, region.SX_BJ_FuFeng, region.SX_BJ_MeiXian,
                region.SX_BJ_LongXian, region.SX_BJ_QianYang, region.SX_BJ_WeiBin, region.SX_BJ_JinTai, region.SX_BJ_FengXiang, region.SX_BJ_QiShan,
                region.SX_BJ_FengXian, region.SX_BJ_TaiBai });

            // 10 entries under region.SX_AnKang, in the region.Shan3Xi group.
            this.AddChildren(region.SX_AnKang, new RegionItem[] { region.SX_AK_ZhenPing, region.SX_AK_ZiYang, region.SX_AK_HanBin, region.SX_AK_HanYin, region.SX_AK_ShiQuan,
                region.SX_AK_NingShan, region.SX_AK_LanGao, region.SX_AK_XunYang, region.SX_AK_BaiHe, region.SX_AK_PingLi });

            // 7 entries under region.SX_ShangLuo.
            this.AddChildren(region.SX_ShangLuo, new RegionItem[] { region.SX_SL_ShanYang, region.SX_SL_ZuoShui, region.SX_SL_ShangZhou, region.SX_SL_LuoNan,
                region.SX_SL_DanFeng, region.SX_SL_ShangNan, region.SX_SL_ZhenAn });

            // 4 entries under region.SX_TongChuan.
            this.AddChildren(region.SX_TongChuan, new RegionItem[] { region.SX_TC_WangYi, region.SX_TC_YiJun, region.SX_TC_YinTai, region.SX_TC_YaoZhou });

            // 11 entries under region.SX_WeiNan.
            this.AddChildren(region.SX_WeiNan, new RegionItem[] { region.SX_WN_PuCheng, region.SX_WN_HuaZhou, region.SX_WN_BaiShui, region.SX_WN_HeYang, region.SX_WN_FuPing,
                region.SX_WN_LinWei, region.SX_WN_TongGuan, region.SX_WN_DaLi, region.SX_WN_ChengCheng, region.SX_WN_HanCheng, region.SX_WN_HuaYin });

            // 13 entries under region.SX_XiAn.
            this.AddChildren(region.SX_XiAn, new RegionItem[] { region.SX_XA_XinCheng, region.SX_XA_BaQiao, region.SX_XA_WeiYang, region.SX_XA_YanTa, region.SX_XA_YanLiang,
                region.SX_XA_LinTong, region.SX_XA_ChangAn, region.SX_XA_GaoLing, region.SX_XA_LanTian, region.SX_XA_ZhouZhi, region.SX_XA_HuXian,
                region.SX_XA_LianHu, region.SX_XA_BeiLin });

            // 14 entries, the longest list in the region.Shan3Xi group.
            this.AddChildren(region.SX_XianYang, new RegionItem[] { region.SX_XY_SanYuan, region.SX_XY_BinXian, region.SX_XY_ChangWu, region.SX_XY_QinDu,
                region.SX_XY_YangLing, region.SX_XY_WeiCheng, region.SX_XY_JingYang, region.SX_XY_LiQuan, region.SX_XY_XunYi, region.SX_XY_ChunHua,
                region.SX_XY_WuGong, region.SX_XY_XingPing, region.SX_XY_QianXian, region.SX_XY_YongShou });

            // 13 entries under region.SX_YanAn.
            this.AddChildren(region.SX_YanAn, new RegionItem[] { region.SX_YA_LuoChuan, region.SX_YA_YiChuan, region.SX_YA_HuangLong, region.SX_YA_HuangLing, region.SX_YA_AnSai,
                region.SX_YA_BaoTa, region.SX_YA_YanChang, region.SX_YA_YanChuan, region.SX_YA_ZiChang, region.SX_YA_ZhiDan, region.SX_YA_WuQi,
                region.SX_YA_GanQuan, region.SX_YA_FuXian });

            // 11 entries under region.SX_HanZhong.
            this.AddChildren(region.SX_HanZhong, new RegionItem[] { region.SX_HZ_XiXiang, region.SX_HZ_LueYang, region.SX_HZ_HanTai, region.SX_HZ_NanZheng, region.SX_HZ_ChengGu,
                region.SX_HZ_YangXian, region.SX_HZ_MianXian, region.SX_HZ_ZhenBa, region.SX_HZ_LiuBa, region.SX_HZ_FoPing, region.SX_HZ_NingQiang });

            // 12 entries. This is the last second-level call before region.Shan3Xi.
            this.AddChildren(region.SX_YuLin, new RegionItem[] { region.SX_YL_JingBian, region.SX_YL_HengShan, region.SX_YL_SuiDe, region.SX_YL_MiZhi, region.SX_YL_YuYang,
                region.SX_YL_ShenMu, region.SX_YL_FuGu, region.SX_YL_DingBian, region.SX_YL_JiaXian, region.SX_YL_WuBao, region.SX_YL_QingJian,
                region.SX_YL_ZiZhou });
            
            // Attaches 11 entries to region.Shan3Xi: 10 filled above, with region.SX_BaoJi first,
            // then SX_QiTa1.
            this.AddChildren(region.Shan3Xi, new RegionItem[] { region.SX_BaoJi, region.SX_AnKang, region.SX_ShangLuo, region.SX_TongChuan, region.SX_WeiNan, region.SX_XiAn,
                region.SX_XianYang, region.SX_YanAn, region.SX_HanZhong, region.SX_YuLin, region.SX_QiTa1 });

            //四川
            this.AddChildren(region.SC_GuangAn, new RegionItem[] { region.SC_GA_GuangAn, region.SC_GA_QianFeng, region.SC_GA_YueChi, region.SC_GA_WuSheng,
                region.SC_GA_LinShui, region.SC_GA_HuaYing });

            // 7 entries under region.SC_GuangYuan.
            this.AddChildren(region.SC_GuangYuan, new RegionItem[] { region.SC_GY_ChaoTian, region.SC_GY_CangXi, region.SC_GY_LiZhou, region.SC_GY_ZhaoHua,
                region.SC_GY_WangCang, region.SC_GY_QingChuan, region.SC_GY_JianGe });

            // 20 entries, the longest list in the SC_ group.
            this.AddChildren(region.SC_ChengDu, new RegionItem[] { region.SC_CD_JinJiang, region.SC_CD_QingYang, region.SC_CD_JinNiu, region.SC_CD_WuHou,
                region.SC_CD_ChengHua, region.SC_CD_LongQuanYi, region.SC_CD_QingBaiJiang, region.SC_CD_XinDu, region.SC_CD_WenJiang,
                region.SC_CD_ShuangLiu, region.SC_CD_JinTang, region.SC_CD_PiXian, region.SC_CD_DaYi, region.SC_CD_PuJiang, region.SC_CD_XinJin,
                region.SC_CD_DuJiangYan, region.SC_CD_PengZhou, region.SC_CD_QiongLai, region.SC_CD_ChongZhou, region.SC_CD_JianYang });

            // 6 entries under region.SC_MeiShan.
            this.AddChildren(region.SC_MeiShan, new RegionItem[] { region.SC_MS_DongPo, region.SC_MS_PengShan, region.SC_MS_RenShou, region.SC_MS_HongYa,
                region.SC_MS_DanLeng, region.SC_MS_QingShen });

            // 17 entries. SC_LS_ prefixes both this list and region.SC_LeShan's.
            this.AddChildren(region.SC_LiangShan, new RegionItem[] { region.SC_LS_XiChang, region.SC_LS_HuiLi, region.SC_LS_NingNan, region.SC_LS_MuLi, region.SC_LS_YanYuan,
                region.SC_LS_DeChang, region.SC_LS_HuiDong, region.SC_LS_PuGe, region.SC_LS_BuTuo, region.SC_LS_JinYang, region.SC_LS_ZhaoJue,
                region.SC_LS_XiDe, region.SC_LS_MianNing, region.SC_LS_YueXi, region.SC_LS_GanLuo, region.SC_LS_MeiGu, region.SC_LS_LeiBo });

            // 9 entries under region.SC_MianYang.
            this.AddChildren(region.SC_MianYang, new RegionItem[] { region.SC_MY_AnZhou, region.SC_MY_BeiChuan, region.SC_MY_PingWu, region.SC_MY_FuCheng,
                region.SC_MY_YouXian, region.SC_MY_SanTai, region.SC_MY_YanTing, region.SC_MY_ZiTong, region.SC_MY_JiangYou });

            // 5 entries under region.SC_PanZhiHua.
            this.AddChildren(region.SC_PanZhiHua, new RegionItem[] { region.SC_PZH_DongQu, region.SC_PZH_XiQu, region.SC_PZH_RenHe, region.SC_PZH_YanBian, region.SC_PZH_MiYi });

            // 9 entries under region.SC_NanChong.
            this.AddChildren(region.SC_NanChong, new RegionItem[] { region.SC_NC_ShunQing, region.SC_NC_GaoPing, region.SC_NC_JiaLing, region.SC_NC_NanBu,
                region.SC_NC_YingShan, region.SC_NC_PengAn, region.SC_NC_XiChong, region.SC_NC_LangZhong, region.SC_NC_YiLong });

            // 6 entries under region.SC_DeYang.
            this.AddChildren(region.SC_DeYang, new RegionItem[] { region.SC_DY_JingYang, region.SC_DY_ZhongJiang, region.SC_DY_GuangHan, region.SC_DY_ShiFang,
                region.SC_DY_MianZhu, region.SC_DY_LuoJiang });

            // 11 entries, sharing the SC_LS_ prefix with region.SC_LiangShan's list.
            this.AddChildren(region.SC_LeShan, new RegionItem[] { region.SC_LS_WuTongQiao, region.SC_LS_JingYan, region.SC_LS_JiaJiang, region.SC_LS_ShiZhong,
                region.SC_LS_ShaWan, region.SC_LS_JinKouHe, region.SC_LS_JianWei, region.SC_LS_MuChuan, region.SC_LS_EBian, region.SC_LS_MaBian,
                region.SC_LS_EMeiShan });

            // 7 entries under region.SC_LuZhou.
            this.AddChildren(region.SC_LuZhou, new RegionItem[] { region.SC_LZ_JiangYang, region.SC_LZ_NaXi, region.SC_LZ_LongMaTan, region.SC_LZ_LuXian, region.SC_LZ_HeJiang,
                region.SC_LZ_GuLin, region.SC_LZ_XuYong });

            // 5 entries under region.SC_NeiJiang.
            this.AddChildren(region.SC_NeiJiang, new RegionItem[] { region.SC_NJ_WeiYuan, region.SC_NJ_ShiZhong, region.SC_NJ_DongXing, region.SC_NJ_ZiZhong, region.SC_NJ_LongChang });

            // 18 entries. SC_GZ_GanZi is a child, distinct from the parent.
            this.AddChildren(region.SC_GanZi, new RegionItem[] { region.SC_GZ_LuHuo, region.SC_GZ_DanBa, region.SC_GZ_JiuLong, region.SC_GZ_YaJiang, region.SC_GZ_XiangCheng,
                region.SC_GZ_DaoCheng, region.SC_GZ_DeRong, region.SC_GZ_DaoFu, region.SC_GZ_GanZi, region.SC_GZ_ShiQu, region.SC_GZ_LiTang,
                region.SC_GZ_KangDing, region.SC_GZ_LuDing, region.SC_GZ_XinLong, region.SC_GZ_DeGe, region.SC_GZ_BaiYu, region.SC_GZ_SeDa,
                region.SC_GZ_BaTang });

            // 5 entries under region.SC_SuiNing.
            this.AddChildren(region.SC_SuiNing, new RegionItem[] { region.SC_SN_ChuanShan, region.SC_SN_AnJu, region.SC_SN_PengXi, region.SC_SN_SheHong, region.SC_SN_DaYing });

            // 3 entries, the shortest list in the SC_ group.
            this.AddChildren(region.SC_ZiYang, new RegionItem[] { region.SC_ZY_LeZhi, region.SC_ZY_YanJiang, region.SC_ZY_AnYue });

            // 5 entries under region.SC_BaZhong.
            this.AddChildren(region.SC_BaZhong, new RegionItem[] { region.SC_BZ_BaZhou, region.SC_BZ_EnYang, region.SC_BZ_TongJiang, region.SC_BZ_NanJiang,
                region.SC_BZ_PingChang });

            // 7 entries under region.SC_DaZhou.
            this.AddChildren(region.SC_DaZhou, new RegionItem[] { region.SC_DZ_TongChuan, region.SC_DZ_DaChuan, region.SC_DZ_XuanHan, region.SC_DZ_KaiJiang,
                region.SC_DZ_DaZhu, region.SC_DZ_QuXian, region.SC_DZ_WanYuan });

            // 8 entries under region.SC_YaAn.
            this.AddChildren(region.SC_YaAn, new RegionItem[] { region.SC_YA_YuCheng, region.SC_YA_MingShan, region.SC_YA_YingJing, region.SC_YA_HanYuan, region.SC_YA_ShiMian,
                region.SC_YA_TianQuan, region.SC_YA_LuShan, region.SC_YA_BaoXing });

            // 13 entries. SC_AB_ABa is a child, distinct from region.SC_ABa.
            this.AddChildren(region.SC_ABa, new RegionItem[] { region.SC_AB_LiXian, region.SC_AB_WenChuan, region.SC_AB_SongPan, region.SC_AB_JiuZhaiGou, region.SC_AB_JinChuan,
                region.SC_AB_RangTang, region.SC_AB_ABa, region.SC_AB_HongYuan, region.SC_AB_MaErKang, region.SC_AB_MaoXian, region.SC_AB_XiaoJin,
                region.SC_AB_HeiShui, region.SC_AB_RuoErGai });

            // 6 entries under region.SC_ZiGong.
            this.AddChildren(region.SC_ZiGong, new RegionItem[] { region.SC_ZG_ZiLiuJing, region.SC_ZG_DaAn, region.SC_ZG_YanTan, region.SC_ZG_RongXian, region.SC_ZG_FuShun,
                region.SC_ZG_GongJing });

            // 10 entries. This is the last SC_ second-level call.
            this.AddChildren(region.SC_YiBin, new RegionItem[] { region.SC_YB_JiangAn, region.SC_YB_ChangNing, region.SC_YB_GongXian, region.SC_YB_CuiPing, region.SC_YB_NanXi,
                region.SC_YB_XingWen, region.SC_YB_PingShan, region.SC_YB_YiBin, region.SC_YB_GaoXian, region.SC_YB_JunLian });
            
            // Attaches 22 entries to region.SiChuan: all 21 SC_ nodes filled above, with
            // region.SC_GuangAn first, then SC_QiTa.
            this.AddChildren(region.SiChuan, new RegionItem[] { region.SC_GuangAn, region.SC_GuangYuan, region.SC_ChengDu, region.SC_MeiShan, region.SC_LiangShan,
                region.SC_MianYang, region.SC_PanZhiHua, region.SC_NanChong, region.SC_DeYang, region.SC_LeShan, region.SC_LuZhou, region.SC_NeiJiang,
                region.SC_GanZi, region.SC_SuiNing, region.SC_ZiYang, region.SC_BaZhong, region.SC_DaZhou, region.SC_YaAn, region.SC_ABa, region.SC_ZiGong,
                region.SC_YiBin, region.SC_QiTa });

            //西藏
            this.AddChildren(region.XC_NaQu, new RegionItem[] { region.XC_NQ_JiaLi, region.XC_NQ_BiRu, region.XC_NQ_NieRong, region.XC_NQ_AnDuo, region.XC_NQ_ShenZha,
                region.XC_NQ_SuoXian, region.XC_NQ_BanGe, region.XC_NQ_NaQu, region.XC_NQ_BaQing, region.XC_NQ_NiMa, region.XC_NQ_ShuangHu });

            // 8 entries under region.XC_LaSa.
            this.AddChildren(region.XC_LaSa, new RegionItem[] { region.XC_LS_ChengGuan, region.XC_LS_LinZhou, region.XC_LS_DangXiong, region.XC_LS_NiMu,
                region.XC_LS_QuShui, region.XC_LS_DaZi, region.XC_LS_MoZhuGongKa, region.XC_LS_DuiLongDeQing });

            // 7 entries under region.XC_LinZhi.
            this.AddChildren(region.XC_LinZhi, new RegionItem[] { region.XC_LZ_MoTuo, region.XC_LZ_BoMi, region.XC_LZ_LangXian, region.XC_LZ_BaYi, region.XC_LZ_GongBuJiangDa,
                region.XC_LZ_MiLin, region.XC_LZ_ChaYu });

            // 18 entries, the longest list in the XC_ group.
            this.AddChildren(region.XC_RiKaZe, new RegionItem[] { region.XC_RKZ_JiangZi, region.XC_RKZ_SaJia, region.XC_RKZ_XieTongMen, region.XC_RKZ_BaiLang,
                region.XC_RKZ_NieLaMu, region.XC_RKZ_SaGa, region.XC_RKZ_GangBa, region.XC_RKZ_SangZhuZi, region.XC_RKZ_NanMuLin,
                region.XC_RKZ_AngRen, region.XC_RKZ_RenBu, region.XC_RKZ_KangMa, region.XC_RKZ_DingJie, region.XC_RKZ_ZhongBa, region.XC_RKZ_YaDong,
                region.XC_RKZ_JiLong, region.XC_RKZ_DingRi, region.XC_RKZ_LaZi });

            // 11 entries under region.XC_ChangDu.
            this.AddChildren(region.XC_ChangDu, new RegionItem[] { region.XC_CD_ChaYa, region.XC_CD_ZuoGong, region.XC_CD_BianBa, region.XC_CD_KaRuo, region.XC_CD_JiangDa,
                region.XC_CD_LeiWuQi, region.XC_CD_GongJue, region.XC_CD_DingQing, region.XC_CD_BaSu, region.XC_CD_MangKang, region.XC_CD_LuoLong });

            // 12 entries under region.XC_ShanNan.
            this.AddChildren(region.XC_ShanNan, new RegionItem[] { region.XC_SN_ZhaNang, region.XC_SN_SangRi, region.XC_SN_QiongJie, region.XC_SN_CuoMei, region.XC_SN_LuoZha,
                region.XC_SN_JiaCha, region.XC_SN_QuSong, region.XC_SN_NaiDong, region.XC_SN_GongGa, region.XC_SN_LongZi, region.XC_SN_CuoNa, region.XC_SN_LangKaZi });

            // 7 entries. This is the last XC_ second-level call.
            this.AddChildren(region.XC_ALi, new RegionItem[] { region.XC_AL_GaEr, region.XC_AL_RiTu, region.XC_AL_GeJi, region.XC_AL_GaiZe, region.XC_AL_CuoQin, region.XC_AL_PuLan,
                region.XC_AL_ZhaDa });
            
            // Attaches 8 entries to region.XiCang: 7 filled above, with region.XC_NaQu first, then
            // XC_QiTa.
            this.AddChildren(region.XiCang, new RegionItem[] { region.XC_NaQu, region.XC_LaSa, region.XC_LinZhi, region.XC_RiKaZe, region.XC_ChangDu, region.XC_ShanNan,
                region.XC_ALi, region.XC_QiTa });

            //新疆
            this.AddChildren(region.XJ_HaMi, new RegionItem[] { region.XJ_HM_BaLiKun, region.XJ_HM_YiWu, region.XJ_HM_YiZhou });

            // 4 entries under region.XJ_BoErTaLa.
            this.AddChildren(region.XJ_BoErTaLa, new RegionItem[] { region.XJ_BETL_ALaShanKou, region.XJ_BETL_JingHe, region.XJ_BETL_WenQuan, region.XJ_BETL_BoLe });

            // 7 entries. XJ_CJ_ChangJi is a child, distinct from the parent.
            this.AddChildren(region.XJ_ChangJi, new RegionItem[] { region.XJ_CJ_ChangJi, region.XJ_CJ_FuKang, region.XJ_CJ_HuTuBi, region.XJ_CJ_MaNaSi, region.XJ_CJ_QiTai,
                region.XJ_CJ_JiMuSaEr, region.XJ_CJ_MuLei });

            // 7 entries under region.XJ_ALeTai.
            this.AddChildren(region.XJ_ALeTai, new RegionItem[] { region.XJ_ALT_ALeTai, region.XJ_ALT_BuErJin, region.XJ_ALT_FuYun, region.XJ_ALT_FuHai, region.XJ_ALT_HaBaHe,
                region.XJ_ALT_QingHe, region.XJ_ALT_JiMuNai });

            // 12 entries, the longest list in the XJ_ group.
            this.AddChildren(region.XJ_KaShi, new RegionItem[] { region.XJ_KS_KaShi, region.XJ_KS_GaShi, region.XJ_KS_ShuFu, region.XJ_KS_ShuLe, region.XJ_KS_YingJiSha,
                region.XJ_KS_ZePu, region.XJ_KS_ShaChe, region.XJ_KS_YeCheng, region.XJ_KS_MaiGaiTi, region.XJ_KS_YuePuHu, region.XJ_KS_BaChu,
                region.XJ_KS_TaShiKuErGan });

            // 4 entries under region.XJ_KeLaMaYi.
            this.AddChildren(region.XJ_KeLaMaYi, new RegionItem[] { region.XJ_KLMY_DuShanZi, region.XJ_KLMY_KeLaMaYi, region.XJ_KLMY_BaiJianTan, region.XJ_KLMY_WuErHe });

            // 9 entries under region.XJ_AKeSu.
            this.AddChildren(region.XJ_AKeSu, new RegionItem[] { region.XJ_AKS_XinHe, region.XJ_AKS_WuShi, region.XJ_AKS_AKeSu, region.XJ_AKS_WenSu, region.XJ_AKS_KuChe,
                region.XJ_AKS_ShaYa, region.XJ_AKS_BaiCheng, region.XJ_AKS_AWaTi, region.XJ_AKS_KePing });

            // 4 entries under region.XJ_KeZiLeSuKeErKeZi.
            this.AddChildren(region.XJ_KeZiLeSuKeErKeZi, new RegionItem[] { region.XJ_KZLSKEKZ_ATuShi, region.XJ_KZLSKEKZ_AKeTao, region.XJ_KZLSKEKZ_AHeQi,
                region.XJ_KZLSKEKZ_WuQia });

            // 7 entries under region.XJ_TaCheng.
            this.AddChildren(region.XJ_TaCheng, new RegionItem[] { region.XJ_TC_TuoLi, region.XJ_TC_TaCheng, region.XJ_TC_WuSu, region.XJ_TC_EMin, region.XJ_TC_ShaWan,
                region.XJ_TC_YuMin, region.XJ_TC_HeBuKeSaiEr });

            // 3 entries under region.XJ_TuLuFan.
            this.AddChildren(region.XJ_TuLuFan, new RegionItem[] { region.XJ_TLF_GaoChang, region.XJ_TLF_ShanShan, region.XJ_TLF_TuoKeXun });

            // 9 entries under region.XJ_BaYinGuoLeng.
            this.AddChildren(region.XJ_BaYinGuoLeng, new RegionItem[] { region.XJ_BYGL_KuErLe, region.XJ_BYGL_BoHu, region.XJ_BYGL_LunTai, region.XJ_BYGL_WeiLi,
                region.XJ_BYGL_RuoQiang, region.XJ_BYGL_QieMo, region.XJ_BYGL_YanQi, region.XJ_BYGL_HeJing, region.XJ_BYGL_HeShuo });

            // 8 entries under region.XJ_WuLuMuQi.
            this.AddChildren(region.XJ_WuLuMuQi, new RegionItem[] { region.XJ_WLMQ_TianShan, region.XJ_WLMQ_ShuiMoGou, region.XJ_WLMQ_DaBanCheng, region.XJ_WLMQ_MiDong,
                region.XJ_WLMQ_ShaYiBaKe, region.XJ_WLMQ_WuLuMuQi, region.XJ_WLMQ_XinShi, region.XJ_WLMQ_TouTunHe });

            // 11 entries. XJ_YL_YiNingShi and XJ_YL_YiNing are two different properties in one
            // list.
            this.AddChildren(region.XJ_YiLi, new RegionItem[] { region.XJ_YL_HuoErGuoSi, region.XJ_YL_HuoCheng, region.XJ_YL_XinYuan, region.XJ_YL_ZhaoSu,
                region.XJ_YL_TeKeSi, region.XJ_YL_NiLeKe, region.XJ_YL_YiNingShi, region.XJ_YL_KuiTun, region.XJ_YL_YiNing, region.XJ_YL_ChaBuChaEr,
                region.XJ_YL_GongLiu });

            // 8 entries. XJ_HT_HeTian and XJ_HT_HeTianShi are distinct members. This is the last
            // XJ_ second-level call.
            this.AddChildren(region.XJ_HeTian, new RegionItem[] { region.XJ_HT_HeTian, region.XJ_HT_LuoPu, region.XJ_HT_YuTian, region.XJ_HT_MinFeng, region.XJ_HT_CeLe,
                region.XJ_HT_HeTianShi, region.XJ_HT_MoYu, region.XJ_HT_PiShan });
            
            // Attaches 25 entries to region.XinJiang. 14 were filled above, starting with
            // region.XJ_HaMi. The other 11, from XJ_ShiHeZi to XJ_HuYangHe, get no AddChildren
            // call here. XJ_QiTa is 23rd rather than last, followed by XJ_KunYu and XJ_HuYangHe,
            // so the QiTa member does not always end a list.
            this.AddChildren(region.XinJiang, new RegionItem[] { region.XJ_HaMi, region.XJ_BoErTaLa, region.XJ_ChangJi, region.XJ_ALeTai, region.XJ_KaShi,
                region.XJ_KeLaMaYi, region.XJ_AKeSu, region.XJ_KeZiLeSuKeErKeZi, region.XJ_ShiHeZi, region.XJ_TaCheng, region.XJ_WuJiaQu,
                region.XJ_TuLuFan, region.XJ_BaYinGuoLeng, region.XJ_WuLuMuQi, region.XJ_YiLi, region.XJ_HeTian, region.XJ_ALaEr, region.XJ_TuMuShuKe, region.XJ_BeiTun, 
                region.XJ_TieMenGuan, region.XJ_ShuangHe, region.XJ_KeKeDaLa, region.XJ_QiTa, region.XJ_KunYu, region.XJ_HuYangHe });

            //云南
            this.AddChildren(region.YN_ChuXiong, new RegionItem[] { region.YN_CX_MouDing, region.YN_CX_YaoAn, region.YN_CX_DaYao, region.YN_CX_WuDing,
                region.YN_CX_LuFeng, region.YN_CX_ChuXiong, region.YN_CX_ShuangBai, region.YN_CX_NanHua, region.YN_CX_YongRen, region.YN_CX_YuanMou });

            // 14 entries, the longest list in the YN_ group.
            this.AddChildren(region.YN_KunMing, new RegionItem[] { region.YN_KM_XiShan, region.YN_KM_GuanDu, region.YN_KM_WuHua, region.YN_KM_PanLong,
                region.YN_KM_DongChuan, region.YN_KM_ChengGong, region.YN_KM_JinNing, region.YN_KM_FuMin, region.YN_KM_YiLiang,
                region.YN_KM_ShiLin, region.YN_KM_SongMing, region.YN_KM_LuQuan, region.YN_KM_XunDian, region.YN_KM_AnNing });

            // 5 entries under region.YN_LiJiang.
            this.AddChildren(region.YN_LiJiang, new RegionItem[] { region.YN_LJ_NingLang, region.YN_LJ_GuCheng, region.YN_LJ_YuLong, region.YN_LJ_YongSheng,
                region.YN_LJ_HuaPing });

            // 5 entries under region.YN_DeHong.
            this.AddChildren(region.YN_DeHong, new RegionItem[] { region.YN_DH_YingJiang, region.YN_DH_LongChuan, region.YN_DH_RuiLi, region.YN_DH_LiangHe,
                region.YN_DH_MangShi });

            // 8 entries under region.YN_LinCang.
            this.AddChildren(region.YN_LinCang, new RegionItem[] { region.YN_LC_YongDe, region.YN_LC_ZhenKang, region.YN_LC_LinXiang, region.YN_LC_ShuangJiang,
                region.YN_LC_FengQing, region.YN_LC_YunXian, region.YN_LC_GengMa, region.YN_LC_CangYuan });

            // 9 entries under region.YN_QuJing.
            this.AddChildren(region.YN_QuJing, new RegionItem[] { region.YN_QJ_ZhanYi, region.YN_QJ_LuoPing, region.YN_QJ_HuiZe, region.YN_QJ_QiLin,
                region.YN_QJ_MaLong, region.YN_QJ_LuLiang, region.YN_QJ_ShiZong, region.YN_QJ_FuYuan, region.YN_QJ_XuanWei });

            // 5 entries. region.YN_BaoShan is separate from SH_BaoShan and HLJ_SYS_BaoShan.
            this.AddChildren(region.YN_BaoShan, new RegionItem[] { region.YN_BS_LongYang, region.YN_BS_ShiDian, region.YN_BS_LongLing, region.YN_BS_TengChong,
                region.YN_BS_ChangNing });

            // 10 entries under region.YN_PuEr.
            this.AddChildren(region.YN_PuEr, new RegionItem[] { region.YN_PE_MoJiang, region.YN_PE_JingDong, region.YN_PE_ZhenYuan, region.YN_PE_LanCang,
                region.YN_PE_SiMao, region.YN_PE_XiMeng, region.YN_PE_JiangCheng, region.YN_PE_MengLian, region.YN_PE_NingEr, region.YN_PE_JingGu });

            // 8 entries. YN_WS_WenShan is a child, distinct from the parent.
            this.AddChildren(region.YN_WenShan, new RegionItem[] { region.YN_WS_MaLiPo, region.YN_WS_MaGuan, region.YN_WS_QiuBei, region.YN_WS_GuangNan,
                region.YN_WS_FuNing, region.YN_WS_WenShan, region.YN_WS_XiChou, region.YN_WS_YanShan });

            // 12 entries. YN_DL_DaLi is a child, distinct from the parent.
            this.AddChildren(region.YN_DaLi, new RegionItem[] { region.YN_DL_XiangYun, region.YN_DL_BinChuan, region.YN_DL_MiDu, region.YN_DL_NanJian, region.YN_DL_WeiShan,
                region.YN_DL_YongPing, region.YN_DL_YunLong, region.YN_DL_ErYuan, region.YN_DL_JianChuan, region.YN_DL_DaLi, region.YN_DL_YangBi,
                region.YN_DL_HeQing });

            // 13 entries. YN_HH_HongHe is a child, distinct from the parent.
            this.AddChildren(region.YN_HongHe, new RegionItem[] { region.YN_HH_MiLe, region.YN_HH_LuXi, region.YN_HH_YuanYang, region.YN_HH_PingBian, region.YN_HH_GeJiu,
                region.YN_HH_MengZi, region.YN_HH_ShiPing, region.YN_HH_HongHe, region.YN_HH_KaiYuan, region.YN_HH_JinPing, region.YN_HH_LvChun,
                region.YN_HH_HeKou, region.YN_HH_JianShui });

            // 11 entries under region.YN_ZhaoTong.
            this.AddChildren(region.YN_ZhaoTong, new RegionItem[] { region.YN_ZT_YanJin, region.YN_ZT_DaGuan, region.YN_ZT_ZhenXiong, region.YN_ZT_SuiJiang,
                region.YN_ZT_YongShan, region.YN_ZT_ZhaoYang, region.YN_ZT_LuDian, region.YN_ZT_QiaoJia, region.YN_ZT_YiLiang,
                region.YN_ZT_WeiXin, region.YN_ZT_ShuiFu });

            // 9 entries under region.YN_YuXi.
            this.AddChildren(region.YN_YuXi, new RegionItem[] { region.YN_YX_HuaNing, region.YN_YX_XinPing, region.YN_YX_HongTa, region.YN_YX_JiangChuan,
                region.YN_YX_ChengJiang, region.YN_YX_TongHai, region.YN_YX_YiMen, region.YN_YX_EShan, region.YN_YX_YuanJiang });

            // 4 entries under region.YN_NuJiang.
            this.AddChildren(region.YN_NuJiang, new RegionItem[] { region.YN_NJ_LuShui, region.YN_NJ_LanPing, region.YN_NJ_FuGong, region.YN_NJ_GongShan });

            // 3 entries under region.YN_DiQing.
            this.AddChildren(region.YN_DiQing, new RegionItem[] { region.YN_DQ_DeQin, region.YN_DQ_WeiXi, region.YN_DQ_XiangGeLiLa });

            // 3 entries. This is the last YN_ second-level call.
            this.AddChildren(region.YN_XiShuangBanNa, new RegionItem[] { region.YN_XSBN_JingHong, region.YN_XSBN_MengHai, region.YN_XSBN_MengLa });
            
            // Attaches 17 entries to region.YunNan: all 16 nodes filled above, with
            // region.YN_ChuXiong first, then YN_QiTa.
            this.AddChildren(region.YunNan, new RegionItem[] { region.YN_ChuXiong, region.YN_KunMing, region.YN_LiJiang, region.YN_DeHong, region.YN_LinCang,
                region.YN_QuJing, region.YN_BaoShan, region.YN_PuEr, region.YN_WenShan, region.YN_DaLi, region.YN_HongHe, region.YN_ZhaoTong,
                region.YN_YuXi, region.YN_NuJiang, region.YN_DiQing, region.YN_XiShuangBanNa, region.YN_QiTa });

            // 9 entries. This opens the ZJ_ group, and every ZJ_ node is filled before the
            // region.ZheJiang call.
            this.AddChildren(region.ZJ_JinHua, new RegionItem[] { region.ZJ_JH_PuJiang, region.ZJ_JH_WuCheng, region.ZJ_JH_JinDong, region.ZJ_JH_WuYi,
                region.ZJ_JH_PanAn, region.ZJ_JH_LanXi, region.ZJ_JH_YiWu, region.ZJ_JH_DongYang, region.ZJ_JH_YongKang });

            // 7 entries under region.ZJ_JiaXing.
            this.AddChildren(region.ZJ_JiaXing, new RegionItem[] { region.ZJ_JX_NanHu, region.ZJ_JX_XiuZhou, region.ZJ_JX_JiaShan, region.ZJ_JX_HaiYan,
                region.ZJ_JX_HaiNing, region.ZJ_JX_PingHu, region.ZJ_JX_TongXiang });

            // 6 entries under region.ZJ_QuZhou.
            this.AddChildren(region.ZJ_QuZhou, new RegionItem[] { region.ZJ_QZ_KeCheng, region.ZJ_QZ_QuJiang, region.ZJ_QZ_ChangShan, region.ZJ_QZ_KaiHua,
                region.ZJ_QZ_LongYou, region.ZJ_QZ_JiangShan });

            // 9 entries. ZJ_LS_QingYuan is a different property from GD_QingYuan and
            // LN_FS_QingYuan.
            this.AddChildren(region.ZJ_LiShui, new RegionItem[] { region.ZJ_LS_LianDu, region.ZJ_LS_QingTian, region.ZJ_LS_JinYun, region.ZJ_LS_SuiChang,
                region.ZJ_LS_SongYang, region.ZJ_LS_YunHe, region.ZJ_LS_JingNing, region.ZJ_LS_LongQuan, region.ZJ_LS_QingYuan });

            // 11 entries under region.ZJ_NingBo.
            this.AddChildren(region.ZJ_NingBo, new RegionItem[] { region.ZJ_NB_HaiShu, region.ZJ_NB_JiangDong, region.ZJ_NB_JiangBei, region.ZJ_NB_BeiLun,
                region.ZJ_NB_ZhenHai, region.ZJ_NB_YinZhou, region.ZJ_NB_XiangShan, region.ZJ_NB_NingHai, region.ZJ_NB_YuYao, region.ZJ_NB_CiXi,
                region.ZJ_NB_FengHua });

            // 6 entries under region.ZJ_ShaoXing.
            this.AddChildren(region.ZJ_ShaoXing, new RegionItem[] { region.ZJ_SX_YueCheng, region.ZJ_SX_KeQiao, region.ZJ_SX_ShangYu, region.ZJ_SX_XinChang, region.ZJ_SX_ZhuJi,
                region.ZJ_SX_ShengZhou });

            // 11 entries under region.ZJ_WenZhou.
            this.AddChildren(region.ZJ_WenZhou, new RegionItem[] { region.ZJ_WZ_LuCheng, region.ZJ_WZ_LongWan, region.ZJ_WZ_OuHai, region.ZJ_WZ_DongTou, region.ZJ_WZ_RuiAn,
                region.ZJ_WZ_LeQing, region.ZJ_WZ_YongJia, region.ZJ_WZ_PingYang, region.ZJ_WZ_CangNan, region.ZJ_WZ_WenCheng, region.ZJ_WZ_TaiShun });

            // 9 entries under region.ZJ_TaiZhou.
            this.AddChildren(region.ZJ_TaiZhou, new RegionItem[] { region.ZJ_TZ_JiaoJiang, region.ZJ_TZ_HuangYan, region.ZJ_TZ_LuQiao, region.ZJ_TZ_YuHuan, region.ZJ_TZ_SanMen,
                region.ZJ_TZ_TianTai, region.ZJ_TZ_XianJu, region.ZJ_TZ_WenLing, region.ZJ_TZ_LinHai });

            // 13 entries, the longest list in the ZJ_ group. ZJ_HZ_ prefixes both this list and
            // region.ZJ_HuZhou's.
            this.AddChildren(region.ZJ_HangZhou, new RegionItem[] { region.ZJ_HZ_ShangCheng, region.ZJ_HZ_XiaCheng, region.ZJ_HZ_JiangGan, region.ZJ_HZ_GongShu,
                region.ZJ_HZ_XiHu, region.ZJ_HZ_BinJiang, region.ZJ_HZ_XiaoShan, region.ZJ_HZ_YuHang, region.ZJ_HZ_FuYang, region.ZJ_HZ_TongLu,
                region.ZJ_HZ_ChunAn, region.ZJ_HZ_JianDe, region.ZJ_HZ_LinAn });

            // 4 entries under region.ZJ_ZhouShan.
            this.AddChildren(region.ZJ_ZhouShan, new RegionItem[] { region.ZJ_ZS_DingHai, region.ZJ_ZS_PuTuo, region.ZJ_ZS_DaiShan, region.ZJ_ZS_ShengSi });

            // 5 entries, sharing ZJ_HZ_ with region.ZJ_HangZhou's list. ZJ_HZ_DeQing is a
            // different property from GD_ZQ_DeQing.
            this.AddChildren(region.ZJ_HuZhou, new RegionItem[] { region.ZJ_HZ_WuXing, region.ZJ_HZ_NanXun, region.ZJ_HZ_DeQing, region.ZJ_HZ_ChangXing, region.ZJ_HZ_AnJi });

            // Attaches 12 entries to region.ZheJiang: all 11 filled above, then ZJ_QiTa.
            this.AddChildren(region.ZheJiang, new RegionItem[] { region.ZJ_JinHua, region.ZJ_JiaXing, region.ZJ_QuZhou, region.ZJ_LiShui, region.ZJ_NingBo,
                region.ZJ_ShaoXing, region.ZJ_WenZhou, region.ZJ_TaiZhou, region.ZJ_HangZhou, region.ZJ_ZhouShan, region.ZJ_HuZhou, region.ZJ_QiTa });

            // Attaches 39 entries straight to region.ZhongQing, more than any other array in this
            // method, with no middle level: no ZQ_ member gets children here. ZQ_QianJiang is
            // distinct from HB_QianJiang. The ZQ_ prefix also differs from GD_ZQ_, so no member is
            // shared with region.GD_ZhaoQing.
            this.AddChildren(region.ZhongQing, new RegionItem[] { region.ZQ_WanZhou, region.ZQ_FuLing, region.ZQ_YuZhong, region.ZQ_DaDuKou, region.ZQ_JiangBei,
                region.ZQ_ShaPingBa, region.ZQ_JiuLongPo, region.ZQ_NanAn, region.ZQ_BeiBei, region.ZQ_QiJiang, region.ZQ_DaZu, region.ZQ_YuBei,
                region.ZQ_BaNan, region.ZQ_QianJiang, region.ZQ_ChangShou, region.ZQ_JiangJin, region.ZQ_HeChuan, region.ZQ_YongChuan, region.ZQ_NanChuan,
                region.ZQ_BiShan, region.ZQ_TongLiang, region.ZQ_TongNan, region.ZQ_RongChang, region.ZQ_KaiZhou, region.ZQ_LiangPing, region.ZQ_ChengKou,
                region.ZQ_FengDu, region.ZQ_DianJiang, region.ZQ_WuLong, region.ZQ_ZhongXian, region.ZQ_YunYang, region.ZQ_FengJie, region.ZQ_WuShan,
                region.ZQ_WuXi, region.ZQ_ShiZhu, region.ZQ_XiuShan, region.ZQ_YouYang, region.ZQ_PengShui, region.ZQ_QiTa });

            // 24 entries under region.QT_TaiWan. This call comes before the region.QiTa call, the
            // same fill-then-attach order used by every group above. Here that gives a three-level
            // chain from region.QiTa down to the QT_TW_ members.
            this.AddChildren(region.QT_TaiWan, new RegionItem[] { region.QT_TW_HuaLian, region.QT_TW_TaiBeiShi, region.QT_TW_GaoXiongShi, region.QT_TW_JiLong, region.QT_TW_TaiZhongShi,
                region.QT_TW_TaiNanShi, region.QT_TW_XinZhuShi, region.QT_TW_JiaYiShi, region.QT_TW_TaiBeiXian, region.QT_TW_YiLan, region.QT_TW_TaoYuan,
                region.QT_TW_XinZhuXian, region.QT_TW_MiaoLi, region.QT_TW_TaiZhongXian, region.QT_TW_ZhangHua, region.QT_TW_NanTou, region.QT_TW_YunLin,
                region.QT_TW_JiaYiXian, region.QT_TW_TaiNanXian, region.QT_TW_GaoXiongXian, region.QT_TW_PingDong, region.QT_TW_PengHu, region.QT_TW_TaiDong,
                region.QT_TW_XinBei });
            
            // The last call gives region.QiTa 4 entries. Only QT_TaiWan has members of its own
            // here, so QT_HaiWai, QT_XiangGang and QT_AoMen stay leaves. region.QiTa itself is
            // never listed as a child in this method.
            this.AddChildren(region.QiTa, new RegionItem[] { region.QT_HaiWai, region.QT_XiangGang, region.QT_TaiWan, region.QT_AoMen });
        }

    }
}
