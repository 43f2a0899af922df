/*
 * Matches the call's arguments into a new environment and reads back the head of the bound value.
 * It then picks one of two branches. Both branch helpers ignore the expression and return the
 * frame they are given unchanged. When the first helper's result is not the empty stream, m15946
 * runs a side call and then returns the value of a second call. The other branch returns
 * Compound.nil. Globals.FALSE is returned only if both helpers yield the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{ 
 public class com_ms_win32_MCI_STATUS_PARMS:ClosureAtom 
 { 
 public com_ms_win32_MCI_STATUS_PARMS(Environment env):base(env)
 {}
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Environment newE = null;
	// The environment returned here holds the binding that m15944 reads back under the same key
	// before choosing a branch.
	newE = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
	return m15944(newE, globals);
}

public Flowable m15944(Environment env, Globals globals) {


	Sexp X1 = 
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
	Flowable fs = null;
	Frame clientFram = PairFrame.nil;

		if (((fs = z115945(X1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)){
			env = env.adjoin((Frame)fs.getHead());
			return m15946(env, globals);
		}
		else if (((fs = z115949(X1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)){
			env = env.adjoin((Frame)fs.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
}
/// <summary>
/// Never inspects expr, so this fallback accepts any argument shape as long as the frame it is
/// given is not the empty stream.
/// </summary>
public Flowable z115949(Sexp expr, Frame cframe, Environment env, Globals globals)
{
	return   cframe;
}
public Flowable m15946(Environment env, Globals globals) {

	// forceAllSolutions makes this whole stream run to completion before the return value is
	// built, and its result is discarded.
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).
	apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115947).cross(Compound.consFunc,Compound.nil) , null, globals
	).forceAllSolutions();
	// The value passed on is built from two parts. The first is the result of applying m12764 to
	// z112765's output on an empty list. That result is joined with the constant m15948 through
	// cross and consFunc.
	return 
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).
		apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).
			apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil) , null, globals
			).cross(Compound.consFunc,
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15948.cross(Compound.consFunc,Compound.nil)
				)
			,null,globals
		);
}
public Flowable z115945(Sexp expr, Frame cframe, Environment env, Globals globals)
{
	return   cframe;
}
}
}
