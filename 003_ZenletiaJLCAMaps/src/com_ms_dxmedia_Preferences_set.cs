/*
 * Matches a call's arguments against a fixed pattern within the closure's captured environment,
 * then hands the resulting environment and the globals to m70774, whose value becomes the call's
 * result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;



namespace Zenletia.JLCA.Maps
{
	
	public partial class com_ms_dxmedia_Preferences_set:ClosureAtom
	{
		
		public com_ms_dxmedia_Preferences_set(Environment env) : base(env)
		{
			
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// The match result is passed on without a check, so m70774 receives it even when it is
			// null.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return m70774(matchEnv, globals);
		}
	}
}
