/*
 * Holds a fixed set of region entries, each a RegionItem pairing a Chinese place name with a code,
 * and exposes each one through a read-only property. The class derives from the RegionBasic alias
 * and implements IRegion. Thirty-three entries are districts and counties of Chongqing, with codes
 * Z303 and Z305 through Z336. Four are the municipalities Beijing, Tianjin, Chongqing and
 * Shanghai, with codes Z001 through Z004. The items are created once per RegionTarget instance,
 * and each getter hands back that stored object.
 */
using QuaveNor.Common;
using QuaveNor.Interface;
using QuaveNor.Model;
using RegionBasic = QuaveNor.Region.RegionTable; // the region table base that holds every IRegion entry (008 Region/RegionTable.cs)

namespace QuaveNor
{
    public partial class RegionTarget : RegionBasic ,IRegion
    {
        /// <summary>
        /// Each item is built by an object initializer when the RegionTarget is constructed, and
        /// being readonly it is never replaced. The code is a Z prefix followed by three digits.
        /// </summary>
        private readonly RegionItem shaPingBa = new RegionItem() { RegionName = "沙坪坝区", RegionCode = "Z303" };
        private readonly RegionItem jiuLongPo = new RegionItem() { RegionName = "九龙坡区", RegionCode = "Z305" };
        private readonly RegionItem nanAn = new RegionItem() { RegionName = "南岸区", RegionCode = "Z306" };
        private readonly RegionItem beiBei = new RegionItem() { RegionName = "北碚区", RegionCode = "Z307" };
        private readonly RegionItem qiJiang = new RegionItem() { RegionName = "綦江区", RegionCode = "Z308" };
        private readonly RegionItem daZu = new RegionItem() { RegionName = "大足区", RegionCode = "Z309" };
        private readonly RegionItem yuBei = new RegionItem() { RegionName = "渝北区", RegionCode = "Z310" };
        private readonly RegionItem baNan = new RegionItem() { RegionName = "巴南区", RegionCode = "Z311" };
        private readonly RegionItem qianJiang = new RegionItem() { RegionName = "黔江区", RegionCode = "Z312" };
        private readonly RegionItem changShou = new RegionItem() { RegionName = "长寿区", RegionCode = "Z313" };
        private readonly RegionItem jiangJin = new RegionItem() { RegionName = "江津区", RegionCode = "Z314" };
        private readonly RegionItem heChuan = new RegionItem() { RegionName = "合川区", RegionCode = "Z315" };
        private readonly RegionItem yongChuan = new RegionItem() { RegionName = "永川区", RegionCode = "Z316" };
        private readonly RegionItem nanChuan = new RegionItem() { RegionName = "南川区", RegionCode = "Z317" };
        private readonly RegionItem biShan = new RegionItem() { RegionName = "璧山区", RegionCode = "Z318" };
        private readonly RegionItem tongLiang = new RegionItem() { RegionName = "铜梁区", RegionCode = "Z319" };
        /// <summary>
        /// Declaration order is not code order here: tongNan carries Z321 while rongChang, declared
        /// just after it, carries Z320. Nothing should infer a code from field position.
        /// </summary>
        private readonly RegionItem tongNan = new RegionItem() { RegionName = "潼南区", RegionCode = "Z321" };
        private readonly RegionItem rongChang = new RegionItem() { RegionName = "荣昌区", RegionCode = "Z320" };
        private readonly RegionItem kaiZhou = new RegionItem() { RegionName = "开州区", RegionCode = "Z322" };
        private readonly RegionItem liangPing = new RegionItem() { RegionName = "梁平区", RegionCode = "Z323" };
        private readonly RegionItem chengKou = new RegionItem() { RegionName = "城口县", RegionCode = "Z324" };
        private readonly RegionItem fengDu = new RegionItem() { RegionName = "丰都县", RegionCode = "Z325" };
        private readonly RegionItem dianJiang = new RegionItem() { RegionName = "垫江县", RegionCode = "Z326" };
        private readonly RegionItem wuLong = new RegionItem() { RegionName = "武隆区", RegionCode = "Z327" };
        private readonly RegionItem zhongXian = new RegionItem() { RegionName = "忠县", RegionCode = "Z328" };
        private readonly RegionItem yunYang = new RegionItem() { RegionName = "云阳县", RegionCode = "Z329" };
        private readonly RegionItem fengJie = new RegionItem() { RegionName = "奉节县", RegionCode = "Z330" };
        private readonly RegionItem wuShan = new RegionItem() { RegionName = "巫山县", RegionCode = "Z331" };
        private readonly RegionItem wuXi = new RegionItem() { RegionName = "巫溪县", RegionCode = "Z332" };
        private readonly RegionItem shiZhu = new RegionItem() { RegionName = "石柱区", RegionCode = "Z333" };
        private readonly RegionItem xiuShan = new RegionItem() { RegionName = "秀山县", RegionCode = "Z334" };
        private readonly RegionItem youYang = new RegionItem() { RegionName = "酉阳县", RegionCode = "Z335" };
        private readonly RegionItem pengShui = new RegionItem() { RegionName = "彭水区", RegionCode = "Z336" };
        /// <summary>
        /// The municipality codes sit in a separate low range, Z001 to Z004, apart from the Z3xx
        /// codes above.
        /// </summary>
        private readonly RegionItem beiJing = new RegionItem() { RegionName = "北京市", RegionCode = "Z001" };
        private readonly RegionItem tianJin = new RegionItem() { RegionName = "天津市", RegionCode = "Z002" };
        /// <summary>
        /// Chongqing itself takes Z003 from this range, not a Z3xx code like the entries above.
        /// </summary>
        private readonly RegionItem chongQing = new RegionItem() { RegionName = "重庆市", RegionCode = "Z003" };
        private readonly RegionItem shangHai = new RegionItem() { RegionName = "上海市", RegionCode = "Z004" };

        /// <summary>
        /// Each property only returns its backing field, so repeated reads on one RegionTarget
        /// yield the same RegionItem instance.
        /// </summary>
        public RegionItem QiTa_ZQ_ShaPingBa { get { return shaPingBa; } }    
        //区县
        public RegionItem QiTa_ZQ_JiuLongPo { get { return jiuLongPo; } }      
        /// <summary>
        /// Property names follow two patterns, a QiTa_ZQ_ prefix or a plain name such as this one.
        /// Both kinds return a stored item in the same way.
        /// </summary>
        public RegionItem NananDistrict { get { return nanAn; } }
        
        public RegionItem BeibeiDistrict { get { return beiBei; } }
        
        public RegionItem QiTa_ZQ_QiJiang { get { return qiJiang; } }
        
        public RegionItem DazuDistrict { get { return daZu; } }
        public RegionItem YubeiDistrict { get { return yuBei; } }
        public RegionItem BananDistrict { get { return baNan; } }
        
        public RegionItem QiTa_ZQ_QianJiang { get { return qianJiang; } }
        
        public RegionItem QiTa_ZQ_ChangShou { get { return changShou; } }
        
        public RegionItem QiTa_ZQ_JiangJin { get { return jiangJin; } }
        
        public RegionItem QiTa_ZQ_HeChuan { get { return heChuan; } }
        
        public RegionItem QiTa_ZQ_YongChuan { get { return yongChuan; } }
        
        public RegionItem QiTa_ZQ_NanChuan { get { return nanChuan; } }
        
        public RegionItem QiTa_ZQ_BiShan { get { return biShan; } }

        public RegionItem QiTa_ZQ_TongLiang { get { return tongLiang; } }

        public RegionItem QiTa_ZQ_TongNan { get { return tongNan; } }

        public RegionItem QiTa_ZQ_RongChang { get { return rongChang; } }
        
        public RegionItem KaizhouCounty { get { return kaiZhou; } }

        public RegionItem QiTa_ZQ_LiangPing { get { return liangPing; } }

        public RegionItem QiTa_ZQ_ChengKou { get { return chengKou; } }

        public RegionItem QiTa_ZQ_FengDu { get { return fengDu; } }
        
        public RegionItem QiTa_ZQ_DianJiang { get { return dianJiang; } }

        public RegionItem QiTa_ZQ_WuLong { get { return wuLong; } }

        public RegionItem QiTa_ZQ_ZhongXian { get { return zhongXian; } }

        public RegionItem QiTa_ZQ_YunYang { get { return yunYang; } }

        public RegionItem QiTa_ZQ_FengJie { get { return fengJie; } }

        public RegionItem QiTa_ZQ_WuShan { get { return wuShan; } }

        public RegionItem WuxiCounty { get { return wuXi; } }
        
        public RegionItem ShizhuCounty { get { return shiZhu; } }

        public RegionItem QiTa_ZQ_XiuShan { get { return xiuShan; } }

        public RegionItem QiTa_ZQ_YouYang { get { return youYang; } }

        public RegionItem QiTa_ZQ_PengShui { get { return pengShui; } }
        
        //四个直辖市
        
        public RegionItem QiTa_BJ_BeiJing { get { return beiJing; } }
        public RegionItem QiTa_TJ_TianJin { get { return tianJin; } }


        /// <summary>
        /// The Chongqing municipality item (Z003) uses the same QiTa_ZQ_ prefix as the entries
        /// above it, so the prefix alone does not separate the city from its districts.
        /// </summary>
        public RegionItem QiTa_ZQ_ChongQing { get { return chongQing; } }
        
        /// <summary>
        /// Like every getter here, this never returns null, because its field is readonly and
        /// initialised inline.
        /// </summary>
        public RegionItem QiTa_SH_ShangHai { get { return shangHai; } }

        
    }
}
