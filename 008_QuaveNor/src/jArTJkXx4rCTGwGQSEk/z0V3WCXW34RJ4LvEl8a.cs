/*
 * Turns fixed integers into strings on demand through a set of read-only static properties. Each
 * getter passes its own integer literal to j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP. It
 * then hands that result, together with kTAb2Ge9uHp, to GSZbAYkmdg9.GetString and returns what
 * comes back. Nothing is stored, so each read repeats both calls. The only state the properties
 * share is kTAb2Ge9uHp, which every getter reads at the moment of access.
 */
namespace jArTJkXx4rCTGwGQSEk {
    internal partial class z0V3WCXW34RJ4LvEl8a
    {

        /// <summary>
        /// Each property's name is Text followed by the exact integer its getter passes on, here
        /// 249274 in both places. That match is the only tie between a name and its lookup. A
        /// copied property whose literal is not updated would pass the same integer as the property
        /// it was copied from, so its calls would match that property's.
        /// </summary>
        internal static string Text249274
        {
            // The inner call runs first, and its result becomes GetString's first argument.
            // kTAb2Ge9uHp is read afresh on each access, so a change to it between reads reaches
            // the next call. The getter is expression-bodied with no setter and no backing field,
            // so no result is cached here.
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249274), kTAb2Ge9uHp);
        }

        /// <summary>
        /// Arguments in this opening run step by 18: 249274, 249292, 249310. The next one then
        /// jumps to 249450. Each number must be taken as written rather than computed from a
        /// neighbour's value plus a fixed step.
        /// </summary>
        internal static string Text249292
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249292), kTAb2Ge9uHp);
        }

        internal static string Text249310
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249310), kTAb2Ge9uHp);
        }

        internal static string Text249450
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249450), kTAb2Ge9uHp);
        }

        internal static string Text249486
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249486), kTAb2Ge9uHp);
        }

        /// <summary>
        /// Two ranges of arguments are mixed in this class: 249274 through 252056, and 275776
        /// through 276316. Entries from the higher range, starting here with 275776 and 275794, sit
        /// among the lower ones instead of being sorted. The order has no effect on behaviour,
        /// because each property is evaluated on its own only when read.
        /// </summary>
        internal static string Text275776
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275776), kTAb2Ge9uHp);
        }

        internal static string Text275794
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275794), kTAb2Ge9uHp);
        }

        /// <summary>
        /// The lower range resumes at 249522, straight after 275794. A search for a given argument
        /// should not assume the properties appear in numeric order.
        /// </summary>
        internal static string Text249522
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249522), kTAb2Ge9uHp);
        }

        internal static string Text249540
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249540), kTAb2Ge9uHp);
        }

        internal static string Text249558
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249558), kTAb2Ge9uHp);
        }

        internal static string Text249576
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249576), kTAb2Ge9uHp);
        }

        /// <summary>
        /// The gaps from 249576 to 249834, and on to 250224, are far wider than the steps of 18
        /// used just before. No getter depends on the spacing, only on its own exact integer.
        /// </summary>
        internal static string Text249834
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249834), kTAb2Ge9uHp);
        }

        internal static string Text250224
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250224), kTAb2Ge9uHp);
        }

        internal static string Text250242
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250242), kTAb2Ge9uHp);
        }

        /// <summary>
        /// The spacing changes from here. 250920 to 250936 is a step of 16, and from 250936 the
        /// arguments rise by 20 through 251136. Then 251154 steps by 18 again.
        /// </summary>
        internal static string Text250920
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250920), kTAb2Ge9uHp);
        }

        internal static string Text250936
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250936), kTAb2Ge9uHp);
        }

        internal static string Text250956
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250956), kTAb2Ge9uHp);
        }

        internal static string Text250976
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250976), kTAb2Ge9uHp);
        }

        internal static string Text250996
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250996), kTAb2Ge9uHp);
        }

        internal static string Text251016
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251016), kTAb2Ge9uHp);
        }

        internal static string Text251036
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251036), kTAb2Ge9uHp);
        }

        internal static string Text251056
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251056), kTAb2Ge9uHp);
        }

        internal static string Text251076
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251076), kTAb2Ge9uHp);
        }

        internal static string Text251096
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251096), kTAb2Ge9uHp);
        }

        internal static string Text251116
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251116), kTAb2Ge9uHp);
        }

        internal static string Text251136
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251136), kTAb2Ge9uHp);
        }

        internal static string Text251154
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251154), kTAb2Ge9uHp);
        }

        internal static string Text251174
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251174), kTAb2Ge9uHp);
        }

        /// <summary>
        /// 251174 to 251216 is a step of 42, after which the arguments return to steps of 20 up to
        /// 251276. The getter itself is identical to every other; only the literal differs.
        /// </summary>
        internal static string Text251216
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251216), kTAb2Ge9uHp);
        }

        internal static string Text251236
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251236), kTAb2Ge9uHp);
        }

        internal static string Text251256
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251256), kTAb2Ge9uHp);
        }

        internal static string Text251276
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251276), kTAb2Ge9uHp);
        }

        /// <summary>
        /// 251376 follows 251276 with a gap of 100. The next higher-range entry is placed directly
        /// after this property.
        /// </summary>
        internal static string Text251376
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251376), kTAb2Ge9uHp);
        }

        /// <summary>
        /// Text275812 continues the higher range, placed between 251376 and 251394. Reading it
        /// performs the same two calls as any other property and differs only in the integer
        /// 275812.
        /// </summary>
        internal static string Text275812
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275812), kTAb2Ge9uHp);
        }

        internal static string Text251394
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251394), kTAb2Ge9uHp);
        }

        internal static string Text251414
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251414), kTAb2Ge9uHp);
        }

        /// <summary>
        /// From 275812 the higher range rises in steps of 20: 275832, 275852, 275872, and so on.
        /// Lower-range entries such as 251434 and 251452 are interleaved between them.
        /// </summary>
        internal static string Text275832
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275832), kTAb2Ge9uHp);
        }

        internal static string Text251434
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251434), kTAb2Ge9uHp);
        }

        internal static string Text275852
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275852), kTAb2Ge9uHp);
        }

        internal static string Text251452
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251452), kTAb2Ge9uHp);
        }

        internal static string Text275872
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275872), kTAb2Ge9uHp);
        }

        internal static string Text275892
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275892), kTAb2Ge9uHp);
        }

        internal static string Text275912
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275912), kTAb2Ge9uHp);
        }

        internal static string Text275932
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275932), kTAb2Ge9uHp);
        }

        internal static string Text275952
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275952), kTAb2Ge9uHp);
        }

        internal static string Text275972
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275972), kTAb2Ge9uHp);
        }

        internal static string Text275992
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(275992), kTAb2Ge9uHp);
        }

        /// <summary>
        /// The higher range keeps its step of 20 through 275992, then steps by 22 twice, to 276014
        /// and 276036. It returns to steps of 20 from 276056. Because every integer is a literal,
        /// these uneven steps need no handling in the class.
        /// </summary>
        internal static string Text276014
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276014), kTAb2Ge9uHp);
        }

        internal static string Text276036
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276036), kTAb2Ge9uHp);
        }

        internal static string Text276056
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276056), kTAb2Ge9uHp);
        }

        /// <summary>
        /// 251472 sits between 276056 and 276076. Lower-range arguments here keep a step of 18:
        /// 251452, 251472 is the exception at 20, then 251490 and 251510.
        /// </summary>
        internal static string Text251472
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251472), kTAb2Ge9uHp);
        }

        internal static string Text276076
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276076), kTAb2Ge9uHp);
        }

        internal static string Text251490
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251490), kTAb2Ge9uHp);
        }

        internal static string Text276096
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276096), kTAb2Ge9uHp);
        }

        internal static string Text276116
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276116), kTAb2Ge9uHp);
        }

        internal static string Text276136
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276136), kTAb2Ge9uHp);
        }

        internal static string Text276156
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276156), kTAb2Ge9uHp);
        }

        internal static string Text276176
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276176), kTAb2Ge9uHp);
        }

        internal static string Text276196
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276196), kTAb2Ge9uHp);
        }

        internal static string Text276216
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276216), kTAb2Ge9uHp);
        }

        internal static string Text276236
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276236), kTAb2Ge9uHp);
        }

        /// <summary>
        /// 251510 is the last lower-range entry before a final block of higher-range properties,
        /// which step by 20 from 276256 to 276316.
        /// </summary>
        internal static string Text251510
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251510), kTAb2Ge9uHp);
        }

        internal static string Text276256
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276256), kTAb2Ge9uHp);
        }

        internal static string Text276276
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276276), kTAb2Ge9uHp);
        }

        internal static string Text276296
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276296), kTAb2Ge9uHp);
        }

        internal static string Text276316
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(276316), kTAb2Ge9uHp);
        }

        /// <summary>
        /// After 276316, only lower-range arguments remain: 251546, 251800, 251858, 251958 and
        /// 252056. The steps between them widen to 254, 58, 100 and 98.
        /// </summary>
        internal static string Text251546
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251546), kTAb2Ge9uHp);
        }

        internal static string Text251800
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251800), kTAb2Ge9uHp);
        }

        internal static string Text251858
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251858), kTAb2Ge9uHp);
        }

        internal static string Text251958
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(251958), kTAb2Ge9uHp);
        }

        /// <summary>
        /// Text252056 carries the largest argument of the lower range and is the last property in
        /// the class. The getter catches nothing, so any exception thrown by either call reaches
        /// whoever reads the property.
        /// </summary>
        internal static string Text252056
        {
            get => GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(252056), kTAb2Ge9uHp);
        }
    }
}
