/*
 * Matches one argument against clauses in order and returns the result of the first that matches.
 * The first clause applies the closure bound to m60896 to the constant xxxxx.m61060, the second
 * yields an empty list, and Globals.FALSE is returned when neither matches. apply stores the
 * incoming arguments under m60892, and m61058 reads that binding back before testing each clause's
 * matcher.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

	public class com_ms_directX_IDirectDrawSurface : ClosureAtom
	{
		public com_ms_directX_IDirectDrawSurface(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(xxxx.m60892, args, this.env);
			return m61058(env, globals);
		}
		public Flowable m61058(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.m60892).getHead();
			Flowable cframe = null;
			Frame cframe0 = PairFrame.nil;
			// z161059 ignores expr and hands back the frame it was given, so this test depends
			// only on whether PairFrame.nil differs from KStream.theEmptyStream.
			if ((cframe = z161059(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return env.lookupVariable(xxxx.m60896).apply(xxxxx.m61060.cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((cframe = z161061(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable z161061(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z161059(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

	}
}
