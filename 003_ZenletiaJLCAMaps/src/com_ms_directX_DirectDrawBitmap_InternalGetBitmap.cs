/*
 * Implements a closure that rewrites one argument by trying three pattern rules in turn. apply
 * matches the incoming arguments against the pattern xxxx.m33076, and evaluateRules takes the head
 * of what that pattern bound. It tries the call rule first, then the bare rule, then the catch-all
 * rule. The first rule that matches adds its bindings to the environment and builds the result
 * from closures looked up there. If no rule matches, the result is Globals.FALSE.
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
	
	public class com_ms_directX_DirectDrawBitmap_InternalGetBitmap:ClosureAtom
	{
		public com_ms_directX_DirectDrawBitmap_InternalGetBitmap(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment matchEnv=null;
			// The environment returned here must bind xxxx.m33076, because evaluateRules reads
			// that variable without checking for it.
			matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076,args,env);
			return evaluateRules(matchEnv,globals);
		}
		
		public Flowable evaluateRules(Environment env,Globals globals)
		{
			Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
			Flowable r;
			Frame cframe=PairFrame.nil;
			// The order of the tests sets which rule wins. An expression is only tried against the
			// bare rule after the call rule has rejected it.
			if((r=matchCallRule(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// The first frame of the match stream is joined to the environment, so later
				// lookups of xxxx.m33088 see the value captured by bindCallTargetArgs.
				env=env.adjoin((Frame)r.getHead());
				// Each cross with Compound.consFunc puts a value in front of the list that follows
				// it. The m33100 closure is applied to the one-element list of the m33088 value,
				// giving r1. The z133099 closure is applied to (r1, z136141), giving r2. The
				// m33098 closure is applied to (r2, the result of z133101 called with no
				// arguments).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136141.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
			}
			else if((r=matchBareRule(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)r.getHead());
				// The z133105 closure receives a five-element list: Globals.FALSE; m33106 applied
				// to the results of z133107 and m33108; the atom z136141; and the results of
				// z133109 and z133245, each called with no arguments.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136141.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
			}
			else if((r=matchAnyRule(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)r.getHead());
				// This branch only adjoins the frame and returns an empty list.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable matchAnyRule(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			// Accepts any expression by returning the frame it was given without adding bindings.
			return cframe;
		}
		
		public Flowable matchBareRule(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104))!=null)
			return matchBareRuleArgs(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchBareRuleArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Only an expression with no arguments after the functor m33104 matches this rule.
			if(exp==Compound.nil)
			return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchCallRule(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097))!=null)
			return matchCallRuleArgs(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchCallRuleArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Requires exactly one argument, which must itself have the functor m33092.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return matchCallTarget(exp.car,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchCallTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092))!=null)
			return bindCallTargetArgs(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable bindCallTargetArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Requires exactly two arguments. Any other count makes the whole call rule fail.
			if(exp.Length()==2)
			{
				// The first argument is bound to xxxx.m33088 and the second to xxxx.z133089.
				// Advancing exp between the two bindings is what makes the second binding read the
				// second argument.
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
}
}
