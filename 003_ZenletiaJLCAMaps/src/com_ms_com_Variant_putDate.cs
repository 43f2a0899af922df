/*
 * Rewrites one argument expression by pattern matching, trying a pair form, then a single form,
 * then a catch-all. apply binds the call's args under m18968, and evaluate matches the head of
 * that binding. Each matcher extends the empty PairFrame.nil with bindings, or reports failure
 * with KStream.theEmptyStream. The first frame of a successful match is adjoined to the
 * environment, and the result is built from functions looked up there. The pair form's trailing
 * argument is bound by a continuation that flatmap invokes through call with label 0.
 */
namespace Zenletia.JLCA.Maps
{
	using System;

	using ApplicationException = System.ApplicationException;
	using Console = System.Console;
	using String = System.String;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.primitives;
	using Zenletia.Kablok.Runtime.evaluator.streams;

	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	public class com_ms_com_Variant_putDate : ClosureAtom 
	{
		public com_ms_com_Variant_putDate(Environment env): base(env)
		{
		}
		/// <summary>
		/// The closure's env is extended with args under m18968 before evaluation.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
Environment nenv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968,args,env);
return evaluate(nenv,globals);
		}
	public  Flowable evaluate(Environment env, Globals globals)
{ Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead(); 
			// The same empty starting frame is offered to each matcher in turn, so bindings from a
			// failed attempt never carry over.
			Flowable result;Frame frame=PairFrame.nil; 
 
if ((result=matchPairForm(expr,frame,env,globals))!=KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)result.getHead());
				// The result is m19444 applied to a two-element list: z119071 over the m19002 head
				// part and z119071 over the trailing z119007 argument. For head parts a, b and
				// trailing c, this gives m19444 over (z119071 a) and (z119071 c).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19444).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002 ).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals); } 
else 
 if ((result=matchSingleForm(expr,frame,env,globals))!=KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)result.getHead());
				// The single form's result is m19034 called with no arguments.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(Compound.nil,null,globals); } 
else 
 if ((result=matchAny(expr,frame,env,globals))!=KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)result.getHead());
				// The catch-all yields an empty compound.
				return Compound.nil; } 
else
return Globals.FALSE;
} 
	public  Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
{  

				// Matches any expression without adding bindings.
				return cframe; 
} 
	public  Flowable matchSingleForm(Sexp exp,Frame cframe,Environment env,Globals globals)
{ Sexp matched;
// Only a z119033 functor term proceeds; its argument list is checked for arity next.
if ((matched=WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033 )) != null) 
			{Sexp args=((Compound)matched).cdr; 
 
return bindSingleArgument((Compound)args,cframe,env,globals);}
;
return KStream.theEmptyStream;
} 
	public  Flowable bindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
{ 
// Requires a one-element list and binds z119007 to it; zero or several arguments give the empty
// stream.
if (exp!=Compound.nil&&exp.cdr==Compound.nil)
{cframe=cframe.addBinding(new Binding(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007,
(Flowable) exp.car)); 
 

				return cframe;
}
else
 {
return KStream.theEmptyStream;}
 
} 
	public  Flowable matchPairForm(Sexp exp,Frame cframe,Environment env,Globals globals)
{ Sexp matched;
// The m19016 functor marks the pair form, and its arguments go to matchPairArguments.
if ((matched=WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016 )) != null) 
			{Sexp args=((Compound)matched).cdr; 
 
return matchPairArguments((Compound)args,cframe,env,globals);}
;
return KStream.theEmptyStream;
} 
	public  Flowable matchPairArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{  
if (exp!=Compound.nil)
{ Flowable result=matchPairHead(exp.car,cframe,env,globals);com_ms_com_Variant_putDate theorie=this;
// For each frame the head match produces, call label 0 binds the rest of the arguments. The rest,
// env and globals travel as state in that order.
return result.flatmap(new GenericInternalFunction(theorie,0,exp.cdr,env,globals));
}
else
 {
return KStream.theEmptyStream;}
 
} 
	public  Flowable bindRemainingArgument(Compound exp,Frame cframe,Environment env,Globals globals)
{ 
// After the head, exactly one argument must remain, and it becomes z119007.
if (exp!=Compound.nil&&exp.cdr==Compound.nil)
{cframe=cframe.addBinding(new Binding(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007,
(Flowable) exp.car)); 
 

				return cframe;
}
else
 {
return KStream.theEmptyStream;}
 
} 
	public  Flowable matchPairHead(Sexp exp,Frame cframe,Environment env,Globals globals)
{ Sexp matched;
// The first argument of the pair form must be an m19006 term.
if ((matched=WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006 )) != null) 
			{Sexp args=((Compound)matched).cdr; 
 
return bindPairHead((Compound)args,cframe,env,globals);}
;
return KStream.theEmptyStream;
} 
	public  Flowable bindPairHead(Compound exp,Frame cframe,Environment env,Globals globals)
{ 
// Two parts are required, bound to m19002 and z119003 in that order; any other length fails.
if (exp.Length()==2)
{cframe=cframe.addBinding(new Binding(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002,
(Flowable) exp.car)); 
 
exp=exp.cdr;cframe=cframe.addBinding(new Binding(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003,
(Flowable) exp.car)); 
 
exp=exp.cdr;

				return cframe;
}
else
 {
return KStream.theEmptyStream;}
 
} 
 
/// <summary>
/// State index 0 holds the remaining arguments, 1 the environment and 2 the globals; unknown labels
/// yield null.
/// </summary>
public override Flowable call(int label,Object[] state, Sexp arg){Flowable result=null;
switch(label){
case 0 : result=bindRemainingArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;

}
return result;}
	}
}
