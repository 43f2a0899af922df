/*
 * Chooses a result from the form of one bound argument. apply matches the arguments with
 * MUtils.mmpat, and z17839 tests the head of the m5618 binding against three alternatives in a
 * fixed order. The first matcher that returns something other than the empty stream supplies a
 * Frame, which is adjoined to the environment. That branch then returns the z15641 value, calls
 * the z15645 handler, or returns Compound.nil; Globals.FALSE is the fallback when every test
 * fails.
 */
using System;
using C = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.JLCA.Maps {

public class com_ms_util_SetTemplate_reportUnits : ClosureAtom {

	public com_ms_util_SetTemplate_reportUnits(Env env): base( env) {
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals ) {

		Env matchedEnv=null;
		// The environment built here is the one z17839 searches for m5618, so that name must be
		// bound by this match.
		matchedEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618,args,env);
		return z17839(matchedEnv,globals);
	}
	public Flowable z17839(Env env,Globals globals) {

		// getHead takes just the first element of the binding; nothing else in it is examined.
		Sexp subject=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
		Frame emptyFrame=PairFrame.nil;
		Flowable emptyKStream = KStream.theEmptyStream;
		Flowable ki=null;
	// Earlier branches take priority. m7846 matches anything, so it must remain the last
	// alternative tried.
	if ((ki=z17843(subject,emptyFrame,env,globals))!=emptyKStream) {
		// The matcher's frame is adjoined before the lookup so that names bound during matching
		// resolve in the new environment.
		env=env.adjoin((Frame)(Object)(ki.getHead()));
		// This name is not bound by m7840, so the value comes from the enclosing scope.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
	}
	else if ((ki=z17845(subject,emptyFrame,env,globals))!=emptyKStream) {
		env=env.adjoin((Frame)(Object)(ki.getHead()));
		Flowable handler=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15645);
		// No arguments and a null expression are passed; the handler's result becomes this call's
		// result.
		return handler.apply((Compound)Compound.nil,null, globals);
	}
	else if ((ki=m7846(subject,PairFrame.nil,env,globals))!=emptyKStream) {
		env=env.adjoin((Frame)(Object)(ki.getHead()));
		return Compound.nil;
	}
	else {
		return Globals.FALSE;
	}
	}

	/// <summary>
	/// Fallback alternative: the subject is ignored and the incoming frame is returned as is.
	/// </summary>
	public Flowable m7846(Sexp expr,Frame cframe,Env env,Globals globals ) {

		return cframe;
	}

	/// <summary>
	/// Matches functor m5644 only when it has no arguments. For example, m5644 with one argument
	/// gets the empty stream from m7844.
	/// </summary>
	public Flowable z17845(Sexp exp,Frame cframe,Env env,Globals globals ) {

		Sexp functor=(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644;
		Sexp matched=WfeHelper.wfeFunctorCheckExpression(exp,functor);
	if (matched!=null) {
		Compound arguments=((Compound)(Object)matched).cdr;
		return m7844(arguments,cframe,env,globals);
	}
	else {
		return (Flowable)(KStream.theEmptyStream);
	}
	}

	public Flowable m7844(Compound exp,Frame cframe,Env env,Globals globals ) {

	if ((Object)exp==(Object)Compound.nil) {
		return cframe;
	}
	else {
		return (Flowable)(KStream.theEmptyStream);
	}
	}

	/// <summary>
	/// Needs functor m5640 with a single argument, which z17841 then requires to be a z15635 form.
	/// </summary>
	public Flowable z17843(Sexp exp,Frame cframe,Env env,Globals globals ) {

		Sexp functor=(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640;
		Sexp matched=WfeHelper.wfeFunctorCheckExpression(exp,functor);
	if (matched!=null) {
		Compound arguments=((Compound)(Object)matched).cdr;
		return m7842(arguments,cframe,env,globals);
	}
	else {
		return (Flowable)(KStream.theEmptyStream);
	}
	}

	public Flowable m7842(Compound exp,Frame cframe,Env env,Globals globals ) {

		// The list must be non-empty with a nil tail, which means exactly one element.
		if ((Object)exp!=(Object)C.nil && (Object)exp.cdr==(Object)C.nil) {
			return z17841(exp.car,cframe,env,globals);
		}
		else {
			return (Flowable)(KStream.theEmptyStream);
		}
	}

	public Flowable z17841(Sexp exp,Frame cframe,Env env,Globals globals ) {

		Sexp functor=(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635;
		Sexp matched=WfeHelper.wfeFunctorCheckExpression(exp,functor);
	if (matched!=null) {
		Compound arguments=((Compound)(Object)matched).cdr;
		return m7840(arguments,cframe,env,globals);
	}
	else {
		return (Flowable)(KStream.theEmptyStream);
	}
	}

	public Flowable m7840(Compound exp,Frame cframe,Env env,Globals globals ) {

		// Exactly two arguments: (z15635 x y) binds z15631 to x and m5632 to y. Any other count
		// fails this branch, and the dispatcher goes on to the next alternative.
		if (exp.Length()==2) {
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632,(Flowable)exp.car));
			return cframe;
		}
		else {
			return (Flowable)(KStream.theEmptyStream);
		}
	}
}
}
