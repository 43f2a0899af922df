/*
 * Dispatches on the shape of a single argument. apply binds the incoming arguments through
 * MUtils.mmpat. z17827 then takes the head of that binding as the subject and tries three matchers
 * in turn, stopping at the first one that does not return the empty stream. Each matcher builds up
 * a Frame of bindings, which the dispatcher adjoins to the environment before producing its
 * result. The result is the value of z15641, the result of calling the z15645 handler, or
 * Compound.nil; Globals.FALSE is returned only when no branch matches.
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

public class com_ms_util_SetTemplate_reportRequests : ClosureAtom {

	public com_ms_util_SetTemplate_reportRequests(Env env): base( env) {
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals ) {

		Env matchedEnv=null;
		// Matches args against the pattern m5618 in the closure's captured env; z17827 reads m5618
		// back out of the environment produced here.
		matchedEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618,args,env);
		return z17827(matchedEnv,globals);
	}
	public Flowable z17827(Env env,Globals globals) {

		// Only the head of the value bound to m5618 is inspected; the rest of that value plays no
		// part in choosing a branch.
		Sexp subject=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
		Frame emptyFrame=PairFrame.nil;
		Flowable emptyKStream = KStream.theEmptyStream;
		Flowable ki=null;
	// The order of tests matters: m7834 accepts any subject, so it has to stay after the two
	// functor checks or it would hide them.
	if ((ki=z17831(subject,emptyFrame,env,globals))!=emptyKStream) {
		// A successful matcher returns a frame instead of the empty stream; its head is adjoined
		// so the lookups below can see the bindings it made.
		env=env.adjoin((Frame)(Object)(ki.getHead()));
		// z15641 is not one of the names m7828 binds, so this value is resolved from the enclosing
		// environment.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
	}
	else if ((ki=z17833(subject,emptyFrame,env,globals))!=emptyKStream) {
		env=env.adjoin((Frame)(Object)(ki.getHead()));
		Flowable handler=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15645);
		// The handler is called with an empty argument list and a null expression, and its result
		// is passed straight back.
		return handler.apply((Compound)Compound.nil,null, globals);
	}
	else if ((ki=m7834(subject,PairFrame.nil,env,globals))!=emptyKStream) {
		env=env.adjoin((Frame)(Object)(ki.getHead()));
		return Compound.nil;
	}
	else {
		return Globals.FALSE;
	}
	}

	/// <summary>
	/// Catch-all alternative: hands back the frame it was given, whatever expr is, and adds no
	/// bindings.
	/// </summary>
	public Flowable m7834(Sexp expr,Frame cframe,Env env,Globals globals ) {

		return cframe;
	}

	/// <summary>
	/// Second alternative: a subject whose functor matches m5644 succeeds only with no arguments. A
	/// bare m5644 form yields cframe unchanged, while m5644 with any argument yields the empty
	/// stream.
	/// </summary>
	public Flowable z17833(Sexp exp,Frame cframe,Env env,Globals globals ) {

		Sexp functor=(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644;
		Sexp matched=WfeHelper.wfeFunctorCheckExpression(exp,functor);
	if (matched!=null) {
		Compound arguments=((Compound)(Object)matched).cdr;
		return m7832(arguments,cframe,env,globals);
	}
	else {
		return (Flowable)(KStream.theEmptyStream);
	}
	}

	public Flowable m7832(Compound exp,Frame cframe,Env env,Globals globals ) {

	if ((Object)exp==(Object)Compound.nil) {
		return cframe;
	}
	else {
		return (Flowable)(KStream.theEmptyStream);
	}
	}

	/// <summary>
	/// First alternative: the functor must match m5640, and m7830 then requires exactly one
	/// argument, which must itself be a z15635 form with two arguments.
	/// </summary>
	public Flowable z17831(Sexp exp,Frame cframe,Env env,Globals globals ) {

		Sexp functor=(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640;
		Sexp matched=WfeHelper.wfeFunctorCheckExpression(exp,functor);
	if (matched!=null) {
		Compound arguments=((Compound)(Object)matched).cdr;
		return m7830(arguments,cframe,env,globals);
	}
	else {
		return (Flowable)(KStream.theEmptyStream);
	}
	}

	public Flowable m7830(Compound exp,Frame cframe,Env env,Globals globals ) {

		// A non-nil list with a nil tail has exactly one element; an empty list or a longer one
		// fails here.
		if ((Object)exp!=(Object)C.nil && (Object)exp.cdr==(Object)C.nil) {
			return z17829(exp.car,cframe,env,globals);
		}
		else {
			return (Flowable)(KStream.theEmptyStream);
		}
	}

	public Flowable z17829(Sexp exp,Frame cframe,Env env,Globals globals ) {

		Sexp functor=(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635;
		Sexp matched=WfeHelper.wfeFunctorCheckExpression(exp,functor);
	if (matched!=null) {
		Compound arguments=((Compound)(Object)matched).cdr;
		return m7828(arguments,cframe,env,globals);
	}
	else {
		return (Flowable)(KStream.theEmptyStream);
	}
	}

	public Flowable m7828(Compound exp,Frame cframe,Env env,Globals globals ) {

		// For (z15635 a b) this binds z15631 to a and m5632 to b. With one or three arguments the
		// match fails, and z17827 moves on to the next alternative.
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
