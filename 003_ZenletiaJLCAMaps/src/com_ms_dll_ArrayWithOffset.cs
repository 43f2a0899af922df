/*
 * Resolves a call by matching its arguments against the pattern key m64544 and then picking one of
 * three results. apply binds the arguments in a match environment and passes it to m64546. m64546
 * reads the head bound under that key and tries two helpers in order. The first result that is not
 * the empty stream is joined to the environment: the first helper leads to applying the function
 * bound under m64548, the second to nil, and failing both gives FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_dll_ArrayWithOffset : ClosureAtom
	{
		public com_ms_dll_ArrayWithOffset(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
			return  m64546(matchEnv, globals);
		}
		
		public Flowable m64546(Environment env, Globals globals)
		{ 
			Sexp exprRightPart = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
			Flowable flow = null;
			Frame cframe = PairFrame.nil;
			// z164547 returns the frame it receives without reading expr, so this test compares
			// PairFrame.nil with the empty stream.
			if ((flow = z164547(exprRightPart, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)flow.getHead());
				// Crossing z164549 with consFunc onto nil builds a one-element argument list, and
				// that list is passed to the function bound under m64548.
				return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z164549).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
			}
			else 
				if ((flow = m64550(exprRightPart, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)flow.getHead());
				return  Compound.nil;
			}
			else 
				return  Globals.FALSE;
				
		}
		
		/// <summary>
		/// Like z164547, this helper returns the frame it receives unchanged.
		/// </summary>
		public Flowable m64550(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z164547(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
