/*
 * Fills an evaluator Environment with its starting bindings. EnvironmentBootstrap.initialize first
 * installs the primitives and forces the shared nil value through NilStream. It then makes one
 * long, fixed-order run of defineVariable calls, each binding a SymbolCatalog symbol either to
 * itself or to a newly built closure or stream object, and forces every result at once with
 * forceAllSolutions. All of these objects receive the same env and globals, so they share that
 * state with each other and with the caller. The order of the calls is part of the behaviour,
 * because several symbols are bound more than once and one binding is copied from a lookup.
 */
#region

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;

#endregion

namespace Zenletia.Evaluator.Grammar
{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex;
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex.SymbolCatalog;
	using ConditionalClosure = Zenletia.Evaluator.Rewriting.ConditionalClosure;
/// <summary>
/// Holds no fields of its own. Its two methods work only on the Environment and Globals passed in,
/// so every binding made here lands in the caller's Environment.
/// </summary>
public class EnvironmentBootstrap:FileBase
{
public  int initialize(Environment env, Globals globals) 
{
// Runs before any defineVariable call below, so every later binding and the BraceOperator lookup
// see an environment that already contains whatever initializeprimitives put there.
PrimitiveBootstrap.initializeprimitives(env);
// NilStream forces Compound.nil 40 times and then returns that same object. Calling
// forceAllSolutions on the return value forces it once more, so this line forces nil 41 times in
// total before any symbol is defined here.
NilStream(env, globals).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ArrayAccess,(Flowable)new CoreStream(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.MethodDecl,(Flowable)new CoreStream(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ArrayMarker,(Flowable)new CoreStream(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ArrayMarker,(Flowable)new CoreStream(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.IdMarker,(Flowable)new SpecialFormClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.OrderComs,(Flowable)new SpecialFormClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ClassDecl,(Flowable)new SpecialFormClosure(6,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ClassDecl,(Flowable)new ProgramClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.InterfaceDecl,(Flowable)new ProgramClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.AnonymousClass,(Flowable)SymbolCatalog.AnonymousClass)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.AnonymousClass,(Flowable)new RuleClosure2(0,env,globals))).forceAllSolutions();
((Sexp)new MacroDefinitions(env,globals)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.RemoveParen,(Flowable)new RuleClosure2(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.DotOperator,(Flowable)new RuleClosure2(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.DotOperator,(Flowable)new RuleClosure2(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.DotOperator,(Flowable)new QueryClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ChangeVarName,(Flowable)new QueryClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.IfKeyword,(Flowable)SymbolCatalog.IfKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.DoKeyword,(Flowable)SymbolCatalog.DoKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.WhileKeyword,(Flowable)SymbolCatalog.WhileKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ForKeyword,(Flowable)SymbolCatalog.ForKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.TryKeyword,(Flowable)SymbolCatalog.TryKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SwitchKeyword,(Flowable)SymbolCatalog.SwitchKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SeqKeyword,(Flowable)SymbolCatalog.SeqKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.TempBlock,(Flowable)SymbolCatalog.TempBlock)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SeqTransition,(Flowable)SymbolCatalog.SeqTransition)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.TempBlock,(Flowable)new QueryClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.TempBlock,(Flowable)new QueryClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.TempBlock,(Flowable)new PredicateStream(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.TempBlock,(Flowable)new PredicateStream(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SeqKeyword,(Flowable)new PredicateStream(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SeqTransition,(Flowable)new PredicateStream(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.IfKeyword,(Flowable)new StreamClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.DoKeyword,(Flowable)new StreamClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ForKeyword,(Flowable)new StreamClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ClassKeyword,(Flowable)SymbolCatalog.ClassKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ClassKeyword,(Flowable)new StreamClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SeqKeyword,(Flowable)new InterleavingClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SeqKeyword,(Flowable)new InterleavingClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SeqKeyword,(Flowable)new InterleavingClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SeqKeyword,(Flowable)new InterleavingClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SeqKeyword,(Flowable)new VectorStream(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.UnitType,(Flowable)SymbolCatalog.UnitType)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.UnitType,(Flowable)new VectorStream(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.UnitType,(Flowable)new VectorStream(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.UnitType,(Flowable)new VectorStream(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.FieldDecl,(Flowable)SymbolCatalog.FieldDecl)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.FieldDecl,(Flowable)new SyntaxRuleClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.AssignOperator,(Flowable)SymbolCatalog.AssignOperator)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.AssignOperator,(Flowable)new SyntaxRuleClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.AssignOperator,(Flowable)new SyntaxRuleClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.AssignOperator,(Flowable)new SyntaxRuleClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.LabelStatement,(Flowable)new PatternClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.LabelStatement,(Flowable)new PatternClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.LabelStatement,(Flowable)new PatternClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.LabelStatement,(Flowable)new PatternClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.LabelStatement,(Flowable)new ConjunctionClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.LabelStatement,(Flowable)new ConjunctionClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ConstantArray,env.lookupVariable(SymbolCatalog.BraceOperator))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.RedimKeyword,(Flowable)new ConjunctionClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.RedimKeyword,(Flowable)new ConjunctionClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.DotOperator,(Flowable)new ConditionalClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.CallExpr,(Flowable)SymbolCatalog.CallExpr)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.CallExpr,(Flowable)new ConditionalClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.DotOperator,(Flowable)new ConditionalClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.CastExpr,(Flowable)new ConditionalClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ValInArray,(Flowable)SymbolCatalog.ValInArray)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ValInArray,(Flowable)new AmbClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ValInArray,(Flowable)new AmbClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.FieldsDecl,(Flowable)SymbolCatalog.FieldsDecl)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.FieldsDecl,(Flowable)new AmbClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.InterfaceKeyword,(Flowable)SymbolCatalog.InterfaceKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.InterfaceKeyword,(Flowable)new AmbClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.NewModsMarker,(Flowable)SymbolCatalog.NewModsMarker)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.NewModsMarker,(Flowable)new ContinuationStream(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.IfKeyword,(Flowable)new ContinuationStream(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.WhileKeyword,(Flowable)new ContinuationStream(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ForKeyword,(Flowable)new ContinuationStream(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.DoKeyword,(Flowable)new RuleClosure(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ReturnNEmptyStrings,(Flowable)new RuleClosure(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ReturnNEmptyStrings,(Flowable)new RuleClosure(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.UnitType,(Flowable)new RuleClosure(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.SeqKeyword,(Flowable)new StreamClosure2(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.MethodKeyword,(Flowable)SymbolCatalog.MethodKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.MethodKeyword,(Flowable)new StreamClosure2(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.MethodKeyword,(Flowable)new StreamClosure2(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.MethodKeyword,(Flowable)new StreamClosure2(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.MethodKeyword,(Flowable)new InterleavingClosure2(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.MethodKeyword,(Flowable)new InterleavingClosure2(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.PropertyKeyword,(Flowable)SymbolCatalog.PropertyKeyword)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.PropertyKeyword,(Flowable)new InterleavingClosure2(2,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.PropertyKeyword,(Flowable)new InterleavingClosure2(3,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.PropertyKeyword,(Flowable)new RuleClosure3(0,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.PropertyKeyword,(Flowable)new RuleClosure3(1,env,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.PropertyKeyword,(Flowable)new RuleClosure3(2,env,globals))).forceAllSolutions();
// Always returns 1 when every step completes. No value reports failure, because an error from a
// cast or a forced binding is thrown out of the method rather than turned into a different return
// value.
return 1;
}
/// <summary>
/// Works on the shared static Compound.nil rather than on env or globals. Neither parameter is
/// read, so the result is the same whatever environment is passed. It is public, so code outside
/// initialize can call it, and each call repeats the full loop.
/// </summary>
public  Flowable NilStream(Environment env, Globals globals) 
{
// Runs a fixed 40 passes with no early exit. Each pass casts Compound.nil to Sexp and forces it,
// so a nil that is not a Sexp throws on the first pass.
for (int pass = 0; pass < 40; pass++)
{
((Sexp)Compound.nil).forceAllSolutions();
}
// Returns the static Compound.nil reference itself, not a new object. That is why initialize can
// force the returned value again and still be acting on the same nil the loop just forced.
return Compound.nil; 
}
}
}
