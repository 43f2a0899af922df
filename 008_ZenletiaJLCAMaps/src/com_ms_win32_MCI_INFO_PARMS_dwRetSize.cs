/*
 * Acts as a callable closure: apply binds its arguments to m12756, and apply_2 tests whether the
 * head of that binding has functor z112777 with two arguments. On a match, the first argument
 * becomes z112773 and the second m12774 in a frame adjoined to the environment, and apply_3 builds
 * the result from z112773 and the constant z115241. On a failed match, the fallback yields
 * Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	// --- Clase com_ms_win32_MCI_INFO_PARMS_dwRetSize ---
	public class com_ms_win32_MCI_INFO_PARMS_dwRetSize : ClosureAtom
	{

		public com_ms_win32_MCI_INFO_PARMS_dwRetSize(Environment env):
			base(env)
	{
	}

		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment mmpatResult = null;
			mmpatResult = MUtils.mmpat(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,
				args,
				env);
			// The environment returned by mmpat is the only place apply_2 finds m12756, so both
			// must name the same pattern.
			return apply_2(mmpatResult, globals);
		}
	

		public Flowable apply_2(Environment env, Globals globals)
		{
			Sexp dc = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable temp = null;
			Frame cframe = PairFrame.nil;
			// The structural check runs first; for a dc with functor z112777 and arguments (x y),
			// z112773 is bound to x and m12774 to y before apply_3 runs.
			if((temp = MaybeInstantiate(dc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return apply_3(env, globals);
			}
			else
				if((temp = MaybeInstantiateReference(dc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
	

		public Flowable MaybeInstantiateReference(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable apply_3(Environment env, Globals globals)
		{
			// The side-effect step comes first: z112761 is applied to the one-element list holding
			// z115221, every solution is forced, and the result is thrown away.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115221).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z112773 resolves through the frame adjoined in apply_2; the result is z112763
			// applied to z112779's value on z112773, followed by the constant z115241 from xxxxx.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115241.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	

		public Flowable MaybeInstantiate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the functor is not z112777 and gives the
			// empty stream; otherwise the cdr of the checked expression is passed on.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)return MaybeInstantiate_(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
	

		public Flowable MaybeInstantiate_(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With one or three arguments this returns the empty stream; with two, the first is
			// bound to z112773 and the second to m12774, in that order.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
