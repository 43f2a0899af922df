/*
 * Handles one call shape, identified by the functor xxxx.m5224 and then m5258, and answers it by
 * combining a computed value with the constant xxxxx.z17069. When called, apply binds the
 * arguments, z17067 and m7066 try to match a two-operand term and build a frame, and m7068
 * evaluates using that frame. Clauses are tried in order: the match, then the m7070 fallback, then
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

public class com_ms_win32_JOYCAPS_wXmin : ClosureAtom {
		public com_ms_win32_JOYCAPS_wXmin (Environment env)
		:		base(env){
		}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment top=null; 
		// The environment returned by the match holds the xxxx.m5224 variable that z17065 reads.
		top=MUtils.mmpat(xxxx.m5224,args,env);
		return z17065(top,globals);
}
/// <summary>
/// Clause order matters: the m7070 fallback does no matching, so trying it first would hide the
/// m7068 path.
/// </summary>
public Flowable z17065(Environment env, Globals globals) {
{
		Sexp argument = env.lookupVariable(xxxx.m5224).getHead();
		Flowable result=null; 
		Frame emptyFrame = PairFrame.nil;
		if ((result=z17067(argument,emptyFrame,env,globals)) != KStream.theEmptyStream){		
			env=env.adjoin((Frame)result.getHead());
			return m7068(env,globals);
		}
		else if ((result=m7070(argument,PairFrame.nil,env,globals)) != KStream.theEmptyStream){		
			env=env.adjoin((Frame)result.getHead());
			return Compound.nil;
		}
		else { return Globals.FALSE;}
	}
}
public Flowable m7070(Sexp expr, Frame cframe, Environment env, Globals globals) { 
		
		return cframe;}
public Flowable m7068(Environment env, Globals globals) {
// This call is made only for its effects, and its solutions are forced and then discarded.
env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.z16859).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// Wraps m5260 of the z15255 binding in a list ahead of xxxxx.z17069, and passes that list to
// z15231.
return env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5260).apply(env.lookupVariable(xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.z17069.cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable z17067(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// A null result means the term's functor is not xxxx.m5258. Otherwise the cdr of the term
		// holds the operands.
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m5258)) != null){
			return m7066(((Compound)exp).cdr,cframe,env,globals);
		}
		else { return KStream.theEmptyStream;}
}
/// <summary>
/// Binds the operands in order, for example (m5258 p q) binds z15255 to p and z15241 to q. Any
/// other count fails.
/// </summary>
public Flowable m7066(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp.Length() == 2){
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
