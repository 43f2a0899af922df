/*
 * Works as a closure that checks its argument against a fixed pattern and builds a result from
 * functions found in the environment. apply binds the arguments under MapSymbols.xxxx.m8, and
 * MatchArguments passes the head of that binding to MatchFunctor, which needs functor m30 followed
 * by exactly two arguments. Those arguments become bindings m26 and z127, which are adjoined to
 * the environment before Translate runs; otherwise MatchAnything is tried and the result is
 * Compound.nil.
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

public class com_ms_win32_OSVERSIONINFO_dwMinorVersion : ClosureAtom {
	public com_ms_win32_OSVERSIONINFO_dwMinorVersion (Environment env): base(env) {}
	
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
		// A failed match is the object KStream.theEmptyStream, not null, and a success must carry
		// a Frame as its head, because that head is cast and adjoined.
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

	public Flowable MatchAnything(Sexp expr,Frame cframe,Environment env,Globals globals) {
		return cframe;
	}

	public Flowable Translate(Environment env,Globals globals) {
		env.lookupVariable(MapSymbols.xxxx.z113).apply(env.lookupVariable(MapSymbols.xxxx.m444).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// The m26 value goes through the m32 function, and that result is joined by
		// Compound.consFunc with the constant MapSymbols.xxxxx.z1475; the m16 function's answer to
		// this is returned.
		return env.lookupVariable(MapSymbols.xxxx.m16).apply(env.lookupVariable(MapSymbols.xxxx.m32).apply(env.lookupVariable(MapSymbols.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp) MapSymbols.xxxxx.z1475).cross(Compound.consFunc,Compound.nil)),null,globals);
	}

	public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.xxxx.m30))!=null) return BindFunctorArguments(((Compound) exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
	}

	public Flowable BindFunctorArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
		// For arguments (a b) the frame gets m26 = a and z127 = b, and any other count yields the
		// empty stream.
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
