/*
 * Works as a closure that matches its arguments against the m4992 pattern and dispatches over two
 * clauses. Each clause test gets the matched head and an empty PairFrame. The first test whose
 * result is a different object from the empty stream extends the environment and decides the
 * reply: the m4996 binding, or Compound.nil. Globals.FALSE is returned when neither test passes.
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

	public class com_ms_object_IServiceObjectProvider : ClosureAtom
	{
		public com_ms_object_IServiceObjectProvider(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Pattern matching starts from the environment captured in the constructor, and its
			// result is handed whole to m5002.
			Environment matched = MUtils.mmpat(xxxx.m4992, args, env);
			return m5002(matched, globals);
		}

		public Flowable m5002(Environment env, Globals globals)
		{
			// Only the head of the m4992 binding is tested by the clauses.
			Sexp expr224 = env.lookupVariable(xxxx.m4992).getHead();
			Flowable cframe225 = null;
			Frame nil226 = PairFrame.nil;
			// This is a reference comparison through object, so only the exact empty-stream
			// instance counts as failure.
			if (((object)(cframe225 = z15003(expr224, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				// The stream's head is cast to Frame and adjoined, so the m4996 lookup that
				// follows runs in the extended environment.
				env = env.adjoin((Frame)(object)cframe225.getHead());
				return env.lookupVariable(xxxx.m4996);
			}
			else if (((object)(cframe225 = m5004(expr224, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)cframe225.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Clause test that returns its frame argument unchanged and ignores expr and env.
		/// </summary>
		public Flowable m5004(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z15003(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
