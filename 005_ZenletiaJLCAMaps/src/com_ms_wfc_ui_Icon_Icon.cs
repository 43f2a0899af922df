/*
 * Defines a closure that, when applied, matches its call arguments against an icon draw-image
 * pattern and passes the resulting environment, together with the globals, on to m29704.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public partial class com_ms_wfc_ui_Icon_Icon : ClosureAtom
	{
		/// <summary>
		/// The environment given here goes to the base closure; apply later passes it to the
		/// pattern match as env.
		/// </summary>
		public com_ms_wfc_ui_Icon_Icon(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment xxenv = null;
			// Only the arguments and the closure's env go into the match; globals are kept for the
			// m29704 call.
			xxenv = MUtils.mmpat(Zenletia.JLCA.Maps.Literals.DrawImagePatterns.IconPatterns.DrawImagePattern, args, env);
			return m29704(xxenv, globals);
		}
	}
}
