/*
 * Rewrites a field-access expression as a call. apply binds the arguments to m12756 via
 * MUtils.mmpat. dispatch takes that binding's first value and checks for a compound with functor
 * z112777 and exactly two arguments. When it matches, the arguments become z112773 and m12774 in a
 * frame adjoined to the environment, and translateFieldAccess combines the first argument with
 * Constants.z113159. Expressions of any other shape reach matchAny and produce Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_LOGCOLORSPACE_lcsGammaRed : ClosureAtom
    {
        public com_ms_win32_LOGCOLORSPACE_lcsGammaRed(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(Symbols.m12756, args, env);
            return dispatch(matchEnv, globals);
        }

        public Flowable dispatch(Environment env, Globals globals)
        {
            Sexp argument = env.lookupVariable(Symbols.m12756).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            // The test against KStream.theEmptyStream separates a failed match from a successful
            // one, which returns its bindings as a frame.
            if ((match = matchFieldAccess(argument, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return translateFieldAccess(env, globals);
            }
            else if ((match = matchAny(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds for every expression by returning the given frame untouched.
            return cframe;
        }

        public Flowable translateFieldAccess(Environment env, Globals globals)
        {
            // Applies z112761 to a one-value argument list made from m13018 and forces every
            // solution before the returned call is assembled; its result is dropped.
            env.lookupVariable(Symbols.z112761).apply(env.lookupVariable(Symbols.m13018).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The first argument, bound as z112773, goes through z112779. That result is listed
            // together with Constants.z113159, and z112763 is applied to the two-element list to
            // form the result.
            return env.lookupVariable(Symbols.z112763).apply(env.lookupVariable(Symbols.z112779).apply(env.lookupVariable(Symbols.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Constants.z113159.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z112777)) != null) return bindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable bindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // exp is what follows the functor, so (z112777 a b) gives (a b), binding a to z112773
            // and b to m12774. A list of any other length fails with the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z112773, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.m12774, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
