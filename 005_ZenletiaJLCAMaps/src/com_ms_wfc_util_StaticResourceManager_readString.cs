/*
 * Matches a call's arguments against a fixed pattern from the mappings in the closure's captured
 * environment, then passes the resulting bindings and the globals to z160215, whose value becomes
 * the call's result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using System.Resources;
namespace Zenletia.JLCA.Maps
{
public partial class com_ms_wfc_util_StaticResourceManager_readString:ClosureAtom {
/// <summary>
/// The environment given here is stored by the base class as env, the scope that apply later
/// matches arguments in.
/// </summary>
public com_ms_wfc_util_StaticResourceManager_readString(Environment env):
base(env) { }
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment bindings= null;
// The match must run first, because z160215 receives its bindings.
bindings= MUtils.mmpat(Mappings.AddItemsPatternSet.FormatPatterns.AddItemsPattern,args, env);return z160215(bindings, globals);
}
}
}
