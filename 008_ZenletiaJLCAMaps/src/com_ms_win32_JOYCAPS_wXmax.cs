/*
 * Handles one call shape, identified by the functor xxxx.m5224 and then m5258, and answers it by
 * combining a computed value with the constant xxxxx.z17059. When called, apply binds the
 * arguments, z17057 and m7056 try to match a two-operand term and build a frame, and m7058
 * evaluates using that frame. Clauses are tried in order: the match, then the m7060 fallback, then
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq;
namespace Zenletia.JLCA.Maps {

public class com_ms_win32_JOYCAPS_wXmax : ClosureAtom {
		public com_ms_win32_JOYCAPS_wXmax (Environment env)
		:		base(env){
		}

/// <summary>
/// MUtils.mmpat matches args against the pattern xxxx.m5224, so z17055 can read the argument from
/// the returned environment.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment top=null; 
		top=MUtils.mmpat(xxxx.m5224,args,env);
		return z17055(top,globals);
}
public Flowable z17055(Environment env, Globals globals) {
{
		Sexp argument = env.lookupVariable(xxxx.m5224).getHead();
		Flowable result=null; 
		Frame emptyFrame = PairFrame.nil;
		if ((result=z17057(argument,emptyFrame,env,globals)) != KStream.theEmptyStream){		
			// The match hands back the Frame itself, and getHead recovers it so that m7058 can
			// look up the z15255 binding.
			env=env.adjoin((Frame)result.getHead());
			return m7058(env,globals);
		}
		else if ((result=m7060(argument,PairFrame.nil,env,globals)) != KStream.theEmptyStream){		
			env=env.adjoin((Frame)result.getHead());
			return Compound.nil;
		}
		else { return Globals.FALSE;}
	}
}
/// <summary>
/// Hands back the frame unchanged, so the fallback only fails if PairFrame.nil is the empty stream.
/// </summary>
public Flowable m7060(Sexp expr, Frame cframe, Environment env, Globals globals) { 
		
		return cframe;}
public Flowable m7058(Environment env, Globals globals) {
// z15229 runs first, only for its effects, and forceAllSolutions drains it before the result is
// built.
env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.z16859).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// Result is z15231 applied to a two-element list: m5260 applied to the z15255 binding, then
// xxxxx.z17059.
return env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5260).apply(env.lookupVariable(xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.z17059.cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable z17057(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m5258)) != null){
			return m7056(((Compound)exp).cdr,cframe,env,globals);
		}
		else { return KStream.theEmptyStream;}
}
/// <summary>
/// Needs exactly two operands: (m5258 a b) binds z15255=a and z15241=b, while one or three operands
/// give the empty stream.
/// </summary>
public Flowable m7056(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp.Length() == 2){
		cframe=cframe.addBinding(new Binding(xxxx.z15255,exp.car));
		exp=exp.cdr;
		cframe=cframe.addBinding(new Binding(xxxx.z15241,exp.car));
		exp=exp.cdr;
		return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
}
	}
}
