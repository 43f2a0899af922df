/*
 * Answers any argument with a call built from environment values, because its first pattern
 * accepts every expression. apply binds the arguments to z118155 over the closure's env, and
 * dispatch tries matchFirstPattern before the default. On a match, applyMatchedRule runs m18160
 * for all its solutions and then returns the result of m18162.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NUMBERFMT : ClosureAtom
	{
		public com_ms_win32_NUMBERFMT(Environment env) : 
			base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return this.dispatch(env, globals);
		}
		public Flowable dispatch(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable res = null;
			// matchFirstPattern hands back PairFrame.nil, so this branch is taken unless that
			// frame is KStream.theEmptyStream, and only then are the default and Globals.FALSE
			// branches reached.
			if((res = this.matchFirstPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				return this.applyMatchedRule(env, globals);
			}
			else
				if((res = this.matchDefaultPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The default branch runs no rule and answers Compound.nil.
				env = env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable matchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable applyMatchedRule(Environment env, Globals globals)
		{
			// m18160 gets the value of z121297 as its single argument; every solution is forced
			// and discarded, so this call completes before the result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121297).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// m18164 is called with no arguments and its result passed alone to z118163; that
			// result and the constant m21298 form the two arguments of m18162.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21298).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts any expression by returning the given frame unchanged and adding no bindings.
		/// </summary>
		public Flowable matchFirstPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
