/*
 * Turns a call on this closure into one of two results. The first rule applies the function bound
 * to z15115 to a list holding the constant z12183; if that rule returns the empty stream, the
 * default rule yields nil. FALSE is returned only when both rules return the empty stream. Both
 * rule methods hand back the frame they receive, so neither adds bindings.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using RuleSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_sfo_pckfdu00_nmtq.xxxx;
using RuleConstants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_sfo_pckfdu00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_object_ServiceNotFoundException : ClosureAtom 
    {

		public com_ms_object_ServiceNotFoundException( Environment env ): base(env) {}

        public override Flowable apply
            ( Compound args, 
              Flowable exp,
              Globals globals ) 
        {
            Environment matchedEnv = null; 
            // mmpat matches the call's arguments against the pattern symbol m4992, and evaluate
            // then reads that symbol back from the returned environment.
            matchedEnv = MUtils.mmpat(RuleSymbols.m4992,args,env ); 
            return evaluate ( matchedEnv , globals  );
        }

        public Flowable evaluate ( Environment env , Globals globals )
        {

 Sexp expression = env.lookupVariable(RuleSymbols.m4992).getHead(); 
 Flowable result =  null; 
 Frame cframe = PairFrame.nil; 


// Rules are tried in order and each starts from the empty PairFrame, so the default branch runs
// only when the first rule gives the empty stream.
if ((( result = matchFirstRule(expression,PairFrame.nil,env,globals)) !=  KStream.theEmptyStream)) 
{
env = env.adjoin((Frame)result.getHead());
return env.lookupVariable(RuleSymbols.z15115).apply(   ((Sexp)RuleConstants.z12183)
.cross
((InternalFunction) Compound.consFunc, (Flowable) Compound.nil
)
,(Flowable) null,globals);
}

else if ((( result = matchDefaultRule(expression,PairFrame.nil,env,globals)) !=  KStream.theEmptyStream)) 
{
env = env.adjoin((Frame)result.getHead());
return Compound.nil;
}

else return Globals.FALSE;
        }

        public Flowable matchDefaultRule (Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
 

        public Flowable matchFirstRule (Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
    }
}
