/*
 * Defines a closure atom that matches its call arguments against a stored pattern and passes the
 * resulting environment, with the globals, to m28848.
 */
namespace Zenletia.JLCA.Maps
{
	using Environment		= Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using MUtils			= Zenletia.Kablok.Runtime.matcher.MUtils;
	using Flowable			= Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using ClosureAtom		= Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound			= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

	#region pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq
	public partial class java_io_Writer_write : ClosureAtom 
	{
		public java_io_Writer_write (Environment env):base (env) {}
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Environment matched=null;
			// The match runs against the environment captured when the closure was constructed.
			matched=MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721, args, env);
			// The result of m28848 is returned directly as the closure's value.
			return m28848(matched, globals);
		}
	} 
	#endregion
}
