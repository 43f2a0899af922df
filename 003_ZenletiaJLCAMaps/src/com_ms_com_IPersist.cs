/*
 * Acts as a callable closure in the Kablok runtime. apply binds the argument list to xxxx.m13096
 * through MUtils.mmpat, and MatchTemplate tests the head of that binding with MatchFirstOption and
 * then MatchDefault, each starting from PairFrame.nil. When the first option's result is not
 * KStream.theEmptyStream, its frame is adjoined and the function bound to xxxx.m13100 is called
 * with a fixed one-element list. The default branch yields Compound.nil, and Globals.FALSE is
 * returned when no option matches.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_IPersist:ClosureAtom
	{
		
		public com_ms_com_IPersist(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			environment = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
			return MatchTemplate(environment, globals);
		}
		
		/// <summary> Helper function to follow templates with multiple options specified.
		/// </summary>
		public Flowable MatchTemplate(Environment env, Globals globals)
		{
			// expr is the head of what mmpat bound to m13096; it is the only input the options
			// see.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable solution = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((solution = MatchFirstOption(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				// Crossing the constant xxxxx.z116385 with Compound.nil through Compound.consFunc
				// forms the single-element argument list for the m13100 function. null fills
				// apply's exp parameter and globals is passed through.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z116385).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals);
			}
			else if ((solution = MatchDefault(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The default's frame is adjoined only for consistency with the first branch,
				// since Compound.nil is returned without any lookup.
				env = env.adjoin((Frame) solution.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public  Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame it was given, PairFrame.nil, so whether the first branch runs rests on
		/// that frame differing from KStream.theEmptyStream.
		/// </summary>
		public  Flowable MatchFirstOption(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
