/*
 * Implements a closure whose dispatcher m16104 takes the head of the argument bound to m12756 and
 * tries two clauses, z116105 and then z116109. Neither clause inspects the expression: each
 * returns the empty PairFrame it is given. When the first clause gives a non-empty result, m16106
 * runs z112761 on z116107 and returns z112763 applied to the pair of m12764's result and the
 * constant m16108. The second clause yields nil, and Globals.FALSE is returned only if both
 * clauses give the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	public class com_ms_win32_MCI_VD_PLAY_PARMS : ClosureAtom
	{
		public com_ms_win32_MCI_VD_PLAY_PARMS(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return m16104(env, globals);
		}

		public Flowable m16104(Environment env, Globals globals)
		{
			Sexp arg = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable K10 = null;
			Frame cframe = PairFrame.nil as PairFrame;
			// The frame from z116105 adds no bindings, so adjoining it leaves lookups in env
			// unchanged.
			if ((K10 = z116105(arg, PairFrame.nil as PairFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(K10.getHead() as Frame);
				return m16106(env, globals);
			}
			else if ((K10 = z116109(arg, PairFrame.nil as PairFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(K10.getHead() as Frame);
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z116109(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable m16106(Environment env, Globals globals)
		{
			// All solutions are forced so that z112761 has run before the return value is built;
			// the stream itself is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116107).cross(Compound.consFunc, Compound.nil as Compound), null, globals).forceAllSolutions();
			// Built inside out: z112765 is called with no arguments, m12764 is applied to a list
			// holding that result, and z112763 receives the two-element list (m12764's result,
			// m16108).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil as Compound, null, globals).cross(Compound.consFunc, Compound.nil as Compound), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16108).cross(Compound.consFunc, Compound.nil as Compound)), null, globals);
		}

		/// <summary>
		/// Binds nothing and ignores expr, so this clause succeeds only if the frame passed in
		/// differs from KStream.theEmptyStream.
		/// </summary>
		public Flowable z116105(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
	}
}
