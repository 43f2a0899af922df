/*
 * Tries three argument shapes in order against a call's arguments and returns the outcome of the
 * first that matches. apply stores the arguments under key m67056 through MUtils.mmpat, and
 * z170927 reads that value back and runs the matchers on it. Each matcher tests a functor with
 * WfeHelper.wfeFunctorCheckExpression and then binds list elements into a Frame, signalling a
 * mismatch with KStream.theEmptyStream. The first shape nests an inner form: its bindings are
 * produced first, then passed via flatmap into call, which finishes matching the saved tail.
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
/// Frames are returned as Flowable alongside the empty-stream marker, so each match result is
/// tested against theEmptyStream before its head is used as a Frame.
/// </summary>
public class java_net_URLConnection_setFileNameMap : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// apply later uses this environment as the base onto which MUtils.mmpat adds the argument
	/// binding.
	/// </summary>
	public java_net_URLConnection_setFileNameMap(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}
	#endregion
	#region I-Apply
	
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment __env__=null;
		// The key m67056 bound here is the same one z170927 looks up first, so the two must stay
		// in step.
		__env__=		Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056,args,env);
		
		return this.z170927(__env__,globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170927(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Matching works on the head of the stored value only. Every branch begins with an empty
		// PairFrame.nil.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr= env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056  ).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingv=null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// First shape is functor z167079 holding an inner m67158 form and one further argument. On
		// success the frame is adjoined and the variable m67060 is returned unapplied.
		if ((bindingv=this.m70932(expr,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingv.getHead());
			return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060 );
		}
		else if ((bindingv=this.m70934(expr,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingv.getHead());
			return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184 ).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		else if ((bindingv=this.z170935(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingv.getHead());
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else 
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	
	/// <summary>
	/// Performs no test and hands back the frame it receives.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170935(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		return cframe;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70934(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Returns theEmptyStream when the functor check gives null. Otherwise the functor is
		// stripped with cdr and z170933 matches the arguments.
		if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183))!=null)			return this.z170933(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170933(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Exactly one argument is required. (x) binds x to m67076; an empty list or (x y) fails.
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )
		{
			cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70932(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Applies the same functor test, here with z167079, and passes the argument list to
		// z170931.
		if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079))!=null)			return this.z170931(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170931(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Fails at once on an empty list. Otherwise the head is matched as the inner form and the
		// tail is saved.
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
		{
			#region Call
			// m70930 yields the inner frame. For (F (G a b) c), it holds a and b, and (c) waits in
			// the saved state.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lossfse=this.m70930(exp.car,cframe,env,globals);
			java_net_URLConnection_setFileNameMap __sa__this_=this;
			int __labelSA__=0;
			// call case 0 casts these slots back in this exact order (tail, Environment, Globals),
			// and __labelSA__ 0 must name that case.
			object[] __states__=new object[3];
__states__[0]=exp.cdr;
__states__[1]=env;
__states__[2]=globals;
;
			
			// Each element of lossfse reaches call as arg, is cast to Frame and is extended by
			// m70928. A full match ends with z167155, z167075 and m67076 bound.
			return lossfse.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__sa__this_,__labelSA__,__states__)) ;
			#endregion
		}
		else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70928(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Runs on the tail saved by z170931 and accepts only one remaining argument. That argument
		// is bound to m67076 in the frame that already carries the inner bindings.
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )
		{
			cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70930(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Requires the inner form to carry functor m67158 before z170929 reads its two arguments.
		if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158))!=null)			return this.z170929(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170929(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Length()==2 means exactly two arguments. In (G a b), a goes to z167155 and b to z167075,
		// and any other count yields theEmptyStream.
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
	/// Continuation entry used through GenericInternalFunction. arg is the frame built so far, and
	/// state is the array filled in z170931.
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
				// Label 0 is the only case, so any other label returns a null ret.
				ret=this.m70928((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
			
		}
		return ret;
	}
	
	#endregion
}

}
