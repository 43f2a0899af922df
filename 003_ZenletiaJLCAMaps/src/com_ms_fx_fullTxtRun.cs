/*
 * Maps a call onto the value bound to m79988 and returns that value without applying it. apply
 * binds the arguments under m79940 through MUtils.mmpat. evaluateRules then tries matchFirstRule
 * and then matchDefault on the head of that binding, each starting from PairFrame.nil.
 */
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.parser.sexpressions;


using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps

{
	public class com_ms_fx_fullTxtRun : ClosureAtom
	{
	

		public com_ms_fx_fullTxtRun(Environment env):base (env)

		{
		
		}


		public override Flowable apply(Compound args, Flowable exp, Globals globals)

		{

			Environment matchEnv=null;



			matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);

			return evaluateRules(matchEnv, globals);

		}


		public Flowable evaluateRules(Environment env, Globals globals)

		{



		
		System.Object o = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			
			Flowable aux;
			Frame cframe = PairFrame.nil;
			
			if ((aux = matchFirstRule((Sexp) o, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{

	
				env = env.adjoin((Frame) aux.getHead());

				// The binding is returned as found, not applied to anything.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
			

			}
			
			else if ((aux = matchDefault((Sexp) o, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{

	
				env = env.adjoin((Frame) aux.getHead());

				return Compound.nil;
			

			}
			

			// Returned only if both rules yield KStream.theEmptyStream.
			return Globals.FALSE;
			

		}



		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)

		{
return cframe;

  }



		/// <summary>
		/// Returns the given frame unchanged, so matchDefault and the FALSE return are reached only
		/// if that frame is KStream.theEmptyStream.
		/// </summary>
		public Flowable matchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)

		{
return cframe;

  }



	
	}

}
