/*
 * Binds the call's arguments under one key and tests the head of that value against a functor
 * pattern that takes exactly two arguments. On a match, both arguments are bound in a frame and
 * that frame is adjoined to the environment. z115957 then forces a side call to completion. It
 * returns the result of applying z112763 to the first bound argument, passed through z112779 and
 * joined with a constant. If the pattern fails, a fallback helper returns its frame unchanged and
 * the method gives Compound.nil. Globals.FALSE is returned only when the fallback also yields the
 * empty stream.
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
 public class com_ms_win32_MCI_STATUS_PARMS_dwCallback:ClosureAtom 
 { 
 public com_ms_win32_MCI_STATUS_PARMS_dwCallback(Environment env):base(env)
 {}
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Environment newE = null;
	newE = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
	return m15954(newE, globals);
}

public Flowable m15954(Environment env, Globals globals) {


	Sexp X1 = 
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
	Flowable fs = null;
	Frame clientFram = PairFrame.nil;

		// Starts from the empty frame clientFram, so the later lookups see only the bindings added
		// by z115955.
		if (((fs = m15956(X1, clientFram, env, globals)) != KStream.theEmptyStream)){
			env = env.adjoin((Frame)fs.getHead());
			return z115957(env, globals);
		}
		else if (((fs = m15958(X1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)){
			env = env.adjoin((Frame)fs.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
}
public Flowable m15958(Sexp expr, Frame cframe, Environment env, Globals globals)
{
	return   cframe;
}
public Flowable z115957(Environment env, Globals globals) {

	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).
	apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115947).cross(Compound.consFunc,Compound.nil) , null, globals
	).forceAllSolutions();
	// z112773 now holds the first argument of the matched expression, as bound by z115955. Its
	// value, passed through z112779, is joined with the constant z114781.
	return 
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).
		apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).
			apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil) , null, globals
			).cross(Compound.consFunc,
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781.cross(Compound.consFunc,Compound.nil)
				)
		,null,globals
	);
}
public Flowable m15956(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	// wfeFunctorCheckExpression gives null when the functor does not match. Otherwise the cdr of
	// its result is the argument list that is checked next.
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
		return  z115955(((Compound)exp).cdr, cframe, env, globals);
	else return KStream.theEmptyStream;
}
public Flowable z115955(Compound exp, Frame cframe, Environment env, Globals globals) 
{
	// Example: arguments (a b) bind z112773 to a and m12774 to b, and the frame is returned.
	// Arguments (a) or (a b c) give the empty stream.
	if (exp.Length() == 2) {
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
		// Moves exp to the second argument before its binding is added.
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
	} else 
		return KStream.theEmptyStream; 
}
}
}
