/*
 * Evaluates a rule over the head of the value bound to z166705, trying three patterns in order. If
 * that head is an m66754 term whose single argument is an m66778 term with exactly two arguments,
 * both arguments are bound and the value of z166709 is returned. If it is a z166783 term with no
 * arguments, the result of calling m66784 is returned. Otherwise the fallback pattern passes the
 * frame through and Compound.nil is returned. Each matcher returns either the frame built so far
 * or the empty stream, and only the first frame is adjoined to the environment.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_dxmedia_Point2Bvr_getCOMPtr:ClosureAtom
    {
        public com_ms_dxmedia_Point2Bvr_getCOMPtr(Environment env):base(env)
        {
            
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment env=null;
            env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
            return this.evaluateRule(env, globals);
        }

        public Flowable evaluateRule(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp _tTOP_0_ID_4_atomList_336_=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Flowable matchframe0=null;
            Frame cframe_0_0=PairFrame.nil;
            if ((matchframe0=this.matchWrappedFunctor(_tTOP_0_ID_4_atomList_336_, cframe_0_0, env, globals)) != KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)matchframe0.getHead());
                // z166709 is not bound by this match; it is looked up in the adjoined environment
                // and returned as is.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709);
            }
            else if ((matchframe0=this.matchEmptyFunctor(_tTOP_0_ID_4_atomList_336_, cframe_0_0, env, globals)) != KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)matchframe0.getHead());
                // Calls m66784 with an empty argument list and a null expression.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }
            else if ((matchframe0=matchFallbackPattern(_tTOP_0_ID_4_atomList_336_, cframe_0_0, env, globals))!=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)matchframe0.getHead());
                return Compound.nil;
            }
            else return Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Flowable matchFallbackPattern(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
        public Flowable matchEmptyFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The functor check returns null unless exp is a z166783 term; in that case its
            // argument list (cdr) must be empty.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)return this.matchEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable matchEmptyArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp==Compound.nil)return cframe;
            else 
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable matchWrappedFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The outer term must have functor m66754; its argument list is passed on without the
            // functor.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null)return this.matchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            else 
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly one argument, meaning a non-nil list whose cdr is nil; zero
            // arguments or two arguments both fail here.
            if (exp !=Compound.nil && exp.cdr==Compound.nil)return this.matchInnerFunctor(((Compound)exp).car, cframe, env, globals);
            else
           return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable matchInnerFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The single argument must itself be an m66778 term before its own arguments are
            // bound.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null)return this.bindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            else 
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Flowable bindTwoArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two arguments are required. The first is bound to z166775 and the second to
            // z166751, and each addBinding returns the extended frame. For example, arguments (p
            // q) give z166775 = p and z166751 = q, while three arguments fail.
            if (exp.Length()==2)
            {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
