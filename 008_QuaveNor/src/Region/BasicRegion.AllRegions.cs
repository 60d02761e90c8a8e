/*
 * Keeps a fixed-size table of RegionItem objects, a dictionary from int codes to int positions,
 * and a Child array built from one IRegion source. InitExtra reads a fixed sequence of region
 * properties from that source, drops null ones through AddRegion, and stores the rest in call
 * order as Child. GetAllRegions hands out a fresh list over the items array. GetAllRegionsText
 * builds a comma-separated string of names from that list, keeping only entries with a positive
 * code, and caches it in the source field. The items array must be filled before the first call to
 * GetAllRegionsText, because a non-empty result is cached and never rebuilt.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Model;
using QuaveNor.Toutiao.Model;

namespace QuaveNor.Region
{
    public partial class BasicRegion
    {
        /// <summary>
        /// Both sizes are fixed at 3283 whatever Init later gathers, so the array starts as 3283
        /// null slots and the dictionary is presized so it does not regrow up to that many entries.
        /// </summary>
        public BasicRegion()
        {
            // The length is fixed here, so valid positions in items are 0 to 3282, and a write at
            // 3283 or beyond throws IndexOutOfRangeException.
            items = new RegionItem[3283];
            // The capacity is only a starting size. Adding more than 3283 keys is still allowed
            // and makes the dictionary resize.
            indexByCode = new Dictionary<int, int>(3283);
            // The lock of GetIndex(level, desc) is taken on this object, so it is set before any
            // other step runs.
            syncRoot = string.Empty;
        }

        /// <summary>
        /// Builds Child from scratch on every call and replaces any earlier array, so calling it
        /// twice with the same source gives an equal but new array. It reads 360 properties from r,
        /// so Child has at most 360 elements, one fewer for each property that returns null. For
        /// example, if 3 properties return null, Child.Length is 357 and every later item moves up
        /// by the number of nulls before it. A null r throws on the first property read.
        /// </summary>
        private void InitExtra(IRegion r)
        {
            // A growable list collects the items because the final count is known only after every
            // null has been skipped.
            var list = new List<RegionItem>();

            // These three come first and stand alone, with no prefixed entries grouped before
            // them.
            AddRegion(r.BeiJing, ref list);
            AddRegion(r.ShangHai, ref list);
            AddRegion(r.TianJin, ref list);
            // From here on, each run of prefixed entries is followed by one unprefixed entry, so
            // in Child a group's members come before the entry that closes the group.
            AddRegion(r.GD_JiangMen, ref list);
            AddRegion(r.GD_JieYang, ref list);
            AddRegion(r.GD_GuangZhou, ref list);
            AddRegion(r.GD_ChaoZhou, ref list);
            AddRegion(r.GD_MaoMing, ref list);
            AddRegion(r.GD_MeiZhou, ref list);
            AddRegion(r.GD_QingYuan, ref list);
            AddRegion(r.GD_FoShan, ref list);
            AddRegion(r.GD_ShanTou, ref list);
            AddRegion(r.GD_ShanWei, ref list);
            AddRegion(r.GD_ShenZhen, ref list);
            AddRegion(r.GD_ShaoGuan, ref list);
            AddRegion(r.GD_YangJiang, ref list);
            AddRegion(r.GD_ZhanJiang, ref list);
            AddRegion(r.GD_YunFu, ref list);
            AddRegion(r.GD_ZhuHai, ref list);
            AddRegion(r.GD_ZhaoQing, ref list);
            AddRegion(r.GD_HeYuan, ref list);
            AddRegion(r.GD_HuiZhou, ref list);
            // This closes the first run. The same pattern of several prefixed entries followed by
            // one unprefixed entry repeats down to the end of the sequence.
            AddRegion(r.GuangDong, ref list);
            AddRegion(r.FJ_PuTian, ref list);
            AddRegion(r.FJ_NanPing, ref list);
            AddRegion(r.FJ_LongYan, ref list);
            AddRegion(r.FJ_NingDe, ref list);
            AddRegion(r.FJ_QuanZhou, ref list);
            AddRegion(r.FJ_SanMing, ref list);
            AddRegion(r.FJ_XiaMen, ref list);
            AddRegion(r.FJ_ZhangZhou, ref list);
            AddRegion(r.FJ_FuZhou, ref list);
            AddRegion(r.FuJian, ref list);
            AddRegion(r.HN_SanYa, ref list);
            AddRegion(r.HN_HaiKou, ref list);
            AddRegion(r.HaiNan, ref list);
            AddRegion(r.AH_HuaiBei, ref list);
            AddRegion(r.AH_AnQing, ref list);
            AddRegion(r.AH_ChiZhou, ref list);
            AddRegion(r.AH_ChuZhou, ref list);
            AddRegion(r.AH_HuangShan, ref list);
            AddRegion(r.AH_HuaiNan, ref list);
            AddRegion(r.AH_LiuAn, ref list);
            AddRegion(r.AH_XuanCheng, ref list);
            AddRegion(r.AH_SuZhou, ref list);
            AddRegion(r.AH_TongLing, ref list);
            AddRegion(r.AH_WuHu, ref list);
            AddRegion(r.AH_FuYang, ref list);
            AddRegion(r.AH_BangBu, ref list);
            AddRegion(r.AH_HeFei, ref list);
            AddRegion(r.AH_BoZhou, ref list);
            AddRegion(r.AnHui, ref list);
            AddRegion(r.GZ_GuiYang, ref list);
            AddRegion(r.GZ_AnShun, ref list);
            AddRegion(r.GZ_LiuPanShui, ref list);
            AddRegion(r.GZ_QianNan, ref list);
            AddRegion(r.GZ_QianDongNan, ref list);
            AddRegion(r.GZ_QianXiNan, ref list);
            AddRegion(r.GZ_BiJie, ref list);
            AddRegion(r.GZ_TongRen, ref list);
            AddRegion(r.GZ_ZunYi, ref list);
            AddRegion(r.GuiZhou, ref list);
            AddRegion(r.GS_JiuQuan, ref list);
            AddRegion(r.GS_JinChang, ref list);
            AddRegion(r.GS_LanZhou, ref list);
            AddRegion(r.GS_LongNan, ref list);
            AddRegion(r.GS_PingLiang, ref list);
            AddRegion(r.GS_LinXia, ref list);
            AddRegion(r.GS_QingYang, ref list);
            AddRegion(r.GS_DingXi, ref list);
            AddRegion(r.GS_WuWei, ref list);
            AddRegion(r.GS_TianShui, ref list);
            AddRegion(r.GS_ZhangYe, ref list);
            AddRegion(r.GS_BaiYin, ref list);
            AddRegion(r.GS_GanNan, ref list);
            AddRegion(r.GanSu, ref list);
            AddRegion(r.GX_GuiLin, ref list);
            AddRegion(r.GX_GuiGang, ref list);
            AddRegion(r.GX_FangChengGang, ref list);
            AddRegion(r.GX_NanNing, ref list);
            AddRegion(r.GX_LaiBin, ref list);
            AddRegion(r.GX_LiuZhou, ref list);
            AddRegion(r.GX_QinZhou, ref list);
            AddRegion(r.GX_WuZhou, ref list);
            AddRegion(r.GX_BeiHai, ref list);
            AddRegion(r.GX_YuLin, ref list);
            AddRegion(r.GX_HeChi, ref list);
            AddRegion(r.GX_HeZhou, ref list);
            AddRegion(r.GX_BaiSe, ref list);
            AddRegion(r.GX_ChongZuo, ref list);
            AddRegion(r.GuangXi, ref list);
            AddRegion(r.HB_BaoDing, ref list);
            AddRegion(r.HB_CangZhou, ref list);
            AddRegion(r.HB_ChengDe, ref list);
            AddRegion(r.HB_LangFang, ref list);
            AddRegion(r.HB_QinHuangDao, ref list);
            AddRegion(r.HB_XingTai, ref list);
            AddRegion(r.HB_ShiJiaZhuang, ref list);
            AddRegion(r.HB_TangShan, ref list);
            AddRegion(r.HB_HanDan, ref list);
            AddRegion(r.HB_ZhangJiaKou, ref list);
            AddRegion(r.HB_HengShui, ref list);
            AddRegion(r.HeBei, ref list);
            // HN_ is used again here after the earlier HN_ run, and it appears a third time later.
            // The prefix alone does not tell the runs apart in Child; only their positions in this
            // sequence do.
            AddRegion(r.HN_JiaoZuo, ref list);
            AddRegion(r.HN_AnYang, ref list);
            AddRegion(r.HN_KaiFeng, ref list);
            AddRegion(r.HN_LuoYang, ref list);
            AddRegion(r.HN_LuoHe, ref list);
            AddRegion(r.HN_PingDingShan, ref list);
            AddRegion(r.HN_ZhuMaDian, ref list);
            AddRegion(r.HN_NanYang, ref list);
            AddRegion(r.HN_PuYang, ref list);
            AddRegion(r.HN_XinXiang, ref list);
            AddRegion(r.HN_XinYang, ref list);
            AddRegion(r.HN_XuChang, ref list);
            AddRegion(r.HN_ShangQiu, ref list);
            AddRegion(r.HN_SanMenXia, ref list);
            AddRegion(r.HN_ZhengZhou, ref list);
            AddRegion(r.HN_HeBi, ref list);
            AddRegion(r.HN_ZhouKou, ref list);
            AddRegion(r.HeNan, ref list);
            AddRegion(r.HLJ_JiXi, ref list);
            AddRegion(r.HLJ_JiaMuSi, ref list);
            AddRegion(r.HLJ_HaErBin, ref list);
            AddRegion(r.HLJ_MuDanJiang, ref list);
            AddRegion(r.HLJ_QiQiHaEr, ref list);
            AddRegion(r.HLJ_QiTaiHe, ref list);
            AddRegion(r.HLJ_SuiHua, ref list);
            AddRegion(r.HLJ_ShuangYaShan, ref list);
            AddRegion(r.HLJ_YiChun, ref list);
            AddRegion(r.HLJ_DaQing, ref list);
            AddRegion(r.HLJ_HeGang, ref list);
            AddRegion(r.HLJ_HeiHe, ref list);
            AddRegion(r.HeiLongJiang, ref list);
            AddRegion(r.HB_JingMen, ref list);
            AddRegion(r.HB_JingZhou, ref list);
            AddRegion(r.HB_HuangShi, ref list);
            AddRegion(r.HB_HuangGang, ref list);
            AddRegion(r.HB_XiaoGan, ref list);
            AddRegion(r.HB_EnShi, ref list);
            AddRegion(r.HB_SuiZhou, ref list);
            AddRegion(r.HB_ShiYan, ref list);
            AddRegion(r.HB_XiangYang, ref list);
            AddRegion(r.HB_WuHan, ref list);
            AddRegion(r.HB_XianNing, ref list);
            AddRegion(r.HB_YiChang, ref list);
            AddRegion(r.HB_EZhou, ref list);
            AddRegion(r.HuBei, ref list);
            // This is the third HN_ run. Its items end up after HuBei and before HuNan in Child.
            AddRegion(r.HN_HuaiHua, ref list);
            AddRegion(r.HN_ChangDe, ref list);
            AddRegion(r.HN_ChangSha, ref list);
            AddRegion(r.HN_ChenZhou, ref list);
            AddRegion(r.HN_LouDi, ref list);
            AddRegion(r.HN_ShaoYang, ref list);
            AddRegion(r.HN_XiangTan, ref list);
            AddRegion(r.HN_XiangXi, ref list);
            AddRegion(r.HN_ZhangJiaJie, ref list);
            AddRegion(r.HN_YiYang, ref list);
            AddRegion(r.HN_HengYang, ref list);
            AddRegion(r.HN_YueYang, ref list);
            AddRegion(r.HN_YongZhou, ref list);
            AddRegion(r.HN_ZhuZhou, ref list);
            AddRegion(r.HuNan, ref list);
            AddRegion(r.JL_JiLinShi, ref list);
            AddRegion(r.JL_BaiCheng, ref list);
            AddRegion(r.JL_ChangChun, ref list);
            AddRegion(r.JL_LiaoYuan, ref list);
            AddRegion(r.JL_BaiShan, ref list);
            AddRegion(r.JL_SiPing, ref list);
            AddRegion(r.JL_SongYuan, ref list);
            AddRegion(r.JL_TongHua, ref list);
            AddRegion(r.JL_YanBian, ref list);
            AddRegion(r.JiLin, ref list);
            AddRegion(r.JS_HuaiAn, ref list);
            AddRegion(r.JS_ChangZhou, ref list);
            AddRegion(r.JS_NanJing, ref list);
            AddRegion(r.JS_NanTong, ref list);
            AddRegion(r.JS_LianYunGang, ref list);
            AddRegion(r.JS_XuZhou, ref list);
            AddRegion(r.JS_SuZhou, ref list);
            AddRegion(r.JS_SuQian, ref list);
            AddRegion(r.JS_TaiZhou, ref list);
            AddRegion(r.JS_WuXi, ref list);
            AddRegion(r.JS_YanCheng, ref list);
            AddRegion(r.JS_YangZhou, ref list);
            AddRegion(r.JS_ZhenJiang, ref list);
            AddRegion(r.JiangSu, ref list);
            AddRegion(r.JX_JiuJiang, ref list);
            AddRegion(r.JX_JiAn, ref list);
            AddRegion(r.JX_JingDeZhen, ref list);
            AddRegion(r.JX_PingXiang, ref list);
            AddRegion(r.JX_NanChang, ref list);
            AddRegion(r.JX_XinYu, ref list);
            AddRegion(r.JX_ShangRao, ref list);
            AddRegion(r.JX_YiChun, ref list);
            AddRegion(r.JX_YingTan, ref list);
            AddRegion(r.JX_GanZhou, ref list);
            AddRegion(r.JX_FuZhou, ref list);
            AddRegion(r.JiangXi, ref list);
            AddRegion(r.LN_DanDong, ref list);
            AddRegion(r.LN_BenXi, ref list);
            AddRegion(r.LN_JinZhou, ref list);
            AddRegion(r.LN_ChaoYang, ref list);
            AddRegion(r.LN_LiaoYang, ref list);
            AddRegion(r.LN_PanJin, ref list);
            AddRegion(r.LN_FuXin, ref list);
            AddRegion(r.LN_AnShan, ref list);
            AddRegion(r.LN_FuShun, ref list);
            AddRegion(r.LN_ShenYang, ref list);
            AddRegion(r.LN_TieLing, ref list);
            AddRegion(r.LN_DaLian, ref list);
            AddRegion(r.LN_YingKou, ref list);
            AddRegion(r.LN_HuLuDao, ref list);
            AddRegion(r.LiaoNing, ref list);
            AddRegion(r.NMG_ChiFeng, ref list);
            AddRegion(r.NMG_ALaShan, ref list);
            AddRegion(r.NMG_XingAn, ref list);
            AddRegion(r.NMG_TongLiao, ref list);
            AddRegion(r.NMG_BaYanNaoEr, ref list);
            AddRegion(r.NMG_WuLanChaBu, ref list);
            AddRegion(r.NMG_WuHai, ref list);
            AddRegion(r.NMG_XiLinGuoLe, ref list);
            AddRegion(r.NMG_HuLunBeiEr, ref list);
            AddRegion(r.NMG_HuHeHaoTe, ref list);
            AddRegion(r.NMG_EErDuoSi, ref list);
            AddRegion(r.NMG_BaoTou, ref list);
            AddRegion(r.NeiMengGu, ref list);
            AddRegion(r.NX_GuYuan, ref list);
            AddRegion(r.NX_ShiZuiShan, ref list);
            AddRegion(r.NX_WuZhong, ref list);
            AddRegion(r.NX_ZhongWei, ref list);
            AddRegion(r.NX_YinChuan, ref list);
            AddRegion(r.NingXia, ref list);
            AddRegion(r.QH_XiNing, ref list);
            AddRegion(r.QH_HaiDong, ref list);
            AddRegion(r.QH_HaiXi, ref list);
            AddRegion(r.QH_YuShu, ref list);
            AddRegion(r.QH_HaiNan, ref list);
            AddRegion(r.QH_HaiBei, ref list);
            AddRegion(r.QH_HuangNan, ref list);
            AddRegion(r.QH_GuoLuo, ref list);
            AddRegion(r.QingHai, ref list);
            AddRegion(r.SD_JiNan, ref list);
            AddRegion(r.SD_JiNing, ref list);
            AddRegion(r.SD_LaiWu, ref list);
            AddRegion(r.SD_LiaoCheng, ref list);
            AddRegion(r.SD_DeZhou, ref list);
            AddRegion(r.SD_LinYi, ref list);
            AddRegion(r.SD_QingDao, ref list);
            AddRegion(r.SD_RiZhao, ref list);
            AddRegion(r.SD_WeiFang, ref list);
            AddRegion(r.SD_ZiBo, ref list);
            AddRegion(r.SD_TaiAn, ref list);
            AddRegion(r.SD_WeiHai, ref list);
            AddRegion(r.SD_YanTai, ref list);
            AddRegion(r.SD_DongYing, ref list);
            AddRegion(r.SD_ZaoZhuang, ref list);
            AddRegion(r.SD_HeZe, ref list);
            AddRegion(r.SD_BinZhou, ref list);
            AddRegion(r.ShanDong, ref list);
            AddRegion(r.SX_JinCheng, ref list);
            AddRegion(r.SX_JinZhong, ref list);
            AddRegion(r.SX_ChangZhi, ref list);
            AddRegion(r.SX_LvLiang, ref list);
            AddRegion(r.SX_LinFen, ref list);
            AddRegion(r.SX_XinZhou, ref list);
            AddRegion(r.SX_ShuoZhou, ref list);
            AddRegion(r.SX_TaiYuan, ref list);
            AddRegion(r.SX_YangQuan, ref list);
            AddRegion(r.SX_YunCheng, ref list);
            AddRegion(r.SX_DaTong, ref list);
            AddRegion(r.ShanXi, ref list);
            // A second SX_ run starts straight after ShanXi and is closed by Shan3Xi, so the two
            // SX_ runs are separated only by where ShanXi falls.
            AddRegion(r.SX_BaoJi, ref list);
            AddRegion(r.SX_AnKang, ref list);
            AddRegion(r.SX_ShangLuo, ref list);
            AddRegion(r.SX_TongChuan, ref list);
            AddRegion(r.SX_WeiNan, ref list);
            AddRegion(r.SX_XiAn, ref list);
            AddRegion(r.SX_XianYang, ref list);
            AddRegion(r.SX_YanAn, ref list);
            AddRegion(r.SX_HanZhong, ref list);
            AddRegion(r.SX_YuLin, ref list);
            AddRegion(r.Shan3Xi, ref list);
            AddRegion(r.SC_GuangAn, ref list);
            AddRegion(r.SC_GuangYuan, ref list);
            AddRegion(r.SC_ChengDu, ref list);
            AddRegion(r.SC_MeiShan, ref list);
            AddRegion(r.SC_LiangShan, ref list);
            AddRegion(r.SC_MianYang, ref list);
            AddRegion(r.SC_PanZhiHua, ref list);
            AddRegion(r.SC_NanChong, ref list);
            AddRegion(r.SC_DeYang, ref list);
            AddRegion(r.SC_LeShan, ref list);
            AddRegion(r.SC_LuZhou, ref list);
            AddRegion(r.SC_NeiJiang, ref list);
            AddRegion(r.SC_GanZi, ref list);
            AddRegion(r.SC_SuiNing, ref list);
            AddRegion(r.SC_ZiYang, ref list);
            AddRegion(r.SC_BaZhong, ref list);
            AddRegion(r.SC_DaZhou, ref list);
            AddRegion(r.SC_YaAn, ref list);
            AddRegion(r.SC_ABa, ref list);
            AddRegion(r.SC_ZiGong, ref list);
            AddRegion(r.SC_YiBin, ref list);
            AddRegion(r.SiChuan, ref list);
            AddRegion(r.XC_NaQu, ref list);
            AddRegion(r.XC_LaSa, ref list);
            AddRegion(r.XC_LinZhi, ref list);
            AddRegion(r.XC_RiKaZe, ref list);
            AddRegion(r.XC_ChangDu, ref list);
            AddRegion(r.XC_ShanNan, ref list);
            AddRegion(r.XC_ALi, ref list);
            AddRegion(r.XiCang, ref list);
            AddRegion(r.XJ_HaMi, ref list);
            AddRegion(r.XJ_BoErTaLa, ref list);
            AddRegion(r.XJ_ChangJi, ref list);
            AddRegion(r.XJ_ALeTai, ref list);
            AddRegion(r.XJ_KaShi, ref list);
            AddRegion(r.XJ_KeLaMaYi, ref list);
            AddRegion(r.XJ_AKeSu, ref list);
            AddRegion(r.XJ_KeZiLeSuKeErKeZi, ref list);
            AddRegion(r.XJ_TaCheng, ref list);
            AddRegion(r.XJ_TuLuFan, ref list);
            AddRegion(r.XJ_BaYinGuoLeng, ref list);
            AddRegion(r.XJ_WuLuMuQi, ref list);
            AddRegion(r.XJ_YiLi, ref list);
            AddRegion(r.XJ_HeTian, ref list);
            AddRegion(r.XinJiang, ref list);
            AddRegion(r.YN_ChuXiong, ref list);
            AddRegion(r.YN_KunMing, ref list);
            AddRegion(r.YN_LiJiang, ref list);
            AddRegion(r.YN_DeHong, ref list);
            AddRegion(r.YN_LinCang, ref list);
            AddRegion(r.YN_QuJing, ref list);
            AddRegion(r.YN_BaoShan, ref list);
            AddRegion(r.YN_PuEr, ref list);
            AddRegion(r.YN_WenShan, ref list);
            AddRegion(r.YN_DaLi, ref list);
            AddRegion(r.YN_HongHe, ref list);
            AddRegion(r.YN_ZhaoTong, ref list);
            AddRegion(r.YN_YuXi, ref list);
            AddRegion(r.YN_NuJiang, ref list);
            AddRegion(r.YN_DiQing, ref list);
            AddRegion(r.YN_XiShuangBanNa, ref list);
            AddRegion(r.YunNan, ref list);
            AddRegion(r.ZJ_JinHua, ref list);
            AddRegion(r.ZJ_JiaXing, ref list);
            AddRegion(r.ZJ_QuZhou, ref list);
            AddRegion(r.ZJ_LiShui, ref list);
            AddRegion(r.ZJ_NingBo, ref list);
            AddRegion(r.ZJ_ShaoXing, ref list);
            AddRegion(r.ZJ_WenZhou, ref list);
            AddRegion(r.ZJ_TaiZhou, ref list);
            AddRegion(r.ZJ_HangZhou, ref list);
            AddRegion(r.ZJ_ZhouShan, ref list);
            AddRegion(r.ZJ_HuZhou, ref list);
            AddRegion(r.ZheJiang, ref list);
            // This entry stands alone, like the first three, with no prefixed entries grouped
            // before it.
            AddRegion(r.ZhongQing, ref list);
            // The last run has a single prefixed entry, and QiTa closes it as the final element of
            // Child when it is not null.
            AddRegion(r.QT_TaiWan, ref list);
            AddRegion(r.QiTa, ref list);

            // Converting to an array fixes the length at the number of non-null items gathered.
            // Later changes to Child need a new array, and the local list is dropped here.
            Child = list.ToArray();
        }
        /// <summary>
        /// Skips null so Child never holds a null element. There is no check for repeats, so an
        /// item returned by two different properties is added twice.
        /// </summary>
        private void AddRegion(RegionItem r, ref List<RegionItem> list)
        {
            // A null item returns without changing the list or the order of the items already in
            // it.
            if (r == null)
            {
                return;
            }
            // Appends at the end, so the order of the calls in InitExtra is the order of Child.
            list.Add(r);
        }

        /// <summary>
        /// Returns a new list built from the array field, so callers can add, remove or sort it
        /// without changing the stored array. The RegionItem objects themselves are shared, not
        /// copied. The list has exactly as many elements as the array, which holds 3283 slots from
        /// the constructor unless it is replaced elsewhere.
        /// </summary>
        public List<RegionItem> GetAllRegions()
        {
            // The List constructor copies the array's references into a new backing store, so
            // Count equals items.Length. Null slots are kept as null elements in the same
            // positions.
            return new List<RegionItem>(items);
        }

        /// <summary>
        /// Reads a.Code and a.Name on every element of GetAllRegions, so it needs every slot of
        /// items to hold an item by the time of the first call. The result follows array order. For
        /// example, items with codes 0, 110000 named A and 120000 named B give "A,B", because the
        /// zero code is dropped.
        /// </summary>
        public string GetAllRegionsText()
        {
            // A cached non-empty string is returned as it stands, even if items has changed since
            // it was built.
            if (!string.IsNullOrEmpty(source))
            {
                return source;
            }
            // Only a non-empty result stays useful as a cache. If no item has a Code above zero,
            // the join gives an empty string, the check above fails on every call, and the string
            // is rebuilt each time. Names are joined as they are, without quoting, so a name that
            // contains a comma cannot be told apart from two names.
            return source = string.Join(",", GetAllRegions().FindAll(a=>a.Code>0).Select(a=>a.Name));
        }
    }
}
