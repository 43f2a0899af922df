/*
 * Implements a closure whose apply binds its arguments by the pattern Data.xxxx.m8 and then picks
 * the first of two clauses that matches. The first clause requires the argument to pass the
 * Data.xxxx.m30 functor check and to carry exactly two elements, which are bound as Data.xxxx.m26
 * and Data.xxxx.z127. After a side-effecting call, it returns the result of a call built from the
 * m26 binding and the constant Data.xxxxx.m5024. The second clause returns Compound.nil, and
 * Globals.FALSE ends the method when neither matches.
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
public class com_ms_win32_SHELLEXECUTEINFO_lpParameters: ClosureAtom { 

public com_ms_win32_SHELLEXECUTEINFO_lpParameters(Environment env): base(env){

}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
// The environment produced here is the one m5020 reads the argument from, so it must carry the
// binding for Data.xxxx.m8.
Environment matched=MUtils.mmpat(Data.xxxx.m8, args, env);
return m5020(matched, globals);
}

/**arguments: shellexecuteinfo_variable,+1*/
public Flowable m5020(Environment env, Globals globals)
{
{
	Sexp argument= env.lookupVariable(Data.xxxx.m8).getHead();
	Frame frame;
	Flowable partialResult=null;
	{
	frame=PairFrame.nil;
		if((!((partialResult=m5022(argument, frame, env, globals))== KStream.theEmptyStream)))
			{    
	env=env.adjoin(((Frame)partialResult.getHead()));

return z15023(env, globals);
	
	}}
	{
	frame=PairFrame.nil;
		// This fallback matcher returns the frame it was given (here PairFrame.nil), so the clause
		// is reached only when the first one fails.
		if((!((partialResult=z15025(argument, frame, env, globals))== KStream.theEmptyStream)))
			{    
	env=env.adjoin(((Frame)partialResult.getHead()));

// or tried clause 'true'
return Compound.nil;
	
	}}
}

return Globals.FALSE;
	
}

public Flowable z15025(Sexp expr, Frame cframe,Environment env, Globals globals)
{
return cframe;
}


public Flowable z15023(Environment env, Globals globals)
{
env.lookupVariable(Data.xxxx.z113).apply(env.lookupVariable(Data.xxxx.m4644).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

// The inner call receives the one-element list (m26 value); its result is consed in front of a
// one-element list holding Data.xxxxx.m5024, and that two-element list is passed to the outer
// function.
return env.lookupVariable(Data.xxxx.m16).apply(env.lookupVariable(Data.xxxx.m32).apply(env.lookupVariable(Data.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)Data.xxxxx.m5024).cross(Compound.consFunc,Compound.nil)),null,globals);
}


/**arguments: mi_args_1,-1*/
public Flowable m5022(Sexp exp, Frame cframe,Environment env, Globals globals)
{

if((!(((exp = WfeHelper.wfeFunctorCheckExpression(exp,Data.xxxx.m30))==null))))
{    return z15021(((Compound)exp).cdr, cframe, env, globals);}
return KStream.theEmptyStream;

	
}

public Flowable z15021(Compound exp, Frame cframe,Environment env, Globals globals)
{
// A three-element list, for example, gives Length() 3, returns the empty stream, and sends control
// to the fallback clause.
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
