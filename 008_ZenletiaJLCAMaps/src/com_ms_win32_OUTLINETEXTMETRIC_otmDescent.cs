/*
 * Rewrites the first element of what pattern m8 matched in the arguments. apply builds the match
 * environment. m540 then tries m542, which accepts only an m30-functor term with exactly two
 * arguments and binds them as m26 and z127, and z1543 builds the result. When that shape fails,
 * m540 falls back to z1545.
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
public class com_ms_win32_OUTLINETEXTMETRIC_otmDescent : ClosureAtom {
	public com_ms_win32_OUTLINETEXTMETRIC_otmDescent(Environment env):base(env){}
	public override Flowable apply(Compound args,
				    Flowable exp,
				    Globals globals) {
    Environment matchEnv = null;
    matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
return m540(matchEnv,globals);
	}

	public Flowable m540(
Environment env,Globals globals) {
// Only the head of m8's binding is examined; later elements are ignored.
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable cframe = (Flowable)null;
Frame frame = PairFrame.nil;
	    if ((cframe = m542(expr,frame,env,globals)) != KStream.theEmptyStream){
	env = env.adjoin((Frame)cframe.getHead());
return z1543(env,globals);
	}
	    else if ((cframe = z1545(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
	env = env.adjoin((Frame)cframe.getHead());
return Compound.nil;
	}
// Reached only when neither attempt yields a frame.
return Globals.FALSE;
	}

	public Flowable z1545(
Sexp expr,Frame cframe,Environment env,Globals globals) {
		
	return 
cframe;}
	

	public Flowable z1543(
Environment env,Globals globals) {
		
		// All solutions of z113 applied to z1523 are forced and discarded, so these effects happen
		// before the returned value is built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc,Compound.nil)),null, globals).forceAllSolutions();
		
	// m16 receives a two-item list built with cross: m32's result for m26, then the constant m544.
	return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil)),null, globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m544.cross(Compound.consFunc,Compound.nil))), null, globals);}
	

	public Flowable m542(
Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
return z1541((((Compound)exp) .cdr),cframe,env,globals);
return KStream.theEmptyStream;
	}
	
	public Flowable z1541(
Compound exp,Frame cframe,Environment env,Globals globals) {
	
// Example: arguments x and y bind m26 to x and z127 to y; any other count returns the empty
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
