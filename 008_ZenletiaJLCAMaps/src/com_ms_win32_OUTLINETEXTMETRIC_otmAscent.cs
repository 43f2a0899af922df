/*
 * Rewrites the first element of what pattern m8 matched in the arguments. apply builds the match
 * environment. m530 then tries m532, which accepts only an m30-functor term with two arguments and
 * binds them as m26 and z127, and z1533 builds the result from them. When that shape fails, m530
 * falls back to z1535.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_OUTLINETEXTMETRIC_otmAscent : ClosureAtom {
	public com_ms_win32_OUTLINETEXTMETRIC_otmAscent(Environment env):base(env){}
	public override Flowable apply(Compound args,
				    Flowable exp,
				    Globals globals) {
    Environment matchEnv = null;
    matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
return m530(matchEnv,globals);
	}

	public Flowable m530(
Environment env,Globals globals) {
// Only the head of m8's binding is examined, never the rest of it.
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable cframe = (Flowable)null;
Frame frame = PairFrame.nil;
	    if ((cframe = m532(expr,frame,env,globals)) != KStream.theEmptyStream){
	env = env.adjoin((Frame)cframe.getHead());
return z1533(env,globals);
	}
	    else if ((cframe = z1535(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
	env = env.adjoin((Frame)cframe.getHead());
return Compound.nil;
	}
// Reached only when both attempts give the empty stream.
return Globals.FALSE;
	}

	public Flowable z1535(
Sexp expr,Frame cframe,Environment env,Globals globals) {
		
	return 
cframe;}
	

	public Flowable z1533(
Environment env,Globals globals) {
		
		// z113 is forced over all solutions and its stream is dropped, so it runs for its effects
		// before the result is built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc,Compound.nil)),null, globals).forceAllSolutions();
		
	// The cross calls build argument lists: m16 gets m32's result for m26, followed by the
	// constant m534.
	return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil)),null, globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m534.cross(Compound.consFunc,Compound.nil))), null, globals);}
	

	public Flowable m532(
Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
return z1531((((Compound)exp) .cdr),cframe,env,globals);
return KStream.theEmptyStream;
	}
	
	public Flowable z1531(
Compound exp,Frame cframe,Environment env,Globals globals) {
	
// Example: arguments a and b bind m26 to a and z127 to b; one or three arguments give the empty
// stream.
if (exp.Length() == 2){
		cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car));
		
		exp= exp.cdr;
		
		cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
		
		exp= exp.cdr;
		
	return 
cframe;}
	

return KStream.theEmptyStream;}

	}
}
