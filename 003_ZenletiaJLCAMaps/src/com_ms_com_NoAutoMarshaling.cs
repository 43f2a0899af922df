/*
 * Turns the argument list into an environment in apply, then m17330 reads the head of m13096 and
 * tries two match methods in order. A match from z117331 returns the value bound to m13272, a
 * match from m17332 returns Compound.nil, and Globals.FALSE is returned when neither gives a
 * non-empty result.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
  	using Zenletia.Kablok.Runtime.matcher;
	
	public class com_ms_com_NoAutoMarshaling : ClosureAtom
	{
		public com_ms_com_NoAutoMarshaling(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env__ = null;
			// The result of MUtils.mmpat over key m13096, the raw args and the captured env is
			// cast to Environment, so anything else it yields makes the cast throw.
			env__ =(Environment)(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args, env));
			return m17330(env__,  globals);
		}
		
		public Flowable m17330(Environment env, Globals globals)
		{
			Sexp sx = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// z117331 hands back PairFrame.nil unchanged, so this branch wins whenever that frame
			// differs from KStream.theEmptyStream.
			if ((match = z117331(sx, PairFrame.nil, env,globals)) != KStream.theEmptyStream)
			{
				// The matched frame is adjoined before the lookup so m13272 resolves with any
				// bindings the match produced.
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272)) ;
			}
			else if((match = m17332(sx,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression and adds no bindings; it only returns cframe.
		/// </summary>
		public Flowable m17332(Sexp expr, Frame cframe,Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z117331(Sexp expr, Frame cframe,Environment env, Globals globals)
		{
			return cframe;
		}
	}
	
}
