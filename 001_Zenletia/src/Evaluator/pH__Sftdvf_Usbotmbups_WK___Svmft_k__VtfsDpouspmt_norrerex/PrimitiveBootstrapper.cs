/*
 * Fills an evaluator environment with its starting bindings. PrimitiveBootstrapper.initialize
 * first passes the environment to PrimitiveInitializer, then forces the value returned by
 * CreateNilStream, then binds a fixed series of closure objects to six symbols from SymbolAtoms.
 * It forces the result of each defineVariable call before making the next one. Every closure is
 * constructed with the same env and globals that initialize receives. The steps always run in the
 * same order within one call, and the method returns a constant.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
/// <summary>
/// Declares no fields of its own. All of its work is done on the Environment and Globals handed to
/// initialize, and CreateNilStream only touches Compound.nil.
/// </summary>
public class PrimitiveBootstrapper: Zenletia.Kablok.Runtime.utils.FileBase
{
/// <summary>
/// Makes 57 defineVariable calls over six symbols: SelectPropertyAttributesSymbol gets 40 (indices
/// 0 to 3 of ten closure types), GroupClassAttributesSymbol 6, AnalizeClassInfoSymbol 5, and each
/// AddAttribute symbol and ComparePropertyNamesSymbol 2. Every constructor gets an index from 0 to
/// 3 plus the same env and globals. Some types split their indices across symbols; for example,
/// PatternMatchClosure 0 and 1 go to GroupClassAttributesSymbol and 2 and 3 to
/// AnalizeClassInfoSymbol. Each result is cast to Sexp, which throws InvalidCastException for any
/// other type, and is forced before the next definition starts.
/// </summary>
public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Runs before anything else, so the primitives are already in env when the nil step and the
// closure definitions below are run against it.
PrimitiveInitializer.initializeprimitives(env);
// The returned value is forced here and then discarded. Because CreateNilStream returns
// Compound.nil, this forces nil once more after the forty passes made inside that method.
CreateNilStream(env, globals).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.AddAttributeToPropertiesSymbol, new AppendClosure(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.AddAttributeToPropertiesSymbol, new AppendClosure(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.AddAttributeToEventsSymbol, new AppendClosure(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.AddAttributeToEventsSymbol, new AppendClosure(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new SpecialFormClosure(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new SpecialFormClosure(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new SpecialFormClosure(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new SpecialFormClosure(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new LogicClosure(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new LogicClosure(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new LogicClosure(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new LogicClosure(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new Zenletia.Evaluator.UserControlRules.MatchClosure(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new Zenletia.Evaluator.UserControlRules.MatchClosure(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new Zenletia.Evaluator.UserControlRules.MatchClosure(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new Zenletia.Evaluator.UserControlRules.MatchClosure(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new RuleClosure2(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new RuleClosure2(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new RuleClosure2(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new RuleClosure2(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure3(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure3(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure3(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure3(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new SyntaxRuleClosure(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new SyntaxRuleClosure(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new SyntaxRuleClosure(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new SyntaxRuleClosure(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new Zenletia.Evaluator.UserControlsRules.RuleClosure(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new Zenletia.Evaluator.UserControlsRules.RuleClosure(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new Zenletia.Evaluator.UserControlsRules.RuleClosure(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new Zenletia.Evaluator.UserControlsRules.RuleClosure(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new PatternRuleClosure(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new PatternRuleClosure(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new PatternRuleClosure(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new PatternRuleClosure(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure2(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure2(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure2(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.SelectPropertyAttributesSymbol, new QueryClosure2(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.GroupClassAttributesSymbol, new BootstrapStreamTwelve(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.GroupClassAttributesSymbol, new BootstrapStreamTwelve(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.GroupClassAttributesSymbol, new BootstrapStreamTwelve(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.GroupClassAttributesSymbol, new BootstrapStreamTwelve(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.GroupClassAttributesSymbol, new PatternMatchClosure(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.GroupClassAttributesSymbol, new PatternMatchClosure(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.AnalizeClassInfoSymbol, new PatternMatchClosure(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.AnalizeClassInfoSymbol, new PatternMatchClosure(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.AnalizeClassInfoSymbol, new PatternClosure(0, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.AnalizeClassInfoSymbol, new PatternClosure(1, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.AnalizeClassInfoSymbol, new PatternClosure(2, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.ComparePropertyNamesSymbol, new PatternClosure(3, env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolAtoms.ComparePropertyNamesSymbol, new Zenletia.JLCA.UserControls.JoinClosure(0, env, globals))).forceAllSolutions();
// The value is 1 whatever the steps above did, so it tells a caller nothing about which
// definitions were made or what forcing them produced.
return 1;
}

/// <summary>
/// Forces Compound.nil in a loop and then returns that same nil object. The returned value is the
/// same however many passes the loop makes, and the env and globals arguments play no part in it.
/// </summary>
public Flowable CreateNilStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Runs exactly 40 passes, with step going from 0 to 39. Each pass casts the same Compound.nil to
// Sexp and forces it, so changing the bound only changes how many times nil is forced, not what
// the method returns.
for (int step = 0; step < 40; step++)
{
((Sexp)Compound.nil).forceAllSolutions();
}
// Returned as a Flowable; initialize then forces it a final time and does not keep the result.
return Compound.nil;
}
}
}
