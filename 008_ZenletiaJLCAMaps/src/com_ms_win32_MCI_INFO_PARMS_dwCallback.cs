/*
 * Acts as a callable closure: apply binds its arguments to m12756, and apply_2 checks whether the
 * head of that binding has functor z112777 with exactly two arguments. On a match, the two
 * arguments are bound to z112773 and m12774 in a frame that is adjoined to the environment, and
 * apply_3 uses z112773 to build the result. Otherwise the fallback method decides between
 * Compound.nil and Globals.FALSE.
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
	// --- Clase com_ms_win32_MCI_INFO_PARMS_dwCallback ---
	public class com_ms_win32_MCI_INFO_PARMS_dwCallback : ClosureAtom
	{

		public com_ms_win32_MCI_INFO_PARMS_dwCallback(Environment env):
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
			// apply_2 reads m12756 back from the environment that mmpat returned, so the pattern
			// name must match the one used here.
			return apply_2(mmpatResult, globals);
		}
	

		public Flowable apply_2(Environment env, Globals globals)
		{
			Sexp dc = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable temp = null;
			Frame cframe = PairFrame.nil;
			// Tried first; for example, a dc with functor z112777 and arguments (a b) yields a
			// frame binding z112773 to a and m12774 to b, which adjoin makes visible to apply_3.
			if((temp = MaybeInstantiateReference(dc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return apply_3(env, globals);
			}
			else
				if((temp = MaybeInstantiateReference_(dc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
	

		public Flowable MaybeInstantiateReference_(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable apply_3(Environment env, Globals globals)
		{
			// Runs for its effects before the result is built; all solutions of z112761 applied to
			// the list holding z115221 are forced and then discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115221).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z112773 is only bound here because apply_2 adjoined the frame built by
			// MaybeInstantiate_; the result is z112763 applied to z112779's value on z112773,
			// followed by the constant z114781 from xxxxx.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	

		public Flowable MaybeInstantiateReference(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor is not z112777; otherwise
			// the cdr of the checked expression goes on to the arity check.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)return MaybeInstantiate_(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
	

		public Flowable MaybeInstantiate_(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are needed, so (a b c) returns the empty stream and apply_2
			// falls back to its second branch; the bindings follow argument order, and exp
			// advances one cell after each.
			if(exp.Length()==2)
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
