/*
 * Rewrites a call form headed by the functor m18176 with two arguments into a call to m18162 on
 * the result of m18178 for the first argument and the constant z121367. apply matches the
 * arguments against z118155, and Evaluate takes that variable's head. MatchFunctor verifies the
 * functor and has BindArguments place both arguments in a fresh frame. That frame is adjoined to
 * the environment, so Transform can look the first argument up as m18172. An unmatched form gives
 * Compound.nil or Globals.FALSE.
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
    #region Class NUMBERFMT_NumDigits

    public class com_ms_win32_NUMBERFMT_NumDigits:ClosureAtom
    {
        #region Constructor

        public com_ms_win32_NUMBERFMT_NumDigits(Environment env): base(env)
        {
        }

        #endregion

        #region Methods

        #region apply

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv=null;
            
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return Evaluate(matchEnv, globals);
        }
        #endregion

        #region Evaluate
        
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable match=null;
            Frame cframe=PairFrame.nil;
            // The functor match runs first on an empty frame. The failure path is tried only if
            // the functor match returns KStream.theEmptyStream.
            if((match=MatchFunctor(head, cframe, env, globals))!=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)match.getHead());
                return Transform(env, globals);
            }
            else if((match=MatchFailure(head, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
            {
                // MatchFailure hands back PairFrame.nil unchanged, so this branch depends on that
                // object differing from KStream.theEmptyStream. When taken, it returns
                // Compound.nil.
                env=env.adjoin((Frame)match.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        #endregion

        #region FAILURES

        #region MatchFailure

        public Flowable MatchFailure(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        #endregion
 
        #endregion

        #region SUCCESSES

        #region Transform

        public Flowable Transform(Environment env, Globals globals)
        {
            // Before the result is built, m18160 is applied to a one-element list holding
            // z121297's value and every solution is forced. The returned stream is not kept.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121297).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            
            // Passes the bound first argument, looked up as m18172, alone to m18178. That result
            // followed by the constant z121367 goes to m18162, whose return value is the method's
            // result. For (a b) this is m18162 on (m18178 of a, z121367).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121367).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        #endregion
 
        #endregion

        #region ARRANGE
        #region MatchFunctor

        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the head is not m18176. Any other result
            // is cast to Compound, and its cdr is taken as the argument list.
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
                return BindArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        #endregion

        #region BindArguments
        
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For (a b), a becomes m18172 and b becomes
            // z118173 in the new frame; any other length returns the empty stream and sends
            // Evaluate to the failure branch.
            if(exp.Length()==2)
            {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        #endregion
        #endregion
        #endregion
    }
    #endregion
}
