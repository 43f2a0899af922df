/*
 * Closure whose apply matches its arguments against m4992 and then picks one of two clauses over
 * the head of that binding. Each clause test is called with PairFrame.nil. The first test whose
 * result is not identical to KStream.theEmptyStream has its frame adjoined, and the result is the
 * m4996 binding or Compound.nil. If no clause passes, the result is Globals.FALSE.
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

	public class com_ms_object_MetaObject : ClosureAtom
	{
		public com_ms_object_MetaObject(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Matching uses the environment captured when the closure was built, and z15023 works
			// only from the Environment that is returned.
			Environment matched = MUtils.mmpat(xxxx.m4992, args, env);
			return z15023(matched, globals);
		}

		public Flowable z15023(Environment env, Globals globals)
		{
			Sexp expr233 = env.lookupVariable(xxxx.m4992).getHead();
			Flowable cframe234 = null;
			Frame nil235 = PairFrame.nil;
			// The object casts make this a reference test, so only the one shared empty-stream
			// instance means the clause failed.
			if (((object)(cframe234 = m5024(expr233, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				// Adjoining the head of the stream as a Frame comes before the lookup, which
				// depends on the clause's bindings being visible.
				env = env.adjoin((Frame)(object)cframe234.getHead());
				return env.lookupVariable(xxxx.m4996);
			}
			else if (((object)(cframe234 = z15025(expr233, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)cframe234.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Clause test that returns its frame argument as given and does not consult expr or env.
		/// </summary>
		public Flowable z15025(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m5024(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
