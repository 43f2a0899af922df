/*
 * A closure whose apply step derives an environment from its call arguments, a stored pattern and
 * its captured environment, then passes that environment on to compute the result.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
	public partial class java_io_PrintWriter_write:ClosureAtom
	{
		/// <summary>
		/// The environment given here is the env that apply later passes to MUtils.mmpat.
		/// </summary>
		public java_io_PrintWriter_write(Environment env):base(env){}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Environment bindings = null;
				bindings = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721, args, env);
				// Only the environment from mmpat and the globals reach z127179; args and exp are
				// not used after this.
				return z127179(bindings, globals);
			}
	}
}
