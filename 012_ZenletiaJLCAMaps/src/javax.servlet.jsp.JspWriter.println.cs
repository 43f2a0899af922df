/*
 * Provides a callable closure whose apply step matches the incoming argument compound against a
 * fixed pattern, using the environment captured at construction. It then passes the resulting
 * environment and the globals to m76634 and returns that result unchanged.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public partial class javax_servlet_jsp_JspWriter_println : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// The environment given here is handed to the base closure and is later used as the
		/// matching scope in apply.
		/// </summary>
		public javax_servlet_jsp_JspWriter_println(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{

		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment data = null;
			// mmpat receives the args and the captured env. Its environment result and globals are
			// the only values passed on; exp is not used.
			data = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176273, args, env);
			return m76634(data,globals);
		}

	}
}
