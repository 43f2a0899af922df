/*
 * Implements a callable closure that matches its arguments against the pattern variable m12756 and
 * then dispatches on the first value bound there. If that value passes the functor check against
 * z112777 and has exactly two more elements, those elements are bound to z112773 and m12774, and
 * m17926 computes the result from them. Otherwise a catch-all clause yields Compound.nil, or
 * Globals.FALSE if that clause fails too. All matching state is passed along in environments and
 * frames; the class declares no fields of its own.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MINMAXINFO_X_ptMinTrackSize_y
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MINMAXINFO_X_ptMinTrackSize_y(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}

		/// <summary>
		/// Entry point for the evaluator: MUtils.mmpat matches args against m12756 within the
		/// closure's env, giving the environment that z117923 reads from.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment matchedEnv = null;
			matchedEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return z117923(matchedEnv, globals);
		}

		/// <summary>
		/// Tries the clauses in order, the functor clause z117925 and then the catch-all m17928;
		/// each starts from the empty PairFrame.nil, so no bindings pass between clauses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117923(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// matcher equation variable
			Sexp self = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A result other than theEmptyStream means the two-element match succeeded; its head
			// is adjoined as a new frame so that m17926 can find z112773.
			if ((matchResult = z117925(self, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead());
				return m17926(env, globals);
			}
			else
			{
				// The fallback clause binds nothing, so this branch returns Compound.nil unless
				// m17928's frame compares equal to the empty stream.
				if ((matchResult = m17928(self, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead());
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
				{
					// Reached only when both clauses return theEmptyStream.
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		}

		/// <summary>
		/// Catch-all clause: ignores expr, env and globals and returns the frame it was given as it
		/// is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17928(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Body of the matched clause; it must run only after the frame from m17924 has been
		/// adjoined, because it reads z112773 from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17926(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies z112761 to an argument list built from the value of z117837 and forces every
			// solution; the value it returns is discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117837).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is z112763 applied to a list whose first element is z112779 applied to
			// the value bound to z112773, followed by the constant z117927.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117927).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp fails the check against z112777; the
		/// empty stream returned then makes z117923 try the next clause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z117925(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			{
				// Only the elements after the head are passed on to be bound.
				return m17924(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the remaining elements to names by position in cframe and returns the extended
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m17924(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exact length check: for the rest (a b), z112773 gets a and m12774 gets b, while (a)
			// or (a b c) fails with the empty stream.
			if (exp.Length() == 2)
			{
				// Each addBinding result is reassigned, so the second binding goes into the frame
				// that already holds the first.
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
