/*
 * Matches one argument expression against two fixed term shapes and, for the first shape that
 * fits, builds and returns a new expression from the captured parts. apply binds the incoming
 * arguments into an environment, and ApplyRules tries MatchFirstForm, then MatchSecondForm, then
 * MatchAnyForm, stopping at the first one that does not return KStream.theEmptyStream. Each
 * matcher returns either a Frame of variable bindings or theEmptyStream on failure. The first form
 * needs a stream flatmap, which comes back into call with label 0 to match the tail after the head
 * has matched.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
public class com_ms_directX_IDirectDrawSurface_setPalette : ClosureAtom {
	public com_ms_directX_IDirectDrawSurface_setPalette(Environment env) : base(env) {}

	/// <summary>
	/// Pattern-matches args against the pattern held in m60892, layered over the closure's own
	/// environment, and hands the resulting environment to ApplyRules.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals) {
		Environment env=null;
		env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892,args,this.env);
		return ApplyRules(env,globals);
	}

	public Flowable ApplyRules(Environment env,Globals globals) {
		// Only the head of the value bound to m60892 is matched; anything after it in that value
		// is ignored.
		Sexp expression=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
		Flowable match=null;
		Frame frame=PairFrame.nil;
		// The forms are tried in order, and the first success wins, so a term fitting both shapes
		// always takes the first branch.
		if((match=this.MatchFirstForm(expression,frame,env,globals))
		 !=KStream.theEmptyStream)
		 {env=env.adjoin((Frame)(object)match.getHead());
		 // Builds the result by applying environment-bound functions to argument lists; each
		 // cross(Compound.consFunc, Compound.nil) wraps a value in a one-element list, and a
		 // longer chain prepends values to that list. The captured m60904 and z160957 values feed
		 // the inner calls.
		 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m37278).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z135611).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);}
		
	else if((match=this.MatchSecondForm(expression,frame,env,globals))
	 !=KStream.theEmptyStream)
	 {env=env.adjoin((Frame)(object)match.getHead());
	 // Applies the function bound to z160921 to a list that starts with Globals.TRUE, and passes
	 // the z160957 capture through MUtils.theexecuting with m60946 as one of the nested arguments.
	 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m37278).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,(Compound)Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z135611).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);}

	else if((match=this.MatchAnyForm(expression,PairFrame.nil,env,globals))
	 !=KStream.theEmptyStream)
	 {env=env.adjoin((Frame)(object)match.getHead());
	 // Reaching this branch yields the empty list Compound.nil rather than FALSE.
	 return Compound.nil;}
	else return Globals.FALSE;

	}

	/// <summary>
	/// Returns the frame it is given unchanged, so it succeeds for any expression unless that frame
	/// is theEmptyStream itself.
	/// </summary>
	public Flowable MatchAnyForm(Sexp expr,Frame cframe,Environment env,Globals globals) {
		return cframe;
	}

	public Flowable MatchSecondForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
		// Succeeds only for a compound whose functor is m60920; its argument list (the cdr) is
		// then checked separately.
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920))
		 !=null)
		 return this.MatchSecondFormArgs((Compound)((Compound)(object)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;}

	public Flowable MatchSecondFormArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
		// Requires exactly one argument; for (m60920 x), z160957 is bound to x, and zero or two
		// arguments fail.
		if(exp!=Compound.nil
		 &&exp.cdr==Compound.nil)
		 {cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957,(Flowable)exp.car));
		 return cframe;
		 }
		 else return KStream.theEmptyStream;}

	public Flowable MatchFirstForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
		// Checks for functor z160911 and then matches its argument list as a head followed by a
		// tail.
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911))
		 !=null)
		 return this.MatchFirstFormArgs((Compound)((Compound)(object)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;}

	public Flowable MatchFirstFormArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
		if(exp!=Compound.nil)
		 {Flowable headMatches=this.MatchFirstFormHead(exp.car,cframe,env,globals);
		 // The head may yield a stream of frames, so flatmap runs the tail match once per frame;
		 // the state array carries the remaining arguments, env and globals into call label 0.
		 return headMatches.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
		 }
		 else return KStream.theEmptyStream;}

	/// <summary>
	/// Like MatchSecondFormArgs, this accepts exactly one remaining argument and binds it to
	/// z160957, this time in the frame that the head match produced.
	/// </summary>
	public Flowable MatchFirstFormTail(Compound exp,Frame cframe,Environment env,Globals globals) {
		if(exp!=Compound.nil
		 &&exp.cdr==Compound.nil)
		 {cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957,(Flowable)exp.car));
		 return cframe;
		 }
		 else return KStream.theEmptyStream;}

	public Flowable MatchFirstFormHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		// The first argument of a first-form term must itself be a compound with functor m60908.
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908))
		 !=null)
		 return this.MatchFirstFormHeadArgs((Compound)((Compound)(object)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;}

	public Flowable MatchFirstFormHeadArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
		// For (z160911 (m60908 a b) c), this binds m60904 to a and z160905 to b; a head with one
		// or three arguments fails.
		if(exp.Length()==2)
		 {cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904,(Flowable)exp.car));
		 exp=exp.cdr;
		 cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905,(Flowable)exp.car));
		 exp=exp.cdr;
		 return cframe;
		 }
		 else return KStream.theEmptyStream;}

	/// <summary>
	/// Continuation entry used by GenericInternalFunction: label 0 resumes the first-form tail
	/// match, taking the frame from arg and the remaining arguments from state[0].
	/// </summary>
	public override Flowable call(int label,object[] state,Sexp arg) {
		switch(label)
		{case 0:
		return this.MatchFirstFormTail((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
		}
		// Any label other than 0 yields null.
		return null;
	}
}
}
