/*
 * Handles one call shape, identified by the functor xxxx.m5224 and then m5258, and answers it by
 * combining a computed value with the constant xxxxx.z17079. When called, apply binds the
 * arguments, z17077 and m7076 try to match a two-operand term and build a frame, and m7078
 * evaluates using that frame. Clauses are tried in order: the match, then the m7080 fallback, then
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

public class com_ms_win32_JOYCAPS_wYmax : ClosureAtom {
		public com_ms_win32_JOYCAPS_wYmax (Environment env)
		:		base(env){
		}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment top=null; 
		top=MUtils.mmpat(xxxx.m5224,args,env);
		return z17075(top,globals);
}
/// <summary>
/// A frame from z17077 leads to m7078. If there is none, a non-empty result from m7080 yields
/// Compound.nil, and otherwise the result is Globals.FALSE.
/// </summary>
public Flowable z17075(Environment env, Globals globals) {
{
		Sexp argument = env.lookupVariable(xxxx.m5224).getHead();
		Flowable result=null; 
		Frame emptyFrame = PairFrame.nil;
		if ((result=z17077(argument,emptyFrame,env,globals)) != KStream.theEmptyStream){		
			// Adjoining the matched frame puts z15255 and z15241 in scope for m7078.
			env=env.adjoin((Frame)result.getHead());
			return m7078(env,globals);
		}
		else if ((result=m7080(argument,PairFrame.nil,env,globals)) != KStream.theEmptyStream){		
			env=env.adjoin((Frame)result.getHead());
			return Compound.nil;
		}
		else { return Globals.FALSE;}
	}
}
public Flowable m7080(Sexp expr, Frame cframe, Environment env, Globals globals) { 
		
		return cframe;}
public Flowable m7078(Environment env, Globals globals) {
// Evaluates z15229 on a list holding the z16859 binding and runs it to completion before the
// return value is computed.
env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.z16859).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// The return value is z15231 applied to (m5260(z15255), xxxxx.z17079).
return env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5260).apply(env.lookupVariable(xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.z17079.cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable z17077(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m5258)) != null){
			return m7076(((Compound)exp).cdr,cframe,env,globals);
		}
		else { return KStream.theEmptyStream;}
}
/// <summary>
/// The operand count must be exactly 2, and the first operand goes to z15255, the second to z15241.
/// </summary>
public Flowable m7076(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp.Length() == 2){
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
