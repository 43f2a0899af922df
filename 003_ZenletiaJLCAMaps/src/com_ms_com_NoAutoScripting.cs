/*
 * Builds an environment from the arguments in apply and passes it to z117337, which takes the head
 * of m13096 and tries m17338 and then z117339 on it. The first non-empty match wins: m17338 leads
 * to the value of m13272, z117339 leads to Compound.nil, and otherwise Globals.FALSE comes back.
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
	
	public class com_ms_com_NoAutoScripting : ClosureAtom
	{
		public com_ms_com_NoAutoScripting(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env__ = null;
			// The value from MUtils.mmpat is cast straight to Environment, so a result of another
			// type throws here.
			env__ =(Environment)(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args, env));
			return z117337(env__,  globals);
		}
		
		public Flowable z117337(Environment env, Globals globals)
		{
			Sexp sx = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// m17338 returns the frame it is given, so this branch is taken unless PairFrame.nil
			// equals KStream.theEmptyStream.
			if ((match = m17338(sx, PairFrame.nil, env,globals)) != KStream.theEmptyStream)
			{
				// Adjoining first makes bindings from the match visible to the m13272 lookup.
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272)) ;
			}
			else if((match = z117339(sx,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Matches any input without binding anything, since it just returns cframe.
		/// </summary>
		public Flowable z117339(Sexp expr, Frame cframe,Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m17338(Sexp expr, Frame cframe,Environment env, Globals globals)
		{
			return cframe;
		}
	}
	
}
