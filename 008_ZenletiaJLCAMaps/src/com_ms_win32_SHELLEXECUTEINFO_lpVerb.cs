/*
 * Implements a closure that matches its call arguments with MUtils.mmpat and then runs the first
 * of two clauses to succeed. The first clause takes the argument only if the functor check against
 * Data.xxxx.m30 passes and exactly two elements follow the functor. It binds those elements,
 * forces every solution of one looked-up call, and returns a call built from the first element and
 * Data.xxxxx.m5034. If that clause fails, the second returns Compound.nil. Globals.FALSE is
 * returned only when neither clause applies.
 */
using global::System;
using global::Zenletia.JLCA.Maps;
using global::Zenletia.Kablok.Runtime.evaluator;
using global::Zenletia.Kablok.Runtime.evaluator.streams;
using global::Zenletia.Kablok.Runtime.exceptions;
using global::Zenletia.Kablok.Runtime.evaluator.environments;
using global::Zenletia.Kablok.Runtime.matcher;
using global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using global::Zenletia.Kablok.Runtime.parser.sexpressions;
using global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = global::Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Data = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_SHELLEXECUTEINFO_lpVerb: ClosureAtom { 

public com_ms_win32_SHELLEXECUTEINFO_lpVerb(Environment env): base(env){

}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment matched=MUtils.mmpat(Data.xxxx.m8, args, env);
return m5030(matched, globals);
}

/**arguments: shellexecuteinfo_variable,+1*/
public Flowable m5030(Environment env, Globals globals)
{
{
	Sexp argument= env.lookupVariable(Data.xxxx.m8).getHead();
	Frame frame;
	Flowable partialResult=null;
	{
	frame=PairFrame.nil;
		// The first clause's frame is taken from the head of the matcher result, then adjoined to
		// env before z15033 runs, so the bindings exist when its lookups happen.
		if((!((partialResult=m5032(argument, frame, env, globals))== KStream.theEmptyStream)))
			{    
	env=env.adjoin(((Frame)partialResult.getHead()));

return z15033(env, globals);
	
	}}
	{
	frame=PairFrame.nil;
		if((!((partialResult=z15035(argument, frame, env, globals))== KStream.theEmptyStream)))
			{    
	env=env.adjoin(((Frame)partialResult.getHead()));

// or tried clause 'true'
return Compound.nil;
	
	}}
}

return Globals.FALSE;
	
}

public Flowable z15035(Sexp expr, Frame cframe,Environment env, Globals globals)
{
return cframe;
}


public Flowable z15033(Environment env, Globals globals)
{
env.lookupVariable(Data.xxxx.z113).apply(env.lookupVariable(Data.xxxx.m4644).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

// The value bound to Data.xxxx.m26 is wrapped in a one-element list for the inner call. That
// result and Data.xxxxx.m5034 then form the two-element argument list for the outer call.
return env.lookupVariable(Data.xxxx.m16).apply(env.lookupVariable(Data.xxxx.m32).apply(env.lookupVariable(Data.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)Data.xxxxx.m5034).cross(Compound.consFunc,Compound.nil)),null,globals);
}


/**arguments: mi_args_1,-1*/
public Flowable m5032(Sexp exp, Frame cframe,Environment env, Globals globals)
{

// A null from the functor check means the argument does not match. Otherwise its cdr, the elements
// after the functor, goes on to z15031 for the length check.
if((!(((exp = WfeHelper.wfeFunctorCheckExpression(exp,Data.xxxx.m30))==null))))
{    return z15031(((Compound)exp).cdr, cframe, env, globals);}
return KStream.theEmptyStream;

	
}

public Flowable z15031(Compound exp, Frame cframe,Environment env, Globals globals)
{
if(exp.Length()==2)
{    cframe=cframe.addBinding(new Binding(Data.xxxx.m26,(Flowable)exp.car));
	exp=exp.cdr;

cframe=cframe.addBinding(new Binding(Data.xxxx.z127,(Flowable)exp.car));
	exp=exp.cdr;

return cframe;
	
}
return KStream.theEmptyStream;

	
}

}}
