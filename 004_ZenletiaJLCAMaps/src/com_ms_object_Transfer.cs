/*
 * Responds to a call by applying the function bound to z15115 to a list built from the constant
 * m5146 when the first rule yields a frame. When that rule returns the empty stream, the default
 * rule gives nil, and FALSE is returned only if both fail. The rule methods return their input
 * frame unchanged, so the environment gains no new bindings before the call.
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
    public class com_ms_object_Transfer : ClosureAtom 
    {

		public com_ms_object_Transfer( Environment env ): base(env) {}

        public override Flowable apply
            ( Compound args, 
              Flowable exp,
              Globals globals ) 
        {
            Environment matchedEnv = null; 
            matchedEnv = MUtils.mmpat(RuleSymbols.m4992,args,env ); 
            return evaluate ( matchedEnv , globals  );
        }

        public Flowable evaluate ( Environment env , Globals globals )
        {

 // mmpat in apply has already bound m4992, and its head is the expression both rules receive.
 Sexp expression = env.lookupVariable(RuleSymbols.m4992).getHead(); 
 Flowable result =  null; 
 Frame cframe = PairFrame.nil; 


if ((( result = matchFirstRule(expression,PairFrame.nil,env,globals)) !=  KStream.theEmptyStream)) 
{
env = env.adjoin((Frame)result.getHead());
// The constant is joined to nil through cross with consFunc, so z15115 receives a list holding
// just this constant.
return env.lookupVariable(RuleSymbols.z15115).apply(   ((Sexp)RuleConstants.m5146)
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
