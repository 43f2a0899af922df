/*
 * Evaluator closure that handles a call by matching its argument list against one fixed pattern,
 * then passing the resulting environment and the globals to m26960, whose result it returns.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
	public partial class java_io_PrintWriter_println:ClosureAtom
	{
		/// <summary>
		/// The given environment goes to the base closure, and apply later reads it as env during
		/// matching.
		/// </summary>
		public java_io_PrintWriter_println(Environment env):
			base(env)
		{
		}
       
		
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment e1 = null;
			// Matches args against pattern z126721 in the closure's environment, and e1 takes
			// whatever environment mmpat returns.
			e1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721, args, env);
			return m26960(e1, globals);
		}
	}
}
