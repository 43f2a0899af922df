/*
 * Makes a closure that matches its call arguments against a fixed pattern in its own environment,
 * then hands the resulting environment and the globals to Reduce.
 */
namespace Zenletia.JLCA.Maps
{
			
	public partial class com_ms_wfc_io_Writer_write:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_wfc_io_Writer_write(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment tempAux_57 = null;
			// The pattern comes from a static field on another class, and env is the inherited
			// environment rather than the caller's.
			tempAux_57 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp01_nmtq.xxxx.z158179, args, env);
			return Reduce(tempAux_57, globals);
		}
	}
}
