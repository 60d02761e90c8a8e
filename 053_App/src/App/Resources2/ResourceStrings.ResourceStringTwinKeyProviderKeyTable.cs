/*
 * Exposes a set of internal static accessors on ResourceStrings, each returning one string through
 * the same two-step lookup. An accessor passes its own integer literal to
 * ResourceKeyProvider.KeyTable.jcA3KCC55vk. It then hands that result, together with the shared
 * YVS3T07Tinn, to k9WYNS4O93g.GetString and returns whatever comes back. The literals run from
 * 108352 to 109504 in steps of 16, in declaration order, so the 73 accessors hold 73 distinct
 * integers and none is reused. No accessor writes any state or calls another accessor.
 */
namespace App.Resources2
{
  /// <summary>
  ///   一个强类型的资源类，用于查找本地化的字符串等。
  /// </summary>
  // 此类是由 StronglyTypedResourceBuilder
  // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
  // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
  // (以 /str 作为命令选项)，或重新生成 VS 项目。
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal partial class ResourceStrings {
    /// <summary>
    /// NoInlining keeps each accessor a real call of its own, so the JIT does not fold its body
    /// into a caller; every accessor below carries the same attribute. C# evaluates arguments left
    /// to right, so jcA3KCC55vk runs and YVS3T07Tinn is read before GetString is entered. Nothing
    /// here catches exceptions, so one thrown by the key table or by GetString reaches the caller
    /// unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString012() {
        // 108352 starts the sequence: the accessor at position n in declaration order uses 108352
        // + 16 × (n − 1). The entry is chosen only by this integer, not by the method name.
        // Renaming the method leaves the lookup as it is, while editing the integer selects a
        // different entry.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108352), YVS3T07Tinn);
    }

    /// <summary>
    /// The DebuggerNonUserCode attribute on the class marks every accessor as non-user code, so a
    /// debugger running with Just My Code steps over these bodies instead of into them.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString023() {
        // Second in the sequence: 108352 + 16 × 1 = 108368. The gap of 16 holds between every pair
        // of adjacent accessors in this class, which gives a quick way to check that an edited
        // integer does not collide with another accessor's.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108368), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString035() {
        // Third: 108352 + 16 × 2 = 108384. Each accessor passes the same YVS3T07Tinn as the second
        // argument, so a caller cannot supply a different one through these methods.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108384), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString042() {
        // Fourth: 108352 + 16 × 3 = 108400. The method takes no parameters, so its result can
        // differ between calls only through what jcA3KCC55vk, YVS3T07Tinn or GetString themselves
        // depend on.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108400), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString05() {
        // Fifth: 108352 + 16 × 4 = 108416. Whatever GetString returns is handed back as it is,
        // including null if that is what it yields. No accessor checks the value or substitutes a
        // default, so callers must handle that case themselves.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108416), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString067() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108432), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString072() {
        // Seventh: 108352 + 16 × 6 = 108448. To find which entry an accessor reads, go by the
        // literal in its body. The digits in its name are neither that literal nor a position
        // derived from it.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108448), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString083() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108464), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString093() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108480), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString10() {
        // Tenth: 108352 + 16 × 9 = 108496. Moving this method elsewhere in the class changes
        // nothing about what it returns, because only the literal takes part in the lookup.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108496), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString116() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108512), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString126() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108528), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString13() {
        // Thirteenth: 108352 + 16 × 12 = 108544. Each accessor repeats the whole expression rather
        // than calling a shared helper. A change to how the key is obtained therefore has to be
        // made in all 73 bodies alike.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108544), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString145() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108560), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString152() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108576), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString166() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108592), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString175() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108608), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString185() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108624), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString19() {
        // Nineteenth: 108352 + 16 × 18 = 108640. Nothing here caches a result, so every call of
        // this accessor repeats both the key-table call and the GetString call.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108640), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString205() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108656), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString215() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108672), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString22() {
        // Twenty-second: 108352 + 16 × 21 = 108688. Because it is internal and static, the
        // accessor can be reached from any code in the same assembly without an instance of
        // ResourceStrings.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108688), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString232() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108704), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString243() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108720), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString25() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108736), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString263() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108752), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString276() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108768), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString285() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108784), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString293() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108800), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString30() {
        // Thirtieth: 108352 + 16 × 29 = 108816. As with every accessor, jcA3KCC55vk receives a
        // plain int literal, so all 73 keys are fixed when the assembly is compiled.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108816), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString313() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108832), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString322() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108848), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString332() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108864), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString346() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108880), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString35() {
        // Thirty-fifth: 108352 + 16 × 34 = 108896. Its neighbour ResourceString36 uses 108912,
        // sixteen higher. Swapping the two literals would swap the strings the two accessors
        // return, while every call would still compile and run.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108896), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString36() {
        // Thirty-sixth: 108352 + 16 × 35 = 108912. A copied accessor whose literal is left
        // unchanged would return exactly what this one returns.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108912), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString372() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108928), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString386() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108944), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString393() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108960), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString404() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108976), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString415() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(108992), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString426() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109008), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString432() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109024), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString446() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109040), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString454() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109056), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString46() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109072), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString47() {
        // Forty-seventh: 108352 + 16 × 46 = 109088. Together with ResourceString46 and
        // ResourceString48 it forms a run of three neighbouring integers: 109072, 109088 and
        // 109104.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109088), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString48() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109104), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString493() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109120), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString504() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109136), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString515() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109152), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString52() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109168), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString535() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109184), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString545() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109200), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString55() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109216), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString563() {
        // Fifty-sixth: 108352 + 16 × 55 = 109232. The argument order matters here: the key-table
        // result goes first and YVS3T07Tinn second. Reversing them would pass the wrong kind of
        // value to GetString.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109232), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString57() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109248), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString584() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109264), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString592() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109280), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString605() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109296), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString615() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109312), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString625() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109328), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString634() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109344), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString646() {
        // Sixty-fourth: 108352 + 16 × 63 = 109360. The key-table call sits inside the return
        // expression, so its result is never stored and is used by this single GetString call
        // only.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109360), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString653() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109376), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString664() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109392), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString673() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109408), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString685() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109424), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString695() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109440), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString705() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109456), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString71() {
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109472), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString725() {
        // Seventy-second: 108352 + 16 × 71 = 109488. Like its neighbours, it depends on nothing
        // but its own literal and the three shared members named in its body.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109488), YVS3T07Tinn);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ResourceString733() {
        // Seventy-third and last: 108352 + 16 × 72 = 109504, the largest integer in the class. One
        // more step of 16 would give 109520, which no accessor here uses.
        return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(109504), YVS3T07Tinn);
    }
  }
}
