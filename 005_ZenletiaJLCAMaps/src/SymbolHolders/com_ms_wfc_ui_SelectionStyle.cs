/*
 * Holds string atoms as public static fields in one namespace, and defines a closure that picks a
 * result by trying two frame binders in turn. Its apply binds the argument list under xxxx.m46942
 * and passes the new environment to EvaluateSelectionBody. That method adjoins the first binder
 * result that is not the empty stream. It then returns the value bound to xxxx.m46946,
 * Compound.nil, or Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps.SymbolHolders
{
    /// <summary>
    /// Every field is static and initialized once with the type, so instances carry no state of
    /// their own.
    /// </summary>
    public class SymbolHolder
    {
        // The constants that the PictureBoxSizeMode maps emit: "System", "Windows", "Forms" and
        // "AutoSize" are what the same fields hold in ControlAtoms.AtomTable; the type names are the
        // .NET ones that the map class names give.
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m40892 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.PictureBoxSizeMode");
        /// <summary>
        /// Joining z14825, m4826, z14827 and z140935 with dots, in that order, gives the string
        /// held by m40892.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4826 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z140935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureBoxSizeMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSize");
        public SymbolHolder()
        {

        }
    }

}
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.JLCA.Maps.ConstantAtoms;

    /// <summary>
    /// A ClosureAtom built over a captured environment; apply is its entry point and the other
    /// public methods are steps it calls.
    /// </summary>
    public class com_ms_wfc_ui_SelectionStyle : ClosureAtom
    {

        public com_ms_wfc_ui_SelectionStyle(Environment env)
            : base(env)
        { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment te = null;
            // MUtils.mmpat is given the whole args compound and the closure's captured env, and
            // its result is the environment from which the body reads xxxx.m46942.
            te = MUtils.mmpat(xxxx.m46942, args, env);
            return EvaluateSelectionBody(te, globals);

        }
        public Flowable EvaluateSelectionBody(Environment env, Globals globals)
        {
            // getHead takes the first element of the value bound to xxxx.m46942, so the binders
            // see that element rather than the whole value.
            Sexp e = env.lookupVariable(xxxx.m46942).getHead();
            Flowable Strip_5 = null;
            Frame cframe = PairFrame.nil;
            // Each binder starts from PairFrame.nil, and only a result other than
            // KStream.theEmptyStream counts as a match; the primary binder is tried before the
            // fallback.
            if ((Strip_5 = BindPrimarySelectionFrame(e, PairFrame.nil, env, globals))
                != KStream.theEmptyStream)
            {
                // The head of the binder's result is cast to Frame and adjoined, so the lookup
                // that follows sees its bindings on top of env.
                env = env.adjoin((Frame)Strip_5.getHead());
                return env.lookupVariable(xxxx.m46946);
            }
            else if ((Strip_5 = BindFallbackSelectionFrame(e, PairFrame.nil, env, globals))
                != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)Strip_5.getHead());
                // The frame adjoined just above is not read before returning.
                return Compound.nil;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Returns the frame it was given unchanged, so its result is whatever the caller passes as
        /// cframe, here PairFrame.nil.
        /// </summary>
        public Flowable BindPrimarySelectionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable BindFallbackSelectionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
