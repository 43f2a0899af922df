/*
 * Handles the two-argument form of functor xxxx.m5258 also matched in com_ms_win32_HDITEM_hbm. It
 * binds the first argument to xxxx.z15255 and the second to xxxx.z15241, then rewrites. apply
 * binds the arguments under xxxx.m5224 first, and Evaluate reads them back from there. Input that
 * does not match yields Compound.nil from the MatchAny path or Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps{using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq;
public  class com_ms_win32_HDITEM_iImage : ClosureAtom {
        public  com_ms_win32_HDITEM_iImage(Environment env):base(env){        }
		public override Flowable apply(Compound args,Flowable exp,Globals globals){ 			Environment bound = null;             bound = MUtils.mmpat(xxxx.m5224,args,env);return Evaluate(bound,globals);
}
		/// <summary>
		/// The frame from MatchFunctor must be adjoined before Rewrite, which looks up xxxx.z15255
		/// in env.
		/// </summary>
		public Flowable Evaluate(Environment env,Globals globals){ Sexp expression=env.lookupVariable(xxxx.m5224).getHead();Flowable solution=null;Frame frame=PairFrame.nil;if((solution=MatchFunctor(expression,frame,env,globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)solution.getHead());return Rewrite(env,globals);}
else if((solution=MatchAny(expression,PairFrame.nil,env,globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)solution.getHead());return Compound.nil;}
else return Globals.FALSE;
}
public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals) { return cframe;
}
/// <summary>
/// The xxxx.z15229 call on a list of xxxx.m5518 is forced and its result dropped. The value
/// returned is z15231 given m5260 of the xxxx.z15255 argument, followed by the constant
/// xxxxx.z13847.
/// </summary>
public Flowable Rewrite(Environment env,Globals globals){ env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.m5518).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions(); return env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5260).apply(env.lookupVariable(xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.z13847.cross(Compound.consFunc,Compound.nil)),null,globals);
}

/////////////Internal functions////////////////
public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m5258))!=null) return BindArguments(((Compound)exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;}
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are required. For (a b), a becomes xxxx.z15255 and b becomes
            // xxxx.z15241. Any other count returns the empty stream.
            if(exp.Length()==2) { 
                cframe = cframe.addBinding(new Binding(xxxx.z15255,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z15241,exp.car));
                exp = exp.cdr;
                return cframe;
            }else return KStream.theEmptyStream;
}
}}
