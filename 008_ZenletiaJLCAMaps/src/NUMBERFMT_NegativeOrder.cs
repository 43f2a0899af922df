/*
 * Rewrites a two-argument call form whose head matches the functor m18176 into a call to m18162 on
 * the result of m18178 for the first argument, followed by the constant m21348. apply matches the
 * arguments against z118155, and Evaluate takes that variable's head and runs MatchFunctor.
 * MatchFunctor checks the functor and lets BindArguments bind both arguments in a fresh frame.
 * That frame is adjoined to the environment before Transform reads the first argument back through
 * m18172. Without a match the result is Compound.nil or Globals.FALSE.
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
    #region Class NUMBERFMT_NegativeOrder

    public class com_ms_win32_NUMBERFMT_NegativeOrder:ClosureAtom
    {
        #region Constructor

        public com_ms_win32_NUMBERFMT_NegativeOrder(Environment env): base(env)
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
            if((match=MatchFunctor(head, cframe, env, globals))!=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)match.getHead());
                return Transform(env, globals);
            }
            else if((match=MatchFailure(head, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
            {
                // Reached only if MatchFailure's returned frame, PairFrame.nil, is not the
                // empty-stream object, and the caller then receives Compound.nil.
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
            // Applies m18160 to a one-element list holding the value of z121297 and forces all
            // solutions before the result is built. The stream itself is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121297).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            
            // m18172 resolves to the first argument because BindArguments bound it there. That
            // argument goes alone to m18178, and the result followed by m21348 is passed to
            // m18162. For input (a b) this evaluates m18162 on the list (m18178 of a, m21348).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21348).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        #endregion
 
        #endregion

        #region ARRANGE
        #region BindArguments

        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. For (a b), a is bound to m18172 and b to z118173,
            // while a list of any other length returns the empty stream, so Evaluate falls to its
            // failure branch.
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

        #region MatchFunctor
        
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor tested is m18176, the same one the NumDigits class checks. The two
            // classes therefore differ only in the constant their Transform passes to m18162.
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
                return BindArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        #endregion
        #endregion
        #endregion
    }
    #endregion
}
