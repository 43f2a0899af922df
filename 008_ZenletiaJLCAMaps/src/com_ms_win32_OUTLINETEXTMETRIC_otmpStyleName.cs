/*
 * Turns a matched two-argument call into a new call. apply binds args under m8, and Dispatch
 * matches the head of that value with MatchCall, which needs functor m30 and exactly two
 * arguments, bound as m26 and z127. On a match, Rewrite builds the result; otherwise Dispatch
 * tries MatchAny, which leads to Compound.nil, or else returns FALSE.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using KANON = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;

    public class com_ms_win32_OUTLINETEXTMETRIC_otmpStyleName : ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC_otmpStyleName(Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment eframe;
            eframe = MUtils.mmpat(KANON.xxxx.m8, args, env);
            return Dispatch(eframe, globals);
        }
        public Flowable Dispatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp expr;
            Flowable resultPair;
            Frame cframe;
            // Only the head of the m8 value is matched; later elements are not examined.
            expr = env.lookupVariable(KANON.xxxx.m8).getHead();
            cframe = PairFrame.nil;
            if ((resultPair = MatchCall(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Layering the match frame onto env lets Rewrite look up m26 by name.
                env = env.adjoin((Frame) resultPair.getHead());
                return Rewrite(env, globals);
            }
            else if ((resultPair = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) resultPair.getHead());
                return Compound.nil;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Hands back the frame it was given; Dispatch passes PairFrame.nil.
            return cframe;
        }
        public Flowable Rewrite(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // z113 runs on a compound built from z1523's value, with all its solutions forced
            // before the result is built; its returned stream is discarded.
            env.lookupVariable(KANON.xxxx.z113).apply((Compound) env.lookupVariable(KANON.xxxx.z1523).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
            // Example: with m26 = a, m32 is applied to (a), its result is consed before (m814),
            // and m16 applied to that two-element compound gives the result.
            return env.lookupVariable(KANON.xxxx.m16).apply((Compound) env.lookupVariable(KANON.xxxx.m32).apply((Compound) env.lookupVariable(KANON.xxxx.m26).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) KANON.xxxxx.m814).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }
        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KANON.xxxx.m30)) != null)
                return BindCallArguments(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: arguments (x y) bind m26 = x and z127 = y; (x) or (x y z) gives the empty
            // stream, so Dispatch falls through to MatchAny.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(KANON.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KANON.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
