/*
 * Shared boxed instances of constant values: UI strings, booleans, doubles, integers and a zero
 * CornerRadius. The static constructor creates each one once, so code that needs an object can
 * reuse the same instance instead of boxing a new one each time.
 */
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prilarix.Control;

public static class ValueBoxes
{
    /// <summary>
    /// Chinese UI texts meaning "data is empty", "OK", "Cancel" and "Yes".
    /// </summary>
    public static object String_数据为空;
    public static object String_确定;
    public static object String_取消;
    public static object String_是;
    public static object True;
    public static object False;
    public static object DoubleNaN;
    public static object Double0;
    public static object Double01;
    public static object Double02;
    public static object Double03;
    public static object Double07;
    public static object Double1;
    public static object Double2;
    public static object Double5;
    public static object Double8;
    public static object Double10;
    public static object Double12;
    public static object Double20;
    public static object Double30;
    public static object Double40;
    public static object Double60;
    public static object Double100;
    public static object Double200;
    public static object Double300;
    public static object DoubleNeg1;
    public static object IntNeg1;
    public static object Int0;
    public static object Int1;
    public static object Int2;
    public static object Int4;
    public static object Int5;
    public static object Int50;
    public static object Int99;
    public static object Int200;
    /// <summary>
    /// CornerRadius is a struct, so unlike the object fields this value is copied on each read
    /// rather than shared.
    /// </summary>
    public static CornerRadius CornerRadius0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static object BooleanBox(bool value)
    {
        if (value == false) {
            return False;
        }

        return True;
    }

    /// <summary>
    /// Runs once, before the first use of any member, so every field holds its value before it is
    /// read.
    /// </summary>
    static ValueBoxes()
    {
        String_数据为空 = "数据为空";
        String_确定 = "确定";
        String_取消 = "取消";
        String_是 = "是";
        True = true;
        False = false;
        DoubleNaN = double.NaN;
        Double0 = 0.0;
        Double01 = 0.1;
        Double02 = 0.2;
        Double03 = 0.3;
        Double07 = 0.7;
        Double1 = 1.0;
        Double2 = 2.0;
        Double5 = 5.0;
        Double8 = 8.0;
        Double10 = 10.0;
        Double12 = 12.0;
        Double20 = 20.0;
        Double30 = 30.0;
        Double40 = 40.0;
        Double60 = 60.0;
        Double100 = 100.0;
        Double200 = 200.0;
        Double300 = 300.0;
        DoubleNeg1 = -1.0;
        IntNeg1 = -1;
        Int0 = 0;
        Int1 = 1;
        Int2 = 2;
        Int4 = 4;
        Int5 = 5;
        Int50 = 50;
        Int99 = 99;
        Int200 = 200;
        CornerRadius0 = new CornerRadius(0.0);
    }
}
