/*
 * Implements a closure that binds its call arguments against the pattern in xxxx.m77840, then
 * tries two clauses in order on the head of that binding. apply builds the argument environment on
 * top of the closure's own, and m77842 runs each clause test with the empty PairFrame, adjoining
 * whatever frame the test yields. The first clause, run by m77844, calls z177845 for its effect
 * and then returns the result of a nested call chain. The second returns the empty compound.
 * Globals.FALSE is returned only if both tests yield the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_dxmedia_StaticsBase  : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public com_ms_dxmedia_StaticsBase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
			{
				}
		
		/// <summary>
		/// args is matched as a whole by MUtils.mmpat against the m77840 pattern in this closure's
		/// environment, and the resulting environment is the only state passed on to m77842.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			
			
			
			
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, this.env);
			return this.m77842(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77842(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each clause test below inspects only this head of the value bound to m77840.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// z177843 returns the frame it is given unchanged, so this branch is taken unless the
			// empty PairFrame equals the empty stream.
			if ((b = this.z177843(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the test result is adjoined so the clause body sees the test's
				// bindings over the matched arguments.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead());
				return this.m77844(env, globals);
			}
			else
				if ((b = this.m77850(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead());
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77850(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// First clause body: the effect call must finish before the returned chain is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77844(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions drives the z177845 call to completion and its result is dropped.
			// The argument list is the value of m77846 crossed onto nil with consFunc, a
			// one-element list.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177845).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77846).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Built innermost first: z177849 gets an empty argument list, its result is the sole
			// argument of m77848, and that result followed by xxxxx.m66822 forms the two-element
			// argument list whose z177847 call is returned.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177849).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m66822).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177843(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
