/*
 * Rewrites a call form into a fixed nested call when its head is the functor m18188 with exactly
 * one argument. apply matches the incoming arguments against the pattern variable z118155 and
 * passes the resulting environment to Evaluate. Evaluate reads that variable's head, and
 * MatchFunctor checks the functor and hands the argument list to BindArguments. On a match the new
 * frame is adjoined and Transform builds the result; otherwise the fallback branch yields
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
    #region Class NUMBERFMT_NUMBERFMT

    public class com_ms_win32_NUMBERFMT_NUMBERFMT:ClosureAtom
    {
        #region Constructor

        public com_ms_win32_NUMBERFMT_NUMBERFMT(Environment env): base(env)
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
            // Frames start empty as PairFrame.nil. The functor match is tried first, and the
            // failure path is consulted only when the functor match returns
            // KStream.theEmptyStream.
            if((match=MatchFunctor(head, cframe, env, globals))!=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)match.getHead());
                return Transform(env, globals);
            }
            else if((match=MatchFailure(head, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
            {
                // MatchFailure returns the frame it is given, so this branch is taken exactly when
                // PairFrame.nil is not the same object as KStream.theEmptyStream, and it then
                // yields Compound.nil rather than a transformed form.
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
            // Runs m18160 on a one-element argument list holding the value of z121297 and forces
            // every solution before the result is built. The returned stream is discarded, so the
            // call counts only for what it does while running.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121297).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            
            // Builds the result inside out. m18164 is applied to no arguments, and its result goes
            // alone to z118163. That result and the constant m21298 go to m18162, whose result and
            // m18192's (also called with no arguments) go to z118191. That single result is passed
            // to m18190, whose return value is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21298).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        #endregion
 
        #endregion

        #region ARRANGE
        #region BindArguments

        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one argument. For (x) the list is non-nil and its cdr is nil, so x
            // is bound to z118173; for () or (x y) the empty stream reports no match.
            if(exp!=Compound.nil && exp.cdr==Compound.nil)
            {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        #endregion

        #region MatchFunctor
        
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the head is not the m18188 functor;
            // otherwise its result is cast to Compound, and the cdr of that Compound is the
            // argument list.
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)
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
