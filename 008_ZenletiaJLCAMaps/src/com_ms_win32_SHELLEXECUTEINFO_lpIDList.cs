/*
 * Implements a callable closure: its apply matches the call arguments against the pattern
 * Data.xxxx.m8 and then tries two clauses in order, returning the first that succeeds. The first
 * clause accepts an argument that passes a functor check and holds exactly two elements, and binds
 * those two elements. It then runs one looked-up function for its effects and returns another
 * built from the first binding and Data.xxxxx.m5014. The second clause yields Compound.nil, and
 * Globals.FALSE is reached only if neither clause matches.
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
public class com_ms_win32_SHELLEXECUTEINFO_lpIDList: ClosureAtom { 

public com_ms_win32_SHELLEXECUTEINFO_lpIDList(Environment env): base(env){

}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment matched=MUtils.mmpat(Data.xxxx.m8, args, env);
return m5010(matched, globals);
}

/**arguments: shellexecuteinfo_variable,+1*/
public Flowable m5010(Environment env, Globals globals)
{
{
	Sexp argument= env.lookupVariable(Data.xxxx.m8).getHead();
	Frame frame;
	Flowable partialResult=null;
	{
	frame=PairFrame.nil;
		// A clause counts as matched when its matcher returns anything other than
		// KStream.theEmptyStream; that frame is then adjoined so the clause body can look up the
		// new bindings.
		if((!((partialResult=m5012(argument, frame, env, globals))== KStream.theEmptyStream)))
			{    
	env=env.adjoin(((Frame)partialResult.getHead()));

return z15013(env, globals);
	
	}}
	{
	frame=PairFrame.nil;
		if((!((partialResult=z15015(argument, frame, env, globals))== KStream.theEmptyStream)))
			{    
	env=env.adjoin(((Frame)partialResult.getHead()));

// or tried clause 'true'
return Compound.nil;
	
	}}
}

return Globals.FALSE;
	
}

public Flowable z15015(Sexp expr, Frame cframe,Environment env, Globals globals)
{
return cframe;
}


public Flowable z15013(Environment env, Globals globals)
{
// forceAllSolutions drains this call's whole stream before the return value below is built, so its
// effects happen first even though its result is dropped.
env.lookupVariable(Data.xxxx.z113).apply(env.lookupVariable(Data.xxxx.m4644).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

return env.lookupVariable(Data.xxxx.m16).apply(env.lookupVariable(Data.xxxx.m32).apply(env.lookupVariable(Data.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)Data.xxxxx.m5014).cross(Compound.consFunc,Compound.nil)),null,globals);
}


/**arguments: mi_args_1,-1*/
public Flowable m5012(Sexp exp, Frame cframe,Environment env, Globals globals)
{

if((!(((exp = WfeHelper.wfeFunctorCheckExpression(exp,Data.xxxx.m30))==null))))
{    return z15011(((Compound)exp).cdr, cframe, env, globals);}
return KStream.theEmptyStream;

	
}

public Flowable z15011(Compound exp, Frame cframe,Environment env, Globals globals)
{
// For an argument list (a b) this binds Data.xxxx.m26 to a and Data.xxxx.z127 to b; a list of any
// other length fails, so m5010 moves on to the second clause.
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
