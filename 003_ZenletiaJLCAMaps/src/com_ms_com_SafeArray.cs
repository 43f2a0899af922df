/*
 * Binds the arguments into an environment in apply, then m17344 matches the head of m13096 against
 * two patterns in turn. On the first match it calls whatever m13100 is bound to with the single
 * constant xxxxx.m17346; on the second it returns Compound.nil; failing both gives Globals.FALSE.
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
	
	public class com_ms_com_SafeArray : ClosureAtom
	{
		public com_ms_com_SafeArray(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env__ = null;
			env__ =(Environment)(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args, env));
			return m17344(env__,  globals);
		}
		
		public Flowable m17344(Environment env, Globals globals)
		{
			Sexp sx = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// z117345 passes PairFrame.nil straight back, so this branch runs unless that frame is
			// KStream.theEmptyStream.
			if ((match = z117345(sx, PairFrame.nil, env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Crossing xxxxx.m17346 onto Compound.nil with Compound.consFunc builds a
				// one-element argument list for m13100; null is passed as the exp argument and the
				// result is returned as is.
				return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m17346) .cross((InternalFunction)Compound.consFunc,((Flowable)Compound.nil)),((Flowable) null), globals) ;
			}
			else if((match = z117347(sx,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
				// Reached only when z117345 gives the empty stream; the frame is adjoined but
				// nothing is looked up before returning Compound.nil.
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable z117347(Sexp expr, Frame cframe,Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Ignores expr, env and globals and returns cframe without adding bindings.
		/// </summary>
		public Flowable z117345(Sexp expr, Frame cframe,Environment env, Globals globals)
		{
			return cframe;
		}
	}
	
}
