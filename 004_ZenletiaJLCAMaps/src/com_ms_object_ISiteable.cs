/*
 * Matches the closure's arguments against the m4992 pattern, takes the head of the bound value,
 * and tries two clause tests in sequence. A test passes when its result is not the same object as
 * the shared empty stream. A pass on the first clause returns the m4996 binding from the extended
 * environment, a pass on the second returns Compound.nil, and otherwise Globals.FALSE is returned.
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

	public class com_ms_object_ISiteable : ClosureAtom
	{
		public com_ms_object_ISiteable(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// The match is made in the captured env field, and m5016 sees only the Environment
			// that results.
			Environment matched = MUtils.mmpat(xxxx.m4992, args, env);
			return m5016(matched, globals);
		}

		public Flowable m5016(Environment env, Globals globals)
		{
			Sexp expr230 = env.lookupVariable(xxxx.m4992).getHead();
			Flowable cframe231 = null;
			Frame nil232 = PairFrame.nil;
			// Casting both sides to object forces an identity check, so only the exact
			// KStream.theEmptyStream instance counts as a failed clause.
			if (((object)(cframe231 = z15017(expr230, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				// The head of the clause's stream becomes a Frame adjoined to env, and the m4996
				// lookup that follows reads from that extended environment.
				env = env.adjoin((Frame)(object)cframe231.getHead());
				return env.lookupVariable(xxxx.m4996);
			}
			else if (((object)(cframe231 = m5018(expr230, PairFrame.nil, env, globals))) != ((object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)cframe231.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Second clause test: returns the incoming frame as is and never reads expr.
		/// </summary>
		public Flowable m5018(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z15017(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
