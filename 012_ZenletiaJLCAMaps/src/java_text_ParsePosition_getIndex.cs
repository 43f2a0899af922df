/*
 * Translates three call shapes, which EvaluateRules tries in a fixed order. First comes a z146367
 * call that wraps one nested m46364 call with two arguments, then an m46370 call with no
 * arguments, then a catch-all. Each matcher passes the expression down a chain of helpers that
 * either extend a frame with bindings or return KStream.theEmptyStream. The first non-empty result
 * is adjoined to the environment before its translation runs.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public class java_text_ParsePosition_getIndex  : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public java_text_ParsePosition_getIndex(Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args,Flowable exp, Globals globals) {
            Environment env= null;
            // The arguments go into the environment under z146341, on top of the closure's
            // captured env.
            env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341,args,this.env);
            return EvaluateRules(env,globals);
        }
        public Flowable EvaluateRules( Environment env,Globals globals){
            Sexp argument=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
            Flowable temp_Frame=null;Frame temp_cframe=PairFrame.nil;
            // The nested form is checked before the no-argument form, and both start from the same
            // PairFrame.nil.
            if((temp_Frame=MatchSingleArgumentCall(argument,temp_cframe,env,globals))!=KStream.theEmptyStream){
            env=env.adjoin((Frame) temp_Frame.getHead());
                // The result is built from the m46360 binding alone: it is crossed with
                // Compound.consFunc and Compound.nil, then passed to z146433.
                return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146433).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ),(Flowable)null,globals );
            } else if((temp_Frame=MatchNoArgumentCall(argument,temp_cframe,env,globals))!=KStream.theEmptyStream){
            env=env.adjoin((Frame) temp_Frame.getHead());
                // This rule needs no bindings; z146371 is called with an empty argument list and
                // its result is returned.
                return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply( (Compound)Compound.nil,(Flowable)null,globals );
            } else if((temp_Frame=MatchDefault(argument,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
            env=env.adjoin((Frame) temp_Frame.getHead());
                return Compound.nil;
                }
            else return (Flowable) Globals.FALSE;

        }
        /// <summary>
        /// Accepts any expression by returning the given frame untouched, so it acts as the
        /// fallback after the two specific rules.
        /// </summary>
        public Flowable MatchDefault(Sexp expr,Frame cframe, Environment env,Globals globals) {
            return cframe;
        }
        public Flowable MatchNoArgumentCall(Sexp exp,Frame cframe, Environment env,Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370))!=null)return MatchEmptyArguments(((Compound) exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
            public Flowable MatchEmptyArguments(Compound exp,Frame cframe, Environment env,Globals globals) {
            // Any argument after the functor makes this rule fail, so (m46370 x) falls through to
            // the default rule.
            if(exp==Compound.nil)return cframe;
            else return KStream.theEmptyStream;
        }
        public Flowable MatchSingleArgumentCall(Sexp exp,Frame cframe, Environment env,Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367))!=null)return MatchSingleArgument(((Compound) exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
            public Flowable MatchSingleArgument(Compound exp,Frame cframe, Environment env,Globals globals) {
            // The argument list must hold exactly one element: (z146367 x) passes x on, while
            // (z146367) or (z146367 x y) yields the empty stream.
            if(exp!=Compound.nil &&exp.cdr==Compound.nil)return MatchInnerCall(exp.car,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
        public Flowable MatchInnerCall(Sexp exp,Frame cframe, Environment env,Globals globals) {
            // The single argument must itself be a call with functor m46364, or the match ends
            // here.
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364))!=null)return BindTwoArguments(((Compound) exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
            public Flowable BindTwoArguments(Compound exp,Frame cframe, Environment env,Globals globals) {
			// For an inner call (m46364 a b) the frame gains m46360 = a and z146361 = b. Any other
			// count returns the empty stream, and each caller above passes that result straight
			// back.
			if(exp.Length()==2){
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360,(Flowable) exp.car));exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361,(Flowable) exp.car));exp=exp.cdr;
				return cframe;}
			else return KStream.theEmptyStream;
        }
    }
}
