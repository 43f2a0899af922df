/*
 * Implements a callable closure that pattern-matches its argument list and rewrites it into a new
 * term by one of three clauses. apply binds the arguments against the pattern z138399.
 * applyWithEnv then takes the head of that binding and tries the clauses in order: ClausesMatcher0
 * (helped by 3, 4, 7 and, through call, 6), then ClausesMatcher1 (helped by 5), then
 * ClausesMatcher2. Each matcher returns the bindings it found, or KStream.theEmptyStream when the
 * expression does not fit. The first matching clause's frame is adjoined to the environment so its
 * variables can be looked up while the result is built; if no clause matches, Globals.FALSE is
 * returned.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
public class com_ms_directX_DirectSoundBuffer_transferToSoundBuffer:ClosureAtom{
	/// <summary>
	/// The environment goes to the ClosureAtom base; the env that apply matches against is the
	/// inherited one, not a field of this class.
	/// </summary>
	public com_ms_directX_DirectSoundBuffer_transferToSoundBuffer(Environment env):
		base(env){
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals){
		Environment matchedEnv=null;
		// mmpat matches the whole argument list against the pattern z138399, and the environment
		// it returns is where applyWithEnv finds z138399 bound.
		matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, args, env);
		return applyWithEnv(matchedEnv,globals);
	}
	public Flowable applyWithEnv(Environment env,Globals globals){
		// Only the head of the value bound to z138399 is dispatched on; the clauses do not inspect
		// any later elements.
		Sexp e=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
		Flowable tr67857729=null;
		// This empty frame is the starting frame for clauses 0 and 1; clause 2 is passed
		// PairFrame.nil directly.
		Frame frame=PairFrame.nil;
		// Clause 0 fits an m38418 term with three arguments, the first itself a two-argument
		// z138415 term; for example, m38418(z138415(a,b), c, d) binds z138411=a, m38412=b,
		// m38442=c and m38450=d.
		if((tr67857729=ClausesMatcher0(e,frame,env,globals))!=KStream.theEmptyStream) {
			env=env.adjoin((Frame)tr67857729.getHead());
			// The adjoined frame is what lets z138411 and m38442 resolve here. The result calls
			// the value bound to z138419 on a list built with cross(Compound.consFunc, ...), whose
			// items are themselves calls of looked-up values, such as z138421 on z138411 and on
			// m38442, and z138403 on constants from xxxxx.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.
z138421).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.
z138411).
cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).
cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m39688.
cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals).
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38462).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.
z138421).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.
m38442).
cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).
cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138533).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).
apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m13128.
cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450).
cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).
cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals).
cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals).
cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals);
		} else 
if((tr67857729=ClausesMatcher1(e,frame,env,globals))!=KStream.theEmptyStream) {
			// Clause 1 fits a two-argument m38426 term, binding m38442 and m38450; adjoining its
			// frame lets the result below read them.
			env=env.adjoin((Frame)tr67857729.getHead());
			// The result calls z138427 on a list led by Globals.TRUE. m38442 and m38450 each reach
			// it through MUtils.theexecuting, paired with a one-element compound holding m38480,
			// and the outcome is passed to z138479.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).
apply(Globals.TRUE.
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).
apply(Compound.nil,null,globals).
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).
apply(Compound.nil,null,globals).
cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals).
cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m39688.
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478).
apply(Compound.nil,null,globals).
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).
apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480,
Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442)).
cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.
z138403).
apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z139691.
cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).
cross(Compound.consFunc,(Flowable)Compound.nil))),null,globals).
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138537).
apply(Compound.nil,null,globals).
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).
apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480,
Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450)).
cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.
z138403).
apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m13128.
cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).
cross(Compound.consFunc,(Flowable)Compound.nil))),null,globals).
cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals).
cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).
apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m7352.
cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).
cross(Compound.consFunc,(Flowable)Compound.nil))))),null,globals);
		} else 
if((tr67857729=ClausesMatcher2(e,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
			// Clause 2 is tried only after clauses 0 and 1 do not match. Its matcher ignores the
			// expression, so whether it matches depends only on PairFrame.nil comparing unequal to
			// KStream.theEmptyStream.
			env=env.adjoin((Frame)tr67857729.getHead());
			// A clause 2 match yields the empty compound, while the else branch returns
			// Globals.FALSE when no clause matched.
			return Compound.nil;
		} else return Globals.FALSE;
	}
	/// <summary>
	/// Returns the frame it was given, unchanged; expr, env and globals are not consulted.
	/// </summary>
	public Flowable ClausesMatcher2(Sexp expr,Frame cframe,Environment env,Globals globals) {
		return cframe;
	}
	
	public Flowable ClausesMatcher1(Sexp exp,Frame cframe,Environment env,Globals globals){
		// wfeFunctorCheckExpression gives null when exp is not an m38426 term; otherwise the
		// result is cast to Compound and its cdr, the argument list, goes to ClausesMatcher5.
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426))!=null)
			return ClausesMatcher5(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	
	public Flowable ClausesMatcher5(Compound exp,Frame cframe,Environment env,Globals globals){
		// Exactly two arguments are required; a list of one or three returns the empty stream, so
		// clause 1 does not match.
		if(exp.Length()==2){ 
			// The first argument is bound to m38442 and the second to m38450; each reassignment of
			// exp steps one element down the list.
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450,exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable ClausesMatcher0(Sexp exp,Frame cframe,Environment env,Globals globals){
		// Same functor check as ClausesMatcher1, but for m38418, passing the argument list to
		// ClausesMatcher3.
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418))!=null)
			return ClausesMatcher3(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	
	public Flowable ClausesMatcher3(Compound exp,Frame cframe,Environment env,Globals globals){
		// The first argument must fit ClausesMatcher4. flatmap then feeds each frame it yields, as
		// arg, to call with label 0, which matches the remaining arguments exp.cdr with
		// ClausesMatcher6 on top of that frame. An empty argument list does not match.
		if(exp!=Compound.nil)	return ClausesMatcher4(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the same two names as ClausesMatcher5, but it is reached only through call, with the
	/// frame already holding z138411 and m38412. Clause 0 therefore needs exactly three arguments
	/// in all.
	/// </summary>
	public Flowable ClausesMatcher6(Compound exp,Frame cframe,Environment env,Globals globals){
		if(exp.Length()==2){ 
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450,exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable ClausesMatcher4(Sexp exp,Frame cframe,Environment env,Globals globals){
		// Checks for the functor z138415 and hands its argument list to ClausesMatcher7.
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415))!=null)
			return ClausesMatcher7(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	
	public Flowable ClausesMatcher7(Compound exp,Frame cframe,Environment env,Globals globals){
		// Requires two arguments, bound to z138411 and m38412; any other count returns the empty
		// stream, so clause 0 does not match.
		if(exp.Length()==2){ 
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412,exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Callback for the GenericInternalFunction built in ClausesMatcher3. state holds the remaining
	/// arguments, the environment and globals in that order, and arg is a frame produced by
	/// ClausesMatcher4.
	/// </summary>
	public override Flowable call(int label,Object[] state,Sexp arg){
		switch(label) {
			case 0: return ClausesMatcher6((Compound)((Object[])state)[0],(Frame)arg,(Environment)((Object[])state)[1],(Globals)((Object[])state)[2]);
		}
		// Labels other than 0 return null; label 0 is the only one this class creates.
		return null;
	}	
}
}
