/*
 * Rewrites one expression form. apply binds the incoming arguments under xxxx.m5224, and Evaluate
 * checks the head of that binding against functor xxxx.m5244 with exactly one argument. On a
 * match, the argument is bound as xxxx.z15241 and Rewrite builds the replacement.
 */
namespace Zenletia.JLCA.Maps{using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq;
public  class com_ms_win32_HDITEM_HDITEM : ClosureAtom {
        public  com_ms_win32_HDITEM_HDITEM(Environment env):base(env){        }
		
		public override Flowable apply(Compound args,Flowable exp,Globals globals){ 			Environment bound = null;             bound = MUtils.mmpat(xxxx.m5224,args,env);return Evaluate(bound,globals);
}
		/// <summary>
		/// On a functor match, the bound frame is adjoined so that Rewrite can see the argument.
		/// Failing that, a non-empty MatchAny result yields Compound.nil. Globals.FALSE comes back
		/// only when both checks report the empty stream.
		/// </summary>
		public Flowable Evaluate(Environment env,Globals globals){ Sexp expression=env.lookupVariable(xxxx.m5224).getHead();Flowable solution=null;Frame frame=PairFrame.nil;if((solution=MatchFunctor(expression,frame,env,globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)solution.getHead());return Rewrite(env,globals);}
else if((solution=MatchAny(expression,PairFrame.nil,env,globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)solution.getHead());return Compound.nil;}
else return Globals.FALSE;
}
/// <summary>
/// Accepts any expression by returning the frame it is given, which is PairFrame.nil from Evaluate.
/// </summary>
public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals) { return cframe;
}
/// <summary>
/// Calls xxxx.z15229 with a one-element list of xxxx.m5518 and forces all its solutions only for
/// their effect. It then returns m5246(z15247(z15231(m5232(z15233()), xxxxx.z15519), m5248())),
/// with each argument list assembled through cross with Compound.consFunc.
/// </summary>
public Flowable Rewrite(Environment env,Globals globals){ env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.m5518).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions(); return env.lookupVariable(xxxx.m5246).apply(env.lookupVariable(xxxx.z15247).apply(env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5232).apply(env.lookupVariable(xxxx.z15233).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.z15519.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m5248).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
}

/////////////Internal functions////////////////
public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m5244))!=null) return BindArguments(((Compound)exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;}
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Only a one-argument tail passes. For a form with argument a the tail is (a), its cdr
            // is nil, and a is bound. An empty tail or two arguments give the empty stream.
            if(exp!=Compound.nil && exp.cdr == Compound.nil) { 
                cframe = cframe.addBinding(new Binding(xxxx.z15241,exp.car));
                return cframe;
            }else return KStream.theEmptyStream;
}
}}
