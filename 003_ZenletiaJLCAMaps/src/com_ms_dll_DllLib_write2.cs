/*
 * Matches a call's argument compound against a fixed pattern, then passes the resulting
 * environment and the globals to z166209 and returns the flowable it produces.
 */
namespace Zenletia.JLCA.Maps
{
	
	public partial class com_ms_dll_DllLib_write2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The base class keeps env, and apply later uses it for the pattern match.
		/// </summary>
		public com_ms_dll_DllLib_write2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
			base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment result = null;
			// The match runs against the environment captured at construction, not one supplied by
			// the caller.
			result = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
			
			return z166209(result, globals);
		}
	}
}
