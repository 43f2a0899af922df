/*
 * Rewrites a call whose one matched argument is a p1.m18176 form with two operands. apply matches
 * the arguments against p1.z118155, then z122747 and m22746 check the form and bind its operands
 * to p1.m18172 and p1.z118173. m22748 then builds the result around the constant p2.z122749. A
 * form that does not fit falls to a branch returning Compound.nil, or else Globals.FALSE.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
using p1 = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using p2 = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

	public class com_ms_win32_oleacc_EVENT_SYSTEM_ALERT : ClosureAtom 
{ 

public com_ms_win32_oleacc_EVENT_SYSTEM_ALERT(Environment env) : base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	Environment matched = null;
	matched = MUtils.mmpat(p1.z118155,args,env);
	return z122745(matched, globals);
}	
public Flowable z122745(Environment env, Globals globals) {
	Sexp argument = env.lookupVariable(p1.z118155).getHead();
	Flowable expf;
	// KStream.theEmptyStream marks a failed match, so the frame is adjoined only on success, and
	// the first matching branch decides the result.
	if ((expf=z122747(argument,PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
		env = env.adjoin((Frame)expf.getHead());
		return m22748(env,globals);
	} else if ((expf=m22750(argument,PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
		// Reached when the first match fails; m22750 passes its empty input frame straight back,
		// so this branch binds nothing and returns Compound.nil.
		env = env.adjoin((Frame)expf.getHead());
		return Compound.nil;
	}
	 else return Globals.FALSE;
} // end of z122745
public Flowable m22750(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe; } // end of m22750
/// <summary>
/// The two calls below are run with forceAllSolutions and their results thrown away, so they act
/// only through effects, completed before the returned expression is built.
/// </summary>
public Flowable m22748(Environment env, Globals globals) {		env.lookupVariable(p1.m18160).apply(
					 env.lookupVariable(p1.m22328).cross(Compound.consFunc,Compound.nil),
					 null,globals)
					 .forceAllSolutions();
	env.lookupVariable(p1.m21538).apply(
					 env.lookupVariable(p1.m18172).cross(Compound.consFunc,Compound.nil),
					 null,globals)
					 .forceAllSolutions();
	// Returns p1.m18162 applied to two items: p1.z118163 applied to what p1.m18164 gives with no
	// arguments, then the constant p2.z122749.
	return env.lookupVariable(p1.m18162).apply(
					 env.lookupVariable(p1.z118163).apply(
					 env.lookupVariable(p1.m18164).apply(Compound.nil,null,globals)
					 		.cross(Compound.consFunc,Compound.nil),
					 null,globals)
					 		.cross(Compound.consFunc,
						   (p2.z122749)
					 		.cross(Compound.consFunc,Compound.nil)),
					 null,
					 globals);; } // end of m22748
public Flowable z122747(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,p1.m18176))!=null)
{ return m22746(((Compound)exp).cdr, cframe, env, globals); }
			else return KStream.theEmptyStream;} // end of z122747
public Flowable m22746(Compound exp, Frame cframe, Environment env, Globals globals) {
					// For the form (p1.m18176 a b) the operands a and b are bound in order; any
					// other operand count yields the empty stream.
					if (exp.Length()==2){
		cframe=cframe.addBinding(new Binding(p1.m18172,exp.car));
	       exp=exp.cdr;
		cframe=cframe.addBinding(new Binding(p1.z118173,exp.car));
	       exp=exp.cdr;
		return cframe;
	}
	else return KStream.theEmptyStream;
} // end of m22746
}

}
