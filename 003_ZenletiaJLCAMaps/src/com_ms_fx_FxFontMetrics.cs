/*
 * Implements a closure that binds its call arguments to the pattern m79940 and then tries two
 * matchers, in order, on the head of the value bound there. apply does the binding and hands the
 * new environment to z183089, which does the dispatch. A hit on m83090 returns the value of
 * m79988. A hit on z183091 returns Compound.nil. No hit returns Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public class com_ms_fx_FxFontMetrics : ClosureAtom
	{
		public com_ms_fx_FxFontMetrics(Environment env): 
			base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The arguments are matched against base.env rather than any caller environment.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, base.env);
			return z183089(env, globals);
		}

		public Flowable z183089(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;
			// m83090 is tried first, and z183091 runs only when m83090 yields the empty stream.
			if ((frame = m83090(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The head frame of the match is adjoined before the lookup, so its bindings take
				// part in resolving m79988.
				env = env.adjoin((Frame)frame.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
			}
			else if ((frame = z183091(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z183091(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m83090(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Hands back cframe untouched, so the caller's test passes exactly when the frame it
			// supplied is not the empty stream.
			return cframe;
		}
	}
}
