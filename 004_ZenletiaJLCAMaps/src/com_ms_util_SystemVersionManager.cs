/*
 * A closure that binds its call arguments through MUtils.mmpat under m5618 and then runs a two-way
 * case on the bound term. Neither case0case0 nor case0case1 inspects the term; each returns the
 * frame it is given, PairFrame.nil. The outcome therefore depends only on whether that frame
 * differs from KStream.theEmptyStream. If it does, the first branch returns the value of z15641.
 * The second branch returns Compound.nil, and Globals.FALSE is reached only if both cases yield
 * the empty stream.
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
	public class com_ms_util_SystemVersionManager:ClosureAtom
	{
		public com_ms_util_SystemVersionManager(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matcherEnv = null;
			matcherEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, this.env);
			return case0(matcherEnv, globals);
		}
		public Flowable case0(Environment env, Globals globals)
		{
			Sexp term = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = case0case0(term, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The head of result is the frame of new bindings; adjoining it first is what lets
				// the lookup below see them.
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else if ((result = case0case1(term, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable case0case1(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable case0case0(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} 
	}
}
