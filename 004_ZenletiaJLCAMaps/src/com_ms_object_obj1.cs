/*
 * Pattern-matches the closure's arguments on m4992, then runs a two-clause dispatch over the head
 * of the matched value. Unlike a plain lookup, the first clause invokes the function bound to
 * m5032 with no arguments and returns whatever that call produces. The second clause returns
 * Compound.nil. Globals.FALSE is returned when both clause results are the shared empty-stream
 * object.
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

	public class com_ms_object_obj1 : ClosureAtom
	{
		public com_ms_object_obj1(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// The match begins in the captured env, and m5030 receives the environment mmpat
			// produces.
			Environment matched = MUtils.mmpat(xxxx.m4992, args, env);
			return m5030(matched, globals);
		}

		public Flowable m5030(Environment env, Globals globals)
		{
			Sexp expr422 = env.lookupVariable(xxxx.m4992).getHead();
			Flowable cframe423 = null;
			Frame nil424 = PairFrame.nil;
			// The comparison is by reference through object, so the clause fails only on the exact
			// KStream.theEmptyStream instance.
			if (((object)(cframe423 = z15031(expr422, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)cframe423.getHead());
				// The m5032 binding is fetched from the extended environment and applied with
				// Compound.nil as its argument list, null as exp and the caller's globals, so its
				// result becomes this closure's result.
				return env.lookupVariable(xxxx.m5032).apply(Compound.nil, null, globals);
			}
			else if (((object)(cframe423 = z15033(expr422, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)cframe423.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable z15033(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// First clause test: returns the frame it receives, PairFrame.nil from m5030, without
		/// examining expr.
		/// </summary>
		public Flowable z15031(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
