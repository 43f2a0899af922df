/*
 * Defines a closure that matches its call arguments against the xxxx.z118155 pattern and runs a
 * two-clause dispatch on the head of the matched value. Both clause tests, m19038 and then m19042,
 * return the frame they are given without reading the expression. The first clause runs z119039,
 * the second yields an empty list, and Globals.FALSE is returned when neither test passes.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Kablok = Zenletia.Kablok.Runtime;
	using evaluator = Zenletia.Kablok.Runtime.evaluator;
	using environments = Zenletia.Kablok.Runtime.evaluator.environments;
	using globs = Zenletia.Kablok.Runtime.evaluator.environments;
	using streams = Zenletia.Kablok.Runtime.evaluator.streams;
	using kazlist = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using matcher = Zenletia.Kablok.Runtime.matcher;
	using sexprs = Zenletia.Kablok.Runtime.parser.sexpressions;
	using sexprcomp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	public class com_ms_win32_MSGBOXPARAMS:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MSGBOXPARAMS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Matches args against the z118155 pattern inside env, the environment captured by the
		/// base ClosureAtom through the constructor, and hands the resulting environment to the
		/// clause dispatcher.
		/// </summary>
		public override Kablok.evaluator.streams.Flowable apply(Kablok.parser.sexpressions.compounds.Compound args, Kablok.evaluator.streams.Flowable exp, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Environment nEnv000 = null;
			nEnv000 = Kablok.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z119037(nEnv000, globals);
		}
		
		public Kablok.evaluator.streams.Flowable z119037(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			// The clauses test only the head of the value bound to z118155; any later elements of
			// that value are not examined here.
			Kablok.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			streams.Flowable Qans = null;
			environments.Frame cframe = Kablok.evaluator.environments.PairFrame.nil;
			if((Qans = m19038(expr, Kablok.evaluator.environments.PairFrame.nil, env, globals)) != kazlist.theEmptyStream)
			{
				// The frame produced by the clause test is taken as the stream's head and layered
				// onto env, so the body sees the matched arguments plus any clause bindings.
				env = env.adjoin((Kablok.evaluator.environments.Frame)Qans.getHead());
				return z119039(env, globals);
			}
			else if((Qans = m19042(expr, Kablok.evaluator.environments.PairFrame.nil, env, globals)) != kazlist.theEmptyStream)
			{
				env = env.adjoin((Kablok.evaluator.environments.Frame)Qans.getHead());
				return Kablok.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return evaluator.Globals.FALSE;
		}
		
		public streams.Flowable m19042(sexprs.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
		public Kablok.evaluator.streams.Flowable z119039(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			// Applies m18160 to a one-element list holding m19040's value and forces every
			// solution, so its effects finish before the return value is built; the stream itself
			// is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19040).cross(Kablok.parser.sexpressions.compounds.Compound.consFunc, Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Calls m18164 with no arguments and passes that result alone to z118163. It then
			// conses that result in front of the constant xxxxx.z119041 to form the two-element
			// argument list for m18162, whose stream is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Kablok.parser.sexpressions.compounds.Compound.nil, null, globals).cross(sexprcomp.Compound.consFunc, Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).cross(sexprcomp.Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119041.cross(sexprcomp.Compound.consFunc, sexprcomp.Compound.nil)), null, globals);
		}
		public streams.Flowable m19038(sexprs.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
