/*
 * Binds the call's arguments against the m4992 pattern, then tries two clause tests in order
 * against the matched value. The first test whose result is not the shared empty stream wins: its
 * frame is added to the environment and the m4996 binding or Compound.nil is returned. If neither
 * test passes, Globals.FALSE is returned.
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

	public class com_ms_object_Category : ClosureAtom
	{
		public com_ms_object_Category(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// mmpat receives the env captured at construction, and the Environment it returns is
			// the only one m4994 works from.
			Environment matched = MUtils.mmpat(xxxx.m4992, args, env);
			return m4994(matched, globals);
		}

		public Flowable m4994(Environment env, Globals globals)
		{
			Sexp expr218 = env.lookupVariable(xxxx.m4992).getHead();
			Flowable cframe219 = null;
			Frame nil220 = PairFrame.nil;
			// The casts to object make this a reference-identity test against the single
			// KStream.theEmptyStream instance, so any overloaded equality on these types is
			// bypassed.
			if (((object)(cframe219 = z14995(expr218, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				// The head of the stream returned by the test is used as the clause's frame and
				// layered onto env, so the lookup below can see its bindings.
				env = env.adjoin((Frame)(object)cframe219.getHead());
				return env.lookupVariable(xxxx.m4996);
			}
			else if (((object)(cframe219 = z14997(expr218, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)cframe219.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Second clause test: returns the frame it is given (PairFrame.nil from m4994) and never
		/// reads expr or env.
		/// </summary>
		public Flowable z14997(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z14995(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
