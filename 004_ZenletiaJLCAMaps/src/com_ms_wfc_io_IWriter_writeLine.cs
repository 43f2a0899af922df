/*
 * Defines a closure atom that matches its call arguments against a fixed pattern and passes the
 * resulting environment to z157183, whose Flowable becomes the result.
 */
namespace Zenletia.JLCA.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

	public partial class com_ms_wfc_io_IWriter_writeLine : ClosureAtom
	{
		public com_ms_wfc_io_IWriter_writeLine(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment penv = null;
			// Matches args against the pattern constant in the closure's captured env; penv holds
			// whatever environment mmpat returns.
			penv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp00_nmtq.xxxx.z153007, args, env);
			return z157183(penv, globals);
		}
	}

}
