/*
 * Acts as a callable closure: apply binds its argument list to m12756, and apply_2 then tests two
 * instantiation methods on the head of that binding. When the first method returns something other
 * than KStream.theEmptyStream, its frame is adjoined and apply_3 computes the result. When only
 * the second does, Compound.nil is returned. When neither does, Globals.FALSE is returned.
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
	// --- Clase com_ms_win32_MCI_INFO_PARMS ---
	public class com_ms_win32_MCI_INFO_PARMS : ClosureAtom
	{

		public com_ms_win32_MCI_INFO_PARMS(Environment env):
			base(env)
	{
	}

		
		/// <summary>
		/// MUtils.mmpat matches args against m12756 and yields the environment that apply_2 reads
		/// from, so both must use the same pattern name.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment mmpatResult = null;
			mmpatResult = MUtils.mmpat(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,
				args,
				env);
			return apply_2(mmpatResult, globals);
		}
	

		public Flowable apply_2(Environment env, Globals globals)
		{
			// Only the head of the value bound to m12756 is tested, so any later elements never
			// affect which branch is taken.
			Sexp dc = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable temp = null;
			Frame cframe = PairFrame.nil;
			// Both instantiation methods here return the frame they are given, so each test
			// depends only on whether PairFrame.nil equals KStream.theEmptyStream.
			if((temp = MaybeInstantiateReference(dc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return apply_3(env, globals);
			}
			else
				if((temp = MaybeInstantiate(dc, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
	

		public Flowable MaybeInstantiate(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable apply_3(Environment env, Globals globals)
		{
			// Runs first and only for its effects: z112761 is applied to a one-element list
			// holding z115221, all of its solutions are forced, and the value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115221).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is z112763 applied to two items: first, m12764 applied to a list holding
			// the result of calling z112765 with no arguments; second, the constant m15222 from
			// xxxxx.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15222.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	

		public Flowable MaybeInstantiateReference(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
	}
}
