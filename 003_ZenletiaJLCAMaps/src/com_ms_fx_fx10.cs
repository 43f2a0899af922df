/*
 * Maps a call onto invoking the function bound to z180181 with no arguments. apply stores the
 * incoming list under m79940 through MUtils.mmpat, and evaluateRules matches the head of that
 * binding against matchFirstRule and then matchDefault. Both rules return their incoming frame
 * untouched, so the expression itself is never inspected.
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
	public class com_ms_fx_fx10 : ClosureAtom
	{
	

		public com_ms_fx_fx10(Environment env):base (env)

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

				// The adjoined frame is empty here, and z180181 is always applied to Compound.nil
				// whatever the arguments were.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Compound.nil,null, globals);
			

			}
			
			else if ((aux = matchDefault((Sexp) o, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{

	
				env = env.adjoin((Frame) aux.getHead());

				return Compound.nil;
			

			}
			

			// Reached only if both rules yield KStream.theEmptyStream.
			return Globals.FALSE;
			

		}



		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)

		{
return cframe;

  }



		/// <summary>
		/// Passes the given frame straight back, so this rule fails only when handed
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable matchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)

		{
return cframe;

  }



	
	}

}
