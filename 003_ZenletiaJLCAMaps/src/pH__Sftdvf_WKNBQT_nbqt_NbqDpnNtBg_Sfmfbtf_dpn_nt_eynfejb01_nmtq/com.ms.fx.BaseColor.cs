/*
 * Binds the call's arguments to a pattern, then tries two match steps in turn on the head of the
 * bound value. If the first step succeeds, it extends the environment and calls the function bound
 * to xxxx.m79944. If only the second succeeds, the result is Compound.nil; if neither does, it is
 * Globals.FALSE. The partial class xxxxx here adds a public parameterless constructor.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq
{
	public partial class xxxxx
	{
	    public xxxxx() {}
	}
}


namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx;
	using Zenletia.Kablok.Runtime.utils;

	public class com_ms_fx_BaseColor : ClosureAtom
	{
		public com_ms_fx_BaseColor(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			// The environment returned by the pattern match, not the closure's own env, is what
			// m79942 reads from.
			bound = MUtils.mmpat(xxxx.m79940, args, env);
			return m79942(bound, globals);
		}
		public Flowable m79942(Environment env, Globals globals)
		{
			Sexp argument;
			Flowable result;
			argument = env.lookupVariable(xxxx.m79940).getHead();
			// Both match steps start from PairFrame.nil and return that frame as given, so the
			// branch taken depends on its comparison with KStream.theEmptyStream.
			result = z179943(argument, PairFrame.nil, env, globals);
			if (result != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(xxxx.m79944).apply(xxxxx.m1988.cross(Compound.consFunc, Compound.nil),null, globals);
			}
			else 
			{
				// Reached only when the first step yields the empty stream.
				result = z179945(argument, PairFrame.nil, env, globals);
				if (result != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)result.getHead());
					return Compound.nil;
				}
				else return Globals.FALSE;
			}
		}
		public Flowable z179943(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z179945(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
