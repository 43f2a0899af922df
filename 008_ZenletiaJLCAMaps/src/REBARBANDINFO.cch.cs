/*
 * Rewrites a two-operand functor expression into a call on ResultFunction that carries CchMember.
 * apply matches the incoming arguments into the closure's environment, and Dispatch takes the head
 * of the bound Arguments value. When that expression passes the Functor check with exactly two
 * operands, they are bound as Target and Value, the init function is run to completion, and the
 * converted Target is passed on with CchMember. Otherwise the MatchAny fallback yields
 * Compound.nil.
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
    public class com_ms_win32_REBARBANDINFO_cch : ClosureAtom
    {
        public com_ms_win32_REBARBANDINFO_cch(Environment env) : base(env)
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
            // MatchFunctor reports a miss with KStream.theEmptyStream rather than null, so this
            // reference comparison separates the two cases. On success, the head of b is the frame
            // holding Target and Value.
            if ((b = MatchFunctor(a, c, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)b.getHead());
                return EvaluateMatch(env, globals);
            }
            else if ((b = MatchAny(a, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)b.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Hands back the frame it receives, so the fallback branch adjoins the empty PairFrame.nil
        /// and returns Compound.nil.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable EvaluateMatch(Environment env, Globals globals)
        {
            // The init call's stream is forced completely first, so its work is done before the
            // result is built rather than left to lazy evaluation.
            env.lookupVariable(MapSymbols.Variables.InitFunction).apply(env.lookupVariable(MapSymbols.Variables.InitArgument).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(MapSymbols.Variables.ResultFunction).apply(env.lookupVariable(MapSymbols.Variables.ConvertFunction).apply(env.lookupVariable(MapSymbols.Variables.Target).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapSymbols.Constants.CchMember.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.Functor)) != null)
                return BindArguments((Compound)exp.cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (t v), Target binds to t and Value to v. A list of any other length, such as (t)
            // or (t v w), returns the empty stream.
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
