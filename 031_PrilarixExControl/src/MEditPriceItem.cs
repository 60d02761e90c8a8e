/*
 * Applies a price edit to an original price: fixed or unset edits return their value directly,
 * while ratio and additive edits are computed from the given price, bounded by MaxValue, then
 * rounded.
 */
using System;

namespace Prilarix.ExControl
{
    //普通改价
    public class MEditPriceItem
    {
        //改价类型 0不改价 1固定价格 要改成的价格 2比例价格 best推算的比例  3增加  增加指定价格
        public EEditPriceType Type { get; set; } = EEditPriceType.None;

        //改价的值
        public double Value { get; set; } = 0;

        /// <summary> The price the item sets, where a caller reads the item as a number (030 KeywordControl's bid edit). </summary>
        public static implicit operator double(MEditPriceItem aItem) => aItem?.Value ?? 0;

        //改价原件价格
        public double OriginalValue { get; set; } = 0;

        //封顶价格
        public double MaxValue { get; set; } = 0;

        /// <summary>
        /// Example: Proportion with Value 1.2 on orgPrice 10 and MaxValue 11 gives 12, capped to
        /// 11; Value 0.8 with MaxValue 9 gives 8, raised to 9.
        /// </summary>
        public double GetConvertPrice(double orgPrice, int fix = 2)
        {
            if (Type == EEditPriceType.Price || Type == EEditPriceType.None)
            {
                // Here orgPrice and MaxValue are ignored and Value is returned without rounding.
                return Value;
            }
            else
            {
                bool bValueBig = true;
                double newPrice = 0;
                if (Type == EEditPriceType.Proportion)
                {
                    newPrice = Value * orgPrice;
                    if (Value < 1)
                    {
                        bValueBig = false;
                    }
                }
                else
                {
                    // Any type other than None, Price or Proportion adds Value, so a zero or
                    // negative amount counts as lowering.
                    newPrice = Value + orgPrice;
                    if (Value <= 0)
                    {
                        bValueBig = false;
                    }
                }

                // A MaxValue of zero or less disables the bound; otherwise it caps rising edits
                // and floors falling ones.
                if (MaxValue > 0)
                {
                    if (bValueBig)
                    {
                        if (newPrice > MaxValue)
                        {
                            newPrice = MaxValue;
                        }
                    }
                    else
                    {
                        if (newPrice < MaxValue)
                        {
                            newPrice = MaxValue;
                        }
                    }
                }

                // Math.Round here rounds midpoints to even, to fix decimal places.
                return Math.Round(newPrice, fix);
            }
        }

        //销售渠道的倍数, 为 -1 时无效
        public decimal? RatioValue { get; set; }
        //是否上加下减的类型  0上加 1下减
        public int? UpDownType { get; set; }
    }
}
