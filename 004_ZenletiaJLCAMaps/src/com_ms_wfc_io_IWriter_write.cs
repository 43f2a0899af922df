/*
 * A closure atom whose apply matches the call's argument compound against a fixed pattern, then
 * passes the environment from that match, together with globals, to m57032, whose result becomes
 * the call's result.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	
	public partial class com_ms_wfc_io_IWriter_write : ClosureAtom
	{
		public com_ms_wfc_io_IWriter_write(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment envmpat = null;
			// The match is made with the closure's captured env, not with a caller's environment.
			envmpat = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp00_nmtq.xxxx.z153007,args,env);
			return m57032(envmpat,globals);
		}
	}
}
