/*
 * Defines one fixed table of 33 column configurations, which callers read through the static
 * mImportColumn field. Nothing in the file changes the table after its single initialization. Each
 * entry pairs a Chinese label in Name with an identifier in ColumnName. Every entry uses the same
 * settings: Type 0, width 120, shown, not fixed and shown by default. Index and OriIndex both
 * equal the entry's position in the list, so column order is recorded twice as well as by list
 * order. The empty constructor adds no state, so the table can be read without creating an
 * instance.
 */
using Prilarix.ExControl;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Holds no instance data. Its only content is the static column list, which the type
    /// initializer creates once and all code then shares.
    /// </summary>
    public class FastAddColumns
    {
        /// <summary>
        /// The list is public and static, so every caller sees the same instance, and adding,
        /// removing or editing entries changes what all later readers get. Index and OriIndex run
        /// from 0 to 32 with no gaps and match list position. For example, the entry labeled 下单时间
        /// with ColumnName CreationTime sits at position 14 and carries Index 14 and OriIndex 14.
        /// Keeping that match when a column is inserted means renumbering every entry after it.
        /// </summary>
        public static List<ExColumnConfigModel> mImportColumn = new List<ExColumnConfigModel>() {
                            new ExColumnConfigModel() { Name = "用户编号", ColumnName = "UserExId", Type = 0, Index = 0,OriIndex=0, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "推广用户name", ColumnName = "advname", Type = 0, Index = 1,OriIndex=1, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "营销账户id", ColumnName = "AdExId", Type = 0, Index = 2,OriIndex=2, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "广告系列ID", ColumnName = "PlanId", Type = 0, Index = 3,OriIndex=3, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "广告创意ID", ColumnName = "AdId", Type = 0, Index = 4,OriIndex=4, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "广告名称", ColumnName = "AdName", Type = 0, Index = 5,OriIndex=5, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "加密ID", ColumnName = "OrderId", Type = 0, Index = 6,OriIndex=6, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "点击ID", ColumnName = "ClickId", Type = 0, Index = 7,OriIndex=7, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "传递ID", ColumnName = "Tid", Type = 0, Index = 8,OriIndex=8, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "历史购买标志", ColumnName = "IsHistory", Type = 0, Index = 9,OriIndex=9, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "锚点ID", ColumnName = "Uid", Type = 0, Index = 10,OriIndex=10, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "BSkuId", ColumnName = "BSkuId", Type = 0, Index = 11,OriIndex=11, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "商品SKU-ID", ColumnName = "SkuId", Type = 0, Index = 12,OriIndex=12, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "首单订单ID", ColumnName = "NOrderId", Type = 0, Index = 13,OriIndex=13, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "下单时间", ColumnName = "CreationTime", Type = 0, Index = 14,OriIndex=14, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "经度", ColumnName = "lng", Type = 0, Index = 15,OriIndex=15, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "纬度", ColumnName = "lat", Type = 0, Index = 16,OriIndex=16, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "三级行业", ColumnName = "third_industry", Type = 0, Index = 17,OriIndex=17, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "推广人类型", ColumnName = "advertiserType", Type = 0, Index = 18,OriIndex=18, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "投放渠道(观礼版)", ColumnName = "transferChannel", Type = 0, Index = 19,OriIndex=19, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "成交状态", ColumnName = "dealStatus", Type = 0, Index = 20,OriIndex=20, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "下单单量", ColumnName = "orderQuantity", Type = 0, Index = 21,OriIndex=21, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "下单客户ID", ColumnName = "buyerUID", Type = 0, Index = 22,OriIndex=22, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "订单成交金额", ColumnName = "finalDealAmount", Type = 0, Index = 23,OriIndex=23, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "行业二级类目ID", ColumnName = "second_industry_code", Type = 0, Index = 24,OriIndex=24, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "行业ID", ColumnName = "thirdIndustryId", Type = 0, Index = 25,OriIndex=25, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "拓展库打标(观礼版)", ColumnName = "industry", Type = 0, Index = 26,OriIndex=26, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "拓展库打标ID(观礼版)", ColumnName = "industryIDCKW", Type = 0, Index = 27,OriIndex=27, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "确认收货状态(观礼版)", ColumnName = "confirmReceiveStatus", Type = 0, Index = 28,OriIndex=28, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "行业三级id-final", ColumnName = "industryIDCKW2", Type = 0, Index = 29,OriIndex=29, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "行业三级", ColumnName = "thirdIndustry", Type = 0, Index = 30,OriIndex=30, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "投放目标", ColumnName = "adTarget", Type = 0, Index = 31,OriIndex=31, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true},
                new ExColumnConfigModel() { Name = "推广目标", ColumnName = "promotionTarget", Type = 0, Index = 32,OriIndex=32, Width = 120, IsShow = true, IsFixed = false ,IsDefaultShow=true}
            };

        /// <summary>
        /// The body is empty. Since all data is static, creating an instance is not needed to read
        /// mImportColumn, and doing so neither resets nor copies the list.
        /// </summary>
        public FastAddColumns()
        {

        }
    }
}
