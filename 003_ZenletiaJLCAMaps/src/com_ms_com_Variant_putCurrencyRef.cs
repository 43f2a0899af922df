/*
 * Rewrites one argument expression by matching it against a fixed list of shapes, tried in order,
 * and builds the result by applying functions looked up from the environment. apply binds the
 * incoming args under m18968, and evaluate takes the head of that binding as the expression to
 * match. The pair form is an m19016 term whose first argument is a two-part m19006 term, followed
 * by exactly one more argument. The single form is a z119033 term with exactly one argument. A
 * successful match yields a frame that is adjoined to the environment before the result is built.
 * The pair match runs in two steps: matchPairHead first, then a continuation that comes back
 * through call with label 0.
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
	public class com_ms_com_Variant_putCurrencyRef : ClosureAtom 
	{
		public com_ms_com_Variant_putCurrencyRef(Environment env): base(env)
		{
		}
		/// <summary>
		/// mmpat extends the closure's own env with args bound under m18968, so evaluate sees the
		/// call's input under that key.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
Environment nenv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968,args,env);
return evaluate(nenv,globals);
		}
	public  Flowable evaluate(Environment env, Globals globals)
{ Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead(); 
			// Each matcher starts from the empty PairFrame.nil and returns a stream of frames, or
			// KStream.theEmptyStream on failure. The pair form is tested before the single form,
			// and matchAny is the last resort.
			Flowable result;Frame frame=PairFrame.nil; 
 
if ((result=matchPairForm(expr,frame,env,globals))!=KStream.theEmptyStream) 
			{
				// Only the first frame of the match stream is used. Adjoining it makes m19002 and
				// z119007 visible to the lookups below.
				env = env.adjoin((Frame)result.getHead());
				// m19444 gets a two-element list. The first element is z119071 applied to the head
				// part bound to m19002. The second is z119069 applied to m19134's result followed
				// by z119071 applied to the trailing argument. For head parts a, b and trailing c,
				// this gives m19444 over (z119071 a) and (z119069 m19134-result (z119071 c)).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19444).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002 ).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119069).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19134).apply(Compound.nil,null,globals).cross(Compound.consFunc,
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals); } 
else 
 if ((result=matchSingleForm(expr,frame,env,globals))!=KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)result.getHead());
				// m19034 is applied to an empty argument list here.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(Compound.nil,null,globals); } 
else 
 if ((result=matchAny(expr,frame,env,globals))!=KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)result.getHead());
				// This is the path for expressions that fit neither form.
				return Compound.nil; } 
else
return Globals.FALSE;
} 
	/// <summary>
	/// Accepts anything by handing back the incoming frame unchanged.
	/// </summary>
	public  Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
{  

				return cframe; 
} 
	public  Flowable matchSingleForm(Sexp exp,Frame cframe,Environment env,Globals globals)
{ Sexp matched;
// wfeFunctorCheckExpression returns non-null only for a z119033 term; its cdr is the argument
// list.
if ((matched=WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033 )) != null) 
			{Sexp args=((Compound)matched).cdr; 
 
return bindSingleArgument((Compound)args,cframe,env,globals);}
;
return KStream.theEmptyStream;
} 
	public  Flowable bindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
{ 
// Exactly one argument is allowed. It is bound to z119007, and any other count fails.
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
if ((matched=WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016 )) != null) 
			{Sexp args=((Compound)matched).cdr; 
 
return matchPairArguments((Compound)args,cframe,env,globals);}
;
return KStream.theEmptyStream;
} 
	/// <summary>
	/// An empty argument list fails at once. Otherwise the first argument is matched as the pair
	/// head, and flatmap runs the label-0 continuation on every frame that match yields.
	/// </summary>
	public  Flowable matchPairArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{  
if (exp!=Compound.nil)
{ Flowable result=matchPairHead(exp.car,cframe,env,globals);com_ms_com_Variant_putCurrencyRef theorie=this;
// The state is passed as rest of the arguments, env, globals, in that order; call reads it back by
// index 0, 1 and 2.
return result.flatmap(new GenericInternalFunction(theorie,0,exp.cdr,env,globals));
}
else
 {
return KStream.theEmptyStream;}
 
} 
	public  Flowable bindRemainingArgument(Compound exp,Frame cframe,Environment env,Globals globals)
{ 
// The arguments after the head must be exactly one element. It is bound to z119007 in the frame
// built by bindPairHead.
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
if ((matched=WfeHelper.wfeFunctorCheckExpression(exp,  pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006 )) != null) 
			{Sexp args=((Compound)matched).cdr; 
 
return bindPairHead((Compound)args,cframe,env,globals);}
;
return KStream.theEmptyStream;
} 
	public  Flowable bindPairHead(Compound exp,Frame cframe,Environment env,Globals globals)
{ 
// The head term needs exactly two parts. The first binds to m19002 and the second to z119003, and
// each addBinding returns the extended frame.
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
/// This is the continuation entry for GenericInternalFunction; a label other than 0 returns null.
/// </summary>
public override Flowable call(int label,Object[] state, Sexp arg){Flowable result=null;
switch(label){
case 0 : result=bindRemainingArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;

}
return result;}
	}
}
