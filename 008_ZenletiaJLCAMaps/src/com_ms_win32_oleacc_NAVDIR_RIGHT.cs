/*
 * Works as a rewrite-rule closure. apply binds the incoming arguments into the captured
 * environment, and Evaluate tests whether the bound expression has the m18176 functor with exactly
 * two arguments. On a match, the frame from BindArguments is adjoined to the environment, and
 * Rewrite reads the first argument from it. Rewrite runs two calls for their effects, then returns
 * a third call that ends its argument list with the constant z123079. That constant is the only
 * way this class differs from the NEXT and PREVIOUS classes beside it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_oleacc_NAVDIR_RIGHT : ClosureAtom
    {
        public com_ms_win32_oleacc_NAVDIR_RIGHT(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // MUtils.mmpat places args under z118155 over the closure's captured environment.
            // Evaluate then works only from that returned environment.
            var env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return Evaluate(env, globals);
        }


        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the z118155 value is examined by the matchers below.
            var expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // A successful functor match returns a frame with the bindings for both arguments.
            // Adjoining its head is what lets Rewrite find m18172.
            if ((result = MatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)result.getHead());
            return Rewrite(env, globals);
        } else if ((result = MatchOtherwise(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)result.getHead());
            return Compound.nil;
        } else return Globals.FALSE;
        }

        public Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
/// <summary>
/// The first two calls, on m22328 and on the bound first argument m18172, are forced with
/// forceAllSolutions so they finish in order before the return value is built. The return applies
/// m18162 to a two-element list: z118163 applied to m18164's result on nil, then the constant
/// z123079.
/// </summary>
public Flowable Rewrite(Environment env, Globals globals) {env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160). apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328). cross(Compound.consFunc, Compound.nil), /**/  null, globals).forceAllSolutions(); env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538). apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172). cross(Compound.consFunc, Compound.nil), /**/  null, globals).forceAllSolutions(); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162). apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163). apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164). apply(Compound.nil, /**/  null, globals). cross(Compound.consFunc, Compound.nil),/**/ null, globals). cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123079. cross(Compound.consFunc, Compound.nil)),/**/ null, globals);}

        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null unless the functor is m18176, and in that case
            // the empty stream is returned. Otherwise the expression's cdr, the argument list, is
            // handed to BindArguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return BindArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }


        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only two-element argument lists bind. For (a b), a goes to m18172 and b to z118173.
            // Lists of any other length return the empty stream, so Evaluate tries MatchOtherwise
            // instead.
            if (exp.Length() == 2) {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable) exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable) exp.car)); exp = exp.cdr; return cframe;}
else return KStream.theEmptyStream;
        }

    }

}
