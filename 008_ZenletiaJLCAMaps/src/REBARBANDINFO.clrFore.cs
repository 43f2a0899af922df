/*
 * Turns a two-operand functor expression into a ResultFunction call whose argument pairs the
 * converted Target with ClrForeMember. apply matches the arguments into the closure environment,
 * and Dispatch reads the head of Arguments. The head must pass the Functor check and carry exactly
 * two operands, which are bound as Target and Value before EvaluateMatch forces the init step and
 * builds the result. Otherwise MatchAny supplies Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.MapSymbols;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_REBARBANDINFO_clrFore : ClosureAtom
    {
        public com_ms_win32_REBARBANDINFO_clrFore(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(MapSymbols.Variables.Arguments, args, env);
            return Dispatch(matchEnv, globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            Sexp a = env.lookupVariable(MapSymbols.Variables.Arguments).getHead();
            Flowable b = null;
            Frame c = PairFrame.nil;
            // The empty-stream sentinel, not null, marks failure from MatchFunctor. The cast
            // relies on a successful result whose head is the binding frame.
            if ((b = MatchFunctor(a, c, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)b.getHead());
                return EvaluateMatch(env, globals);
            } else if ((b = MatchAny(a, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)b.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Yields its input frame, so this fallback adjoins the empty PairFrame.nil and the caller
        /// receives Compound.nil.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable EvaluateMatch(Environment env, Globals globals)
        {
            // Forcing all solutions makes the init function's effects happen here, ahead of the
            // conversion and the ResultFunction call on the next line.
            env.lookupVariable(MapSymbols.Variables.InitFunction).apply(env.lookupVariable(MapSymbols.Variables.InitArgument).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(MapSymbols.Variables.ResultFunction).apply(env.lookupVariable(MapSymbols.Variables.ConvertFunction).apply(env.lookupVariable(MapSymbols.Variables.Target).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapSymbols.Constants.ClrForeMember.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.Functor)) != null)
                return BindArguments((Compound)exp.cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an operand list of length two matches: (t v) binds Target to t and Value to v,
            // while (t) or (t v w) returns the empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Target, exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Value, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
