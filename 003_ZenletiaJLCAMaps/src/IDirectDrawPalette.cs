/*
 * Implements a callable closure that binds its argument list to a variable in its captured
 * environment, then picks a result by trying two matchers in order on the head of that list. Both
 * matchers return the frame they are given. If the first one matches, the closure calls a function
 * from the environment. If only the second matches, it yields an empty list, and if neither
 * matches it returns false.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_directX_IDirectDrawPalette:ClosureAtom
	{
		public com_ms_directX_IDirectDrawPalette(Environment env):base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnvironment = this.env;
			// m60894 reads the arguments back under this same variable, so it must receive the
			// environment that mmpat returns.
			newEnvironment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, newEnvironment);
			return m60894(newEnvironment, globals);
		}
		
		
		public Flowable m60894(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable match;

			Frame frame = PairFrame.nil;
			if ((object) (match = z160895(expression, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// This calls the function bound to m60896 with a one-element argument list that
				// holds the constant z160897.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z160897).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
			}
			else if ((object) (match = m60898(expression, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		
		public Flowable m60898(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		public Flowable z160895(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
