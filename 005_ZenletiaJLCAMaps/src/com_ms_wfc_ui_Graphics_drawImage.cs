/*
 * A closure atom that, when applied, matches its argument compound against DrawImagePattern and
 * passes the resulting bindings, with the globals, to z126691, returning its Flowable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
public partial class com_ms_wfc_ui_Graphics_drawImage : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{ 
	/// <summary>
	/// The environment goes to the base ClosureAtom, and apply later matches in it as env.
	/// </summary>
	public com_ms_wfc_ui_Graphics_drawImage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
	{
	}
	
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment bindings = null;
		// The match uses the closure's own env, not the caller's.
		bindings = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.Literals.IconPatterns.DrawImagePattern, args, env);
		// Bindings pass on unchecked, exactly as mmpat returned them.
		return z126691(bindings, globals);
	}
}
}
