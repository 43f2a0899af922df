/*
 * Answers a call on this closure with the value bound to m4996 in its environment, returned as is
 * rather than applied, as long as the first rule does not return the empty stream. Failing that,
 * the default rule yields nil, and FALSE results otherwise. Neither rule method adds bindings,
 * since each hands back the frame it was given.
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

namespace Zenletia.JLCA.Maps
{
    public class com_ms_object_SimpleTransferSession : ClosureAtom 
    {

		public com_ms_object_SimpleTransferSession( Environment env ): base(env) {}

        public override Flowable apply
            ( Compound args, 
              Flowable exp,
              Globals globals ) 
        {
            Environment matchedEnv = null; 
            // mmpat matches the arguments against m4992, and evaluate reads the head of that
            // binding as the expression passed to the rules.
            matchedEnv = MUtils.mmpat(RuleSymbols.m4992,args,env ); 
            return evaluate ( matchedEnv , globals  );
        }

        public Flowable evaluate ( Environment env , Globals globals )
        {

 Sexp expression = env.lookupVariable(RuleSymbols.m4992).getHead(); 
 Flowable result =  null; 
 Frame cframe = PairFrame.nil; 


// Both rules receive the empty PairFrame, so no earlier binding carries into either.
if ((( result = matchFirstRule(expression,PairFrame.nil,env,globals)) !=  KStream.theEmptyStream)) 
{
env = env.adjoin((Frame)result.getHead());
return env.lookupVariable(RuleSymbols.m4996);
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
