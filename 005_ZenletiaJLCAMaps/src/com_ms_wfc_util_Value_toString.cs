/*
 * Applies a closure by matching its argument compound against a pattern in the captured
 * environment, then passing the resulting bindings and the globals to m62404, whose return value
 * becomes the result.
 */
using System;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;

	using Zenletia.JLCA.Maps.Mappings;

	public partial class com_ms_wfc_util_Value_toString:ClosureAtom  {
	public com_ms_wfc_util_Value_toString(Environment env):base(env) { }
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Environment bindings = null;
		// Only args and env decide the bindings. Whatever the match returns, including null, goes
		// to m62404 unchanged.
		bindings = MUtils.mmpat(AddItemsPatternSet.FormatPatterns.AddItemsPattern,args,env);
		return m62404(bindings,globals);
	}
}
}
