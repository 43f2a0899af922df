/*
 * Implements a callable closure that binds its arguments, tries two clause matchers on the head of
 * the bound value, and then either evaluates a body or returns a fixed result. apply binds args
 * against the pattern m12756 and hands the resulting environment to m17834. m17834 calls z117835
 * first and falls back to z117839 only when that yields KStream.theEmptyStream. After a
 * first-clause match, m17836 evaluates the body through functions looked up by name in the
 * extended environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_MINMAXINFO_X:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MINMAXINFO_X(Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		override public Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment a = null;
			// MUtils.mmpat binds the incoming argument list against the pattern m12756 in the
			// captured env, so m17834 can read m12756 back as a variable.
			a = Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m17834(a, globals);
		}
		public Kablok.Runtime.evaluator.streams.Flowable m17834(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is offered to the clauses below.
			Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Kablok.Runtime.evaluator.streams.Flowable b = null;
			Kablok.Runtime.evaluator.environments.Frame c = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// z117835 returns the frame it was given, so this branch is taken exactly when
			// PairFrame.nil is not the same object as theEmptyStream; ReferenceEquals compares
			// identity, not contents.
			if (Flowable.ReferenceEquals(b = z117835(a, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (Flowable.ReferenceEquals(b = z117839(a, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Both clauses failed, so the closure answers Globals.FALSE and no body runs.
					return Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)((Kablok.Runtime.evaluator.streams.Flowable)b.getHead()));
					// The fallback clause answers Compound.nil without running m17836.
					return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
			else
			{
				// The head of the match result is cast to a Frame and adjoined, so the body sees
				// the clause bindings layered over the argument bindings.
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)((Kablok.Runtime.evaluator.streams.Flowable)b.getHead()));
				return m17836(env, globals);
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable z117839(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Fallback clause: it adds no bindings and returns the incoming frame unchanged.
			return cframe;
		}
		public Kablok.Runtime.evaluator.streams.Flowable m17836(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the function bound to z112761 with a one-element list holding z117837; cross
			// with Compound.consFunc and a nil tail builds that list. forceAllSolutions drains the
			// call before the return expression runs, and its result is discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117837).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Returns z112763 applied to two items: m12764 applied to the result of calling
			// z112765 with no arguments, then the static xxxxx.m17838.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17838.cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Kablok.Runtime.evaluator.streams.Flowable z117835(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
