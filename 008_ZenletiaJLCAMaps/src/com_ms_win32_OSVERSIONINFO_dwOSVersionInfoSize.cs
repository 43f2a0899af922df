/*
 * Matches a call's argument against one fixed pattern and, on success, returns the value of a
 * chain of calls to functions held in the environment. apply binds the arguments to
 * MapSymbols.xxxx.m8 in the closure's own environment. MatchArguments then tests the head of that
 * binding with MatchFunctor and BindFunctorArguments, and if they bind m26 and z127 it runs
 * Translate with them. Input not shaped that way falls back to MatchAnything.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;

namespace Zenletia.JLCA.Maps {

public class com_ms_win32_OSVERSIONINFO_dwOSVersionInfoSize : ClosureAtom {
	public com_ms_win32_OSVERSIONINFO_dwOSVersionInfoSize (Environment env): base(env) {}
	
	public override Flowable apply(Compound args, Flowable exp,Globals globals) {
		Environment bound;
		bound = MUtils.mmpat(MapSymbols.xxxx.m8,args,env);
		return MatchArguments(bound,globals);
	}

	public Flowable MatchArguments(Environment env,Globals globals) {
		Flowable result;
		result = null;
		Sexp target = env.lookupVariable(MapSymbols.xxxx.m8).getHead();
		Frame frame = PairFrame.nil;
		if (!((result=MatchFunctor(target,frame,env,globals))==KStream.theEmptyStream)) {
			env=env.adjoin((Frame) result.getHead());
			{
				return Translate(env, globals);
			}
		} else if (!((result=MatchAnything(target,PairFrame.nil,env,globals))==KStream.theEmptyStream)) {
			env=env.adjoin((Frame) result.getHead());
			{
				return Compound.nil;
			}
		} else return Globals.FALSE;
	}

	/// <summary>
	/// Returns the frame it was given, so the fallback succeeds with PairFrame.nil unless that is
	/// the same object as KStream.theEmptyStream, in which case the call yields Globals.FALSE.
	/// </summary>
	public Flowable MatchAnything(Sexp expr,Frame cframe,Environment env,Globals globals) {
		return cframe;
	}

	public Flowable Translate(Environment env,Globals globals) {
		// This call runs first and only for its effect: forceAllSolutions drains the z113 call on
		// the m444 value, and its stream is discarded before the returned value is built.
		env.lookupVariable(MapSymbols.xxxx.z113).apply(env.lookupVariable(MapSymbols.xxxx.m444).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		return env.lookupVariable(MapSymbols.xxxx.m16).apply(env.lookupVariable(MapSymbols.xxxx.m32).apply(env.lookupVariable(MapSymbols.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp) MapSymbols.xxxxx.z1485).cross(Compound.consFunc,Compound.nil)),null,globals);
	}

	public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.xxxx.m30))!=null) return BindFunctorArguments(((Compound) exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
	}

	public Flowable BindFunctorArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
		if (exp.Length()==2) {
			cframe=cframe.addBinding(new Binding(MapSymbols.xxxx.m26,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(MapSymbols.xxxx.z127,exp.car));
			exp=exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
	}
}

}
