/*
 * Stores the call's arguments under one key and checks the head of that value for a functor with
 * exactly two arguments. A successful check binds both arguments into a frame that extends the
 * environment. m15966 then forces a side call and returns the result of z112763 applied to the
 * first argument's value, mapped through z112779 and joined with the constant z115193. A failed
 * check falls to a helper that returns its frame unchanged, and the result is Compound.nil.
 * Globals.FALSE is returned only if that helper also yields the empty stream.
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
 public class com_ms_win32_MCI_STATUS_PARMS_dwItem:ClosureAtom 
 { 
 public com_ms_win32_MCI_STATUS_PARMS_dwItem(Environment env):base(env)
 {}
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Environment newE = null;
	newE = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
	return z115963(newE, globals);
}

public Flowable z115963(Environment env, Globals globals) {


	Sexp X1 = 
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
	Flowable fs = null;
	Frame clientFram = PairFrame.nil;

		// The match begins from the empty frame clientFram, so only the bindings added by m15964
		// reach m15966.
		if (((fs = z115965(X1, clientFram, env, globals)) != KStream.theEmptyStream)){
			env = env.adjoin((Frame)fs.getHead());
			return m15966(env, globals);
		}
		else if (((fs = z115967(X1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)){
			env = env.adjoin((Frame)fs.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
}
public Flowable z115967(Sexp expr, Frame cframe, Environment env, Globals globals)
{
	return   cframe;
}
public Flowable m15966(Environment env, Globals globals) {

	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).
	apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115947).cross(Compound.consFunc,Compound.nil) , null, globals
	).forceAllSolutions();
	// Reads z112773, which holds the first argument bound by m15964. The constant joined here,
	// z115193, is different from the constant used by the other entry points.
	return 
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).
		apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).
			apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil) , null, globals
			).cross(Compound.consFunc,
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115193.cross(Compound.consFunc,Compound.nil)
				)
		,null,globals
	);
}
public Flowable z115965(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	// A null result from wfeFunctorCheckExpression means the functor did not match. Otherwise only
	// the argument list after the functor is passed on.
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
		return  m15964(((Compound)exp).cdr, cframe, env, globals);
	else return KStream.theEmptyStream;
}
public Flowable m15964(Compound exp, Frame cframe, Environment env, Globals globals) 
{
	// Exactly two arguments are required. For (x y), z112773 gets x and m12774 gets y. Any other
	// count gives the empty stream.
	if (exp.Length() == 2) {
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
	} else 
		return KStream.theEmptyStream; 
}
}
}
