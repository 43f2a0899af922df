/*
 * Translates one call form by pattern matching. apply binds the incoming arguments, and
 * EvaluateRules then tries a constructor rule before a catch-all rule. The first matcher whose
 * result differs from KStream.theEmptyStream decides the outcome, and its frame is adjoined to the
 * environment so the translation step can look up the values it bound.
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
    public class java_text_ParsePosition_ParsePosition  : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public java_text_ParsePosition_ParsePosition(Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args,Flowable exp, Globals globals) {
            Environment env= null;
            // MUtils.mmpat puts args into an environment under z146341, built on this closure's
            // captured env, and EvaluateRules reads the expression back from there.
            env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341,args,this.env);
            return EvaluateRules(env,globals);
        }
        public Flowable EvaluateRules( Environment env,Globals globals){
            // Only the head of the value bound under z146341 is matched against the rules.
            Sexp argument=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
            Flowable temp_Frame=null;Frame temp_cframe=PairFrame.nil;
            // If the functor or the argument count does not fit, the constructor rule yields the
            // empty stream and the default rule runs instead.
            if((temp_Frame=MatchConstructorCall(argument,temp_cframe,env,globals))!=KStream.theEmptyStream){
            env=env.adjoin((Frame) temp_Frame.getHead());
                return TranslateConstructor(env,globals);
            } else if((temp_Frame=MatchDefault(argument,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
            env=env.adjoin((Frame) temp_Frame.getHead());
                return Compound.nil;
                }
            else return (Flowable) Globals.FALSE;

        }
        public Flowable MatchDefault(Sexp expr,Frame cframe, Environment env,Globals globals) {
            return cframe;
        }
        public Flowable TranslateConstructor( Environment env,Globals globals){
            // m46610 is called with no arguments and all of its solutions are forced before the
            // result is built, so its effects come first; its return value is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46610).apply( (Compound)Compound.nil,(Flowable)null,globals ).forceAllSolutions();
            // The result is z146433 applied to the z146555 binding after cross with
            // Compound.consFunc and Compound.nil.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146433).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ),(Flowable)null,globals );
        }
        public Flowable MatchConstructorCall(Sexp exp,Frame cframe, Environment env,Globals globals) {
            // wfeFunctorCheckExpression returns null unless the expression has functor z146367;
            // the cdr of the match holds the call's arguments.
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367))!=null)return BindTwoArguments(((Compound) exp).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }
            public Flowable BindTwoArguments(Compound exp,Frame cframe, Environment env,Globals globals) {
			// Exactly two arguments are needed: for (z146367 a b) the frame gains z146361 = a and
			// z146555 = b, while one or three arguments yield the empty stream.
			if(exp.Length()==2){
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361,(Flowable) exp.car));exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555,(Flowable) exp.car));exp=exp.cdr;
				return cframe;}
			else return KStream.theEmptyStream;
        }
    }
}
