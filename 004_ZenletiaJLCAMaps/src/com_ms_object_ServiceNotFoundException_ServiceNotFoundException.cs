/*
 * Maps a call whose expression passes the m5046 functor check to a nested call tree whose shape
 * depends on how many arguments follow the functor. evaluate tries the two-argument rule, then the
 * one-argument rule, then a default that returns nil. Each match method hands the argument tail to
 * a binder that fills a fresh frame, which evaluate adjoins to the environment before building its
 * result. For example, arguments (a b) bind m5040 to a and m5122 to b, (a) binds only m5040, and
 * an empty tail falls through to nil.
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
    public class com_ms_object_ServiceNotFoundException_ServiceNotFoundException : ClosureAtom 
    {

		public com_ms_object_ServiceNotFoundException_ServiceNotFoundException( Environment env ): base(env) {}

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

 Sexp expression = env.lookupVariable(RuleSymbols.m4992).getHead(); 
 Flowable result =  null; 
 Frame cframe = PairFrame.nil; 


// The two-argument rule goes first because its binder needs exactly two elements; a one-element
// tail fails here and falls to the next branch.
if ((( result = matchTwoArgumentRule(expression,cframe,env,globals)) !=  KStream.theEmptyStream)) 
{
env = env.adjoin((Frame)result.getHead());
// Builds z15125 applied to one argument: m5126 applied to a pair. The pair's first element is the
// result of calling z15127 with no arguments. Its second is m5128 applied to the result of z15129
// on a list holding the value bound to m5122.
return env.lookupVariable(RuleSymbols.z15125).apply(   env.lookupVariable(RuleSymbols.m5126).apply(   env.lookupVariable(RuleSymbols.z15127).apply(   ((Compound)Compound.nil
)
,(Flowable) null,globals)
.cross
((InternalFunction) Compound.consFunc, env.lookupVariable(RuleSymbols.m5128).apply(   env.lookupVariable(RuleSymbols.z15129).apply(   env.lookupVariable(RuleSymbols.m5122).cross
((InternalFunction) Compound.consFunc, (Flowable) Compound.nil
)
,(Flowable) null,globals)
.cross
((InternalFunction) Compound.consFunc, (Flowable) Compound.nil
)
,(Flowable) null,globals)
.cross
((InternalFunction) Compound.consFunc, (Flowable) Compound.nil
)
)
,(Flowable) null,globals)
.cross
((InternalFunction) Compound.consFunc, (Flowable) Compound.nil
)
,(Flowable) null,globals);
}

else if ((( result = matchOneArgumentRule(expression,cframe,env,globals)) !=  KStream.theEmptyStream)) 
{
env = env.adjoin((Frame)result.getHead());
// Same tree as the two-argument case, except that m5128 is called with no arguments, since no
// m5122 binding exists on this path.
return env.lookupVariable(RuleSymbols.z15125).apply(   env.lookupVariable(RuleSymbols.m5126).apply(   env.lookupVariable(RuleSymbols.z15127).apply(   ((Compound)Compound.nil
)
,(Flowable) null,globals)
.cross
((InternalFunction) Compound.consFunc, env.lookupVariable(RuleSymbols.m5128).apply(   ((Compound)Compound.nil
)
,(Flowable) null,globals)
.cross
((InternalFunction) Compound.consFunc, (Flowable) Compound.nil
)
)
,(Flowable) null,globals)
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
 

        public Flowable matchOneArgumentRule (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            // A null from the check against m5046 makes this rule fail with the empty stream;
            // otherwise the cdr of the returned compound is treated as the argument tail.
            if ((  (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)RuleSymbols.m5046)) !=  null))
 return bindOneArgument(((Compound)exp).cdr, cframe, env, globals  );
            else return KStream.theEmptyStream;
        }

        public Flowable bindOneArgument (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            // Testing for nil first keeps cdr from being read on an empty tail; a tail of two or
            // more elements also fails.
            if (exp != Compound.nil &&  exp .cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.m5040, exp.car));
 
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
 

        public Flowable matchTwoArgumentRule (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((  (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)RuleSymbols.m5046)) !=  null))
 return bindTwoArguments(((Compound)exp).cdr, cframe, env, globals  );
            else return KStream.theEmptyStream;
        }

        public Flowable bindTwoArguments (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.m5040, exp.car));
 
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(RuleSymbols.m5122, exp.car));
 
exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
