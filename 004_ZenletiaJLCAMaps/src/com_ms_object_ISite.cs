/*
 * Closure that pattern-matches its arguments against m4992 and runs a two-clause dispatch over the
 * head of the match. Clauses are tried in order with an empty PairFrame. The first result that is
 * not the empty-stream object extends the environment and selects the answer: the m4996 binding
 * for the first clause, or Compound.nil for the second. Globals.FALSE is the fallback when no
 * clause passes.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_sfo_pckfdu00_nmtq.xxxx;

	public class com_ms_object_ISite : ClosureAtom
	{
		public com_ms_object_ISite(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// The captured env is the starting point for the match, and z15009 receives the
			// environment mmpat produces.
			Environment matched = MUtils.mmpat(xxxx.m4992, args, env);
			return z15009(matched, globals);
		}

		public Flowable z15009(Environment env, Globals globals)
		{
			Sexp expr227 = env.lookupVariable(xxxx.m4992).getHead();
			Flowable cframe228 = null;
			Frame nil229 = PairFrame.nil;
			// Comparing through object checks identity with the shared KStream.theEmptyStream, not
			// value equality.
			if (((object)(cframe228 = m5010(expr227, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				// The clause frame is the head of the returned stream, and adjoining it comes
				// before the m4996 lookup so that lookup sees those bindings.
				env = env.adjoin((Frame)(object)cframe228.getHead());
				return env.lookupVariable(xxxx.m4996);
			}
			else if (((object)(cframe228 = z15011(expr227, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)cframe228.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable z15011(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// First clause test: hands back the frame passed in, here PairFrame.nil, without
		/// inspecting expr.
		/// </summary>
		public Flowable m5010(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
