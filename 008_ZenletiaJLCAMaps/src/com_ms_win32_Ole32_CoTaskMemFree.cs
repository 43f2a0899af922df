/*
 * Implements a callable closure that first pattern-matches its argument list into an environment.
 * It then checks the bound value against a nested shape: an outer functor whose arguments are an
 * inner two-argument term followed by exactly one more element. On a match, the three captured
 * pieces become variables, two calls are run to exhaustion and a built result term is returned.
 * Otherwise a fallback branch yields Compound.nil, and Globals.FALSE is returned only if that also
 * gives the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace   Zenletia.JLCA.Maps
{
public class com_ms_win32_Ole32_CoTaskMemFree : ClosureAtom
{
public com_ms_win32_Ole32_CoTaskMemFree(Environment env):base(env){}
/// <summary>
/// Binds the incoming arguments against the z118155 pattern over the closure's captured
/// environment, then evaluates the body in the resulting environment.
/// </summary>
public   override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment env;
	//Begin Body
	env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
	//End Body
	//Begin ExpressionList
	 return z121927(env,globals);
}
// stmt
public Flowable z121927(Environment env, Globals globals)
{
	 Sexp expr4078 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
	 // Matching starts from an empty frame. The first solution's frame is adjoined to env, so
	 // later lookups in z121933 see the captured bindings.
	 Flowable result4032 = null; Frame tail4032 = PairFrame.nil;
	if((result4032 = m21932(expr4078, tail4032, env, globals)) != KStream.theEmptyStream) {
	 env = env.adjoin((Frame)result4032.getHead());
	 return z121933(env, globals);}
	else if((result4032 = z121935(expr4078, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	 env = env.adjoin((Frame)result4032.getHead());
	 return Compound.nil;}
	else
	 return Globals.FALSE;
}
// stmt
public Flowable z121935(Sexp expr,Frame cframe, Environment env,Globals globals)
{
	return cframe;
}
// stmt
public Flowable z121933(Environment env, Globals globals)
{
	// Both calls are forced to produce all solutions so their effects happen before the result is
	// built, and their values are discarded.
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc, Compound.nil),null, globals).forceAllSolutions();
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil),null, globals).forceAllSolutions();
	// The result is z118191 applied to a two-element list. The first element is m18162 called on
	// (z118163 of m18164's zero-argument result, constant m21934). The second is m18192 called on
	// a list holding m18178 of the trailing element's binding.
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null, globals).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21934.cross(Compound.consFunc, Compound.nil)),null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil)),null, globals);
}
public Flowable m21932(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	// Returns the empty stream unless exp is a term with functor m18188; that term's argument list
	// is then matched by z121931.
	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
	 return z121931(((Compound)exp).cdr, cframe, env, globals);
	return KStream.theEmptyStream;
}
// stmt
public Flowable z121931(Compound exp,Frame cframe, Environment env,Globals globals)
{
	//Begin Body
	//End Body
	//Begin ExpressionList
	//If
	if((exp != Compound.nil))
	{
		// Only the first argument is matched as the inner term. flatmap passes each resulting
		// frame to call label 0, which checks the remaining arguments carried in the state array.
		return m21930(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
	}else{
	//Else
		return KStream.theEmptyStream;
	}
}
public Flowable m21928(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// Succeeds only when exactly one element remains after the inner term, e.g. outer(inner(a,b),
	// c) binds c. Zero or two remaining elements give the empty stream.
	if((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, (Flowable)exp.car));
		return cframe;}
	return KStream.theEmptyStream;
}
public Flowable m21930(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
	 return z121929(((Compound)exp).cdr, cframe, env, globals);
	return KStream.theEmptyStream;
}
// stmt
public Flowable z121929(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// Requires exactly two arguments, bound in order to m18172 and z118173. Any other count yields
	// the empty stream.
	if(exp.Length() == 2)
	{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
	}
	return KStream.theEmptyStream;
}
/// <summary>
/// Continuation for flatmap: state holds the remaining arguments, environment and globals captured
/// by z121931, and arg is the frame from the inner match. Labels other than 0 return null.
/// </summary>
public   override Flowable call(int label, Object[] state, Sexp arg)
{
	 Flowable result = null;
	switch(label)
	{
case 0: 
	 result = m21928((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
	break;}
	return result;
}
}
}
