/*
 * Implements a closure that binds its arguments to m79940 and dispatches on the head of that
 * binding through m83110. Unlike a plain lookup, its first branch calls a function: a hit on
 * z183111 applies the value of m79944 to an argument list built from m83112. A hit on z183113
 * returns Compound.nil instead. A miss on both returns Globals.FALSE.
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

	public class com_ms_fx_FxGraphicMetaFile : ClosureAtom
	{
		public com_ms_fx_FxGraphicMetaFile(Environment env): 
			base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, base.env);
			return m83110(env, globals);
		}

		public Flowable m83110(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;
			// z183111 is tested before z183113, so only one branch ever runs.
			if ((frame = z183111(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				// The frame is adjoined first, so m79944 is resolved with its bindings. The
				// argument is made by crossing the constant m83112 with Compound.consFunc and
				// Compound.nil, and null is passed as the expression argument.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m83112).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
			}
			else if ((frame = z183113(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z183113(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z183111(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns cframe as given.
			return cframe;
		}
	}
}
