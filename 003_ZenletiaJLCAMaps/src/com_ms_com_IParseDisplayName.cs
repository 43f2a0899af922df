/*
 * Acts as a callable closure in the Kablok runtime. apply matches the argument list against the
 * pattern variable xxxx.m13096 with MUtils.mmpat and hands the resulting environment to
 * MatchTemplate. MatchTemplate tries MatchFirstOption and then MatchDefault, and adjoins the frame
 * of the first result that is not KStream.theEmptyStream before producing a value. The first
 * option yields the value bound to xxxx.m13272, the default yields Compound.nil, and Globals.FALSE
 * is returned when neither matches.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_IParseDisplayName:ClosureAtom
	{
		
		public com_ms_com_IParseDisplayName(Environment env):base(env)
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
			// The head of the value bound to m13096 is the expression that both options are tested
			// against.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable solution = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((solution = MatchFirstOption(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the option's frame makes its bindings visible to the lookup that
				// follows.
				env = env.adjoin((Frame) solution.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);
			}
			else if ((solution = MatchDefault(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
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
		/// Returns the frame it was given, which is PairFrame.nil here, so the branch taken depends
		/// on how that frame compares with KStream.theEmptyStream.
		/// </summary>
		public  Flowable MatchFirstOption(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
