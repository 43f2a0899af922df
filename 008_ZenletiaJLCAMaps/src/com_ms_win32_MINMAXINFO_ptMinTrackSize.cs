/*
 * Implements a callable closure that accepts the head of its bound argument only when it is a
 * compound with functor z112777 and exactly two arguments. apply binds args against the pattern
 * m12756 and passes the environment to m17814. m17814 runs the matcher chain m17816 → z117815,
 * which builds a frame binding z112773 and m12774 to the two arguments. On success that frame is
 * adjoined and z117814's body z117817 runs. On failure the fallback z117819 is tried, and the
 * closure returns Compound.nil or Globals.FALSE depending on that result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_MINMAXINFO_ptMinTrackSize:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MINMAXINFO_ptMinTrackSize(Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		override public Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment a = null;
			// The resulting environment holds m12756, which m17814 reads back as its input.
			a = Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m17814(a, globals);
		}
		public Kablok.Runtime.evaluator.streams.Flowable m17814(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is matched; any further elements are ignored here.
			Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Kablok.Runtime.evaluator.streams.Flowable b = null;
			Kablok.Runtime.evaluator.environments.Frame c = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A match fails by returning the shared KStream.theEmptyStream object, so identity
			// comparison is the failure test.
			if (Flowable.ReferenceEquals(b = m17816(a, c, env, globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (Flowable.ReferenceEquals(b = z117819(a, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Neither the functor clause nor the fallback matched.
					return Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)((Kablok.Runtime.evaluator.streams.Flowable)b.getHead()));
					// Fallback result: Compound.nil, and the body z117817 is skipped.
					return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
			else
			{
				// The head of the returned frame is adjoined, so z117817 can look up z112773 and
				// m12774 by name.
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)((Kablok.Runtime.evaluator.streams.Flowable)b.getHead()));
				return z117817(env, globals);
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable z117819(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Kablok.Runtime.evaluator.streams.Flowable m17816(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp has functor z112777; a non-null
			// result is reused as the checked expression.
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			{
				// cdr drops the functor, leaving only the argument list for the arity check.
				return z117815(((Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable z117815(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Arity must be exactly 2. For example, the argument list (a b) is accepted, while (a)
			// or (a b c) falls through to the empty stream.
			if (exp.Length() == 2)
			{
				// For (a b), this binds z112773 to a. Each addBinding result is reassigned, so
				// bindings accumulate on the returned frame.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding((Kablok.Runtime.evaluator.streams.Flowable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// Binds m12774 to the second argument, b in the example.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding((Kablok.Runtime.evaluator.streams.Flowable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				// Wrong arity is reported as a failed match, sending m17814 to its fallback
				// clause.
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable z117817(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the function bound to z112761 on a one-element list holding z117767, and
			// drains it with forceAllSolutions before the next step; the result is discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117767).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Calls the same z112761 function with m17768, in that order, after the first call has
			// completed.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17768).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Returns z112763 applied to two items: z112779 applied to the bound first argument
			// z112773, then the static xxxxx.m17818.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17818.cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
	}
}
