/*
 * Two closures that the Kablok evaluator can apply to an argument list. Each one binds the whole
 * list to one pattern variable, in an environment built from the closure's captured environment,
 * and then picks a clause by matching the first argument. A matcher returns a stream of frames; if
 * the stream is not theEmptyStream, its head frame is adjoined to the environment before the
 * clause body runs. The second closure destructures a nested term. Matching of later arguments is
 * chained through flatmap, which calls back into call with a label and a state array, so both
 * sides must agree on that array's order.
 */
namespace Zenletia.JLCA.Maps
{
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
/// <summary>
/// Closure whose first clause ignores the shape of its argument and runs a fixed sequence of calls
/// to functions looked up in the environment.
/// </summary>
public class com_ms_win32_Lz32 : ClosureAtom{
	public com_ms_win32_Lz32(Environment env) : base (env){} 	 public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
Environment env=null;
// Binds the incoming args to m12756 in an environment derived from this.env, so later lookups of
// m12756 yield the argument list.
env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
return z114383(env,globals);
	}

	/// <summary>
	/// Only the head of the argument list is matched. Clauses are tried in order, the first one
	/// whose stream is not theEmptyStream wins, and Globals.FALSE is returned only when every
	/// clause fails.
	/// </summary>
	public Flowable z114383 (Environment env, Globals globals) 
	{ 	 	Sexp tempxxx0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable solution = null;
Frame cframe = PairFrame.nil; 
if((solution=m14384(tempxxx0,PairFrame.nil,env,globals))!=KStream.theEmptyStream){ 
env=env.adjoin((Frame)solution.getHead());
return z114385(env,globals);}
else if((solution=z114389(tempxxx0,PairFrame.nil,env,globals))!=KStream.theEmptyStream){ 
env=env.adjoin((Frame)solution.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  } ; 
return Globals.FALSE ;	}

	/// <summary>
	/// Matcher for the fallback clause; it adds no bindings.
	/// </summary>
	public Flowable z114389 (Sexp expr, Frame cframe ,Environment env, Globals globals) 
	{ 	 return cframe;	}


	/// <summary>
	/// Runs z112761 on a one-element list holding m14386, then on one holding z114387.
	/// forceAllSolutions drives each call to completion for its effects, and the results are
	/// discarded. The two calls run in this order before the returned expression is built.
	/// </summary>
	public Flowable z114385 (Environment env, Globals globals) 
	{ 	 	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14386).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null, globals ).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114387).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null, globals ).forceAllSolutions();
// Builds the list (m12764(z112765()) m14388), with m14388 taken as a constant from xxxxx rather
// than looked up, and returns z112763 applied to it. Each cross with consFunc and nil wraps a
// value into a one-element list.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,null, globals).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ),(Flowable)null, globals ).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14388).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ),(Flowable)null, globals );	}

	/// <summary>
	/// Matcher for the first clause; it returns the frame it receives without inspecting expr.
	/// </summary>
	public Flowable m14384 (Sexp expr, Frame cframe ,Environment env, Globals globals) 
	{ 	 return cframe;	}

} // end of com_ms_win32_Lz32

/// <summary>
/// Closure whose main clause requires its first argument to have the form z112789(z112777(a, b), c,
/// d). It binds a and b to z112773 and m12774, and c and d to z112833 and m12834.
/// </summary>
public class com_ms_win32_Lz32_CopyLZFile : ClosureAtom{
	public com_ms_win32_Lz32_CopyLZFile(Environment env) : base (env){} 	 public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
Environment env=null;
// Same binding step as the other closure: the argument list becomes m12756.
env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
return m14394(env,globals);
	}

	/// <summary>
	/// The head argument goes through z114399; if that stream is empty, the catch-all z114403 makes
	/// the call return the empty list, and Globals.FALSE is returned only if both fail.
	/// </summary>
	public Flowable m14394 (Environment env, Globals globals) 
	{ 	 	Sexp tempxxx1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable solution = null;
Frame cframe = PairFrame.nil; 
if((solution=z114399(tempxxx1,cframe,env,globals))!=KStream.theEmptyStream){ 
env=env.adjoin((Frame)solution.getHead());
return m14400(env,globals);}
else if((solution=z114403(tempxxx1,PairFrame.nil,env,globals))!=KStream.theEmptyStream){ 
env=env.adjoin((Frame)solution.getHead());
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  } ; 
return Globals.FALSE ;	}

	public Flowable z114403 (Sexp expr, Frame cframe ,Environment env, Globals globals) 
	{ 	 return cframe;	}


	/// <summary>
	/// Like the other closure's body, it first forces z112761 on m14386 and on z114387, then forces
	/// z114401 on the value bound to z112773 (the first inner argument). These three effects run
	/// before the result is built.
	/// </summary>
	public Flowable m14400 (Environment env, Globals globals) 
	{ 	 	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14386).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null, globals ).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114387).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null, globals ).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114401).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null, globals ).forceAllSolutions();
// Returns m12792 applied to two items: z112763((m12764(z112765()) m14402)), and z112793 of
// (z112779((c)) z112779((d))). Here c and d are the values bound to z112833 and m12834.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ,null, globals).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ),(Flowable)null, globals ).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14402).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ),(Flowable)null, globals ).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null, globals ).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Flowable)null, globals ).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),(Flowable)null, globals).cross((InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc) , (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),(Flowable)null, globals );	}

	/// <summary>
	/// Checks that the term's functor is z112789 and then matches its argument list (the cdr). A
	/// failed check yields theEmptyStream.
	/// </summary>
	public Flowable z114399 (Sexp exp, Frame cframe ,Environment env, Globals globals) 
	{ 	 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)
{ 
return m14398(((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
;
	}

	/// <summary>
	/// An empty argument list fails. Otherwise the first argument is matched, and the remaining
	/// ones are matched against every frame that match produces.
	/// </summary>
	public Flowable m14398 (Compound exp, Frame cframe ,Environment env, Globals globals) 
	{ 	 
if(exp!=Compound.nil)
{ 
// flatmap invokes call(0, state, frame) for each frame. state holds the rest of the list, env and
// globals, in the order that call reads them.
Flowable e1 = z114397(exp.car,cframe,env,globals);e1=e1.flatmap(new GenericInternalFunction(this,0,new Object[] { exp.cdr, env, globals }));return e1;
}
    else 
return KStream.theEmptyStream
;
	}

	/// <summary>
	/// Matches the two remaining outer arguments. Example: for the rest list (c d), it binds
	/// z112833 to c and m12834 to d on top of the incoming frame.
	/// </summary>
	public Flowable z114395 (Compound exp, Frame cframe ,Environment env, Globals globals) 
	{ 	 
// Any count other than exactly two arguments makes the pattern fail.
if(exp.Length()==2)
{ 
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833,(Flowable)exp.car));
exp=exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
    else 
return KStream.theEmptyStream
;
	}

	/// <summary>
	/// The first outer argument must pass the functor check for z112777; its argument list is
	/// matched next.
	/// </summary>
	public Flowable z114397 (Sexp exp, Frame cframe ,Environment env, Globals globals) 
	{ 	 
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
{ 
return m14396(((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
;
	}

	/// <summary>
	/// Binds the inner term's two arguments to z112773 and m12774. Any other argument count fails.
	/// </summary>
	public Flowable m14396 (Compound exp, Frame cframe ,Environment env, Globals globals) 
	{ 	 
if(exp.Length()==2)
{ 
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
exp=exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
    else 
return KStream.theEmptyStream
;
	}
/// <summary>
/// Continuation dispatcher used by GenericInternalFunction; label 0 resumes matching of the outer
/// arguments after the first. An unknown label returns null.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg) {
Flowable solution=null;
switch(label){
case 0:
// state[0] is the rest of the argument list, state[1] the environment and state[2] the globals,
// matching the array built in m14398; arg is the frame produced so far.
solution = z114395((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
break;
}
return solution;
}
} // end of com_ms_win32_Lz32_CopyLZFile

} // end of namespace Zenletia.JLCA.Maps
