/*
 * A closure atom for the Kablok evaluator: when applied, it matches the call's arguments against
 * the add-items pattern within its captured environment, then passes the resulting bindings and
 * the globals to z158401 to produce the returned Flowable.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps.Mappings;

namespace Zenletia.JLCA.Maps
{
public partial class com_ms_wfc_util_List_addItems : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	
	/// <summary>
	/// The environment given here is held by the base class, and apply reads it back as env when
	/// matching.
	/// </summary>
	public com_ms_wfc_util_List_addItems(Environment env):base(env)
	{}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment bindings = null;
		bindings = MUtils.mmpat(AddItemsPatternSet.FormatPatterns.AddItemsPattern, args, env);
		return z158401(bindings, globals);
	}
}
}
