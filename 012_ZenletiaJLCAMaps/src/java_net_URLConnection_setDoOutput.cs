/*
 * Matches a call's argument list against three shapes, tried in a fixed order, and returns the
 * result of the first shape that matches. apply stores the arguments under the key m67056 with
 * MUtils.mmpat, and m70914 reads that value back and hands it to each matcher in turn. A matcher
 * checks a functor with WfeHelper.wfeFunctorCheckExpression, then walks the remaining list and
 * adds Binding entries to a Frame. It returns KStream.theEmptyStream when the shape does not fit.
 * The nested first shape is resumed through flatmap: the inner form's frame is handed to call,
 * which goes on to match the stored tail.
 */
using System;
using Objects = System.Object;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
	#region I-Snippets
	
	#endregion
	#region I-TemporalLocals
	
/// <summary>
/// Every matcher returns a Flowable, and frames are returned through that same type, so a frame and
/// the empty-stream marker can be compared at a single test.
/// </summary>
public class java_net_URLConnection_setDoOutput : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// The environment passed here is the one apply later hands to MUtils.mmpat as the base for the
	/// argument bindings.
	/// </summary>
	public java_net_URLConnection_setDoOutput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}
	#endregion
	#region I-Apply
	
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment __env__=null;
		// m70914 depends on this binding: the first thing it does is look up the same key m67056.
		__env__=		Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056,args,env);
		
		return this.m70914(__env__,globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70914(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only the head of the value stored under m67056 is matched. Each branch starts from the
		// empty PairFrame.nil.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr= env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056  ).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingv=null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// First shape is functor z167079 wrapping an inner m67158 form plus one more argument. On
		// a match, the resulting frame is adjoined and the value bound to m67060 is returned as it
		// is.
		if ((bindingv=this.z170919(expr,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingv.getHead());
			return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060 );
		}
		else if ((bindingv=this.z170921(expr,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingv.getHead());
			return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184 ).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		else if ((bindingv=this.m70922(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingv.getHead());
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else 
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	
	/// <summary>
	/// Inspects nothing and returns the incoming frame unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70922(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		return cframe;
	}
	
	/// <summary>
	/// A null from the functor check means no match. On a match, cdr drops the functor and only the
	/// argument list reaches m70920.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170921(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183))!=null)			return this.m70920(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70920(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Accepts exactly one argument. For (x), x is bound to m67076; both nil and (x y) give
		// theEmptyStream.
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )
		{
			cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170919(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Uses the same check as z170921 but against functor z167079, and forwards its argument
		// list to m70918.
		if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079))!=null)			return this.m70918(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70918(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// An empty argument list fails at once. Otherwise the first argument is matched as an
		// inner form and the rest is kept for later.
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
		{
			#region Call
			// For (F (G a b) c), z170917 binds a and b here and leaves (c) for the continuation.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lossfse=this.z170917(exp.car,cframe,env,globals);
			java_net_URLConnection_setDoOutput __sa__this_=this;
			int __labelSA__=0;
			// The slot order must agree with the casts in call case 0: the tail Compound at 0, the
			// Environment at 1 and the Globals at 2. Label 0 selects that case.
			object[] __states__=new object[3];
__states__[0]=exp.cdr;
__states__[1]=env;
__states__[2]=globals;
;
			
			// flatmap hands each element of lossfse to call as arg, where it is cast to Frame and
			// extended by z170915. The final frame therefore holds z167155, z167075 and m67076.
			return lossfse.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__sa__this_,__labelSA__,__states__)) ;
			#endregion
		}
		else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170915(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Receives the tail left after the inner form and requires exactly one remaining argument,
		// e.g. (c). It adds m67076 on top of the inner bindings already in cframe.
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )
		{
			cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170917(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Checks the inner form's functor against m67158 before m70916 reads its arguments.
		if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158))!=null)			return this.m70916(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70916(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Length()==2 demands exactly two arguments. (G a b) binds a to z167155 and then b to
		// z167075, while (G a) or (G a b d) returns theEmptyStream.
		if(exp.Length()==2)
		{
			cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp=exp.cdr;
			cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	#endregion
	#region I-Call
	
	/// <summary>
	/// Resume point invoked through GenericInternalFunction. label chooses the case, state holds
	/// what m70918 saved, and arg is the frame produced so far.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		#region Declarations
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		#endregion
		int __gotolabel__=label;
		switch(__gotolabel__)
		{
		
			case 0: 
				// Only label 0 is handled; any other label leaves ret null.
				ret=this.z170915((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
			
		}
		return ret;
	}
	
	#endregion
}

}
