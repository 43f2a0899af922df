/*
 * Runs one translation pass over a class description held in an evaluator Environment. It starts a
 * statistics run, gives a batch of per-class bindings neutral starting values, then calls the
 * sibling query steps of this partial class and routes their streams through flatmap chains of
 * internal functions. Every statement except the return is passed to forceAllSolutions and its
 * value is dropped, so a step can only affect later steps through env, globals or its own side
 * effects. That is why the order of statements matters. The assembled output is stored under
 * ResultSymbol, then an environment restore and a statistics finish close the pass, and the
 * returned Flowable comes from a last branch chain on IsJspClass.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex 
{
public partial class QueryClosure : ClosureAtom
{
/// <summary>
/// Every query step and internal function below gets the same env and globals, so bindings defined
/// or set here are what those steps read. The defineVariable calls above this point give each
/// binding a neutral value (Globals.FALSE, Compound.nil or an empty segment from Segment), so later
/// branches find a value even when no step changes it.
/// </summary>
public Flowable Run(Environment env, Globals globals)
{
// Starts the statistics run that the FinishStats call near the end closes. Its single argument is
// StringAppend applied to the list (LeftTerm, Name), so the label is Name with LeftTerm put in
// front. The argument list is built by chaining cross with Compound.consFunc, ending in
// Compound.nil.
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(SymbolCatalog.InitStatsSymbol, Compound.nil), env.lookupVariable(SymbolCatalog.StatisticsControlSymbol)).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(Keywords.LeftTerm.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.EnclosingInstanceMethodSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.CurrentClassHandleSymbol, env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.NeedsNewModifierSymbol, Globals.FALSE)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ResExtendsSymbol, Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ResImplementsSymbol, Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.PutCallbackMethodSymbol, Globals.FALSE)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.CallbackParamsSymbol, Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.CallbackReturnSymbol, Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.OriginalTypesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.IsEnumeratorSymbol, Globals.FALSE)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.EnumeratorBodySymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.IsIteratorSymbol, Globals.FALSE)).forceAllSolutions();
// Paired with the RestoreEnvironment call near the end. Every step between the two runs after the
// set and before the restore, so a new step placed outside that range would see a different
// setting.
env.lookupVariable(SymbolCatalog.SetEnvironmentSymbol).apply(Compound.nil, null, globals).forceAllSolutions();
// Resets ListOfServletMethod to an empty segment for this class. It uses setVariable, not
// defineVariable, so it updates the existing binding.
env.setVariable(SymbolCatalog.ListOfServletMethodSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
// Overwrites the FALSE default of NeedsNewModifier with
// ThisInnerClassExists(GetTypeHandle(OldClassName), Name). The branch inside the Result expression
// later reads this value.
env.setVariable(SymbolCatalog.NeedsNewModifierSymbol, env.lookupVariable(SymbolCatalog.ThisInnerClassExistsSymbol).apply(env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolCatalog.OldClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
// IsStaticMethod comes from the AnonymousParam binding, passed through internal function 12.
env.setVariable(SymbolCatalog.IsStaticMethodSymbol, env.lookupVariable(SymbolCatalog.AnonymousParamSymbol).flatmap(new GenericInternalFunction(this, 12, new object[] { env, globals }))).forceAllSolutions();
// BNeedsBasecall is NeedsBasecall applied to the one-element list holding the Extends binding.
env.setVariable(SymbolCatalog.BNeedsBasecallSymbol, env.lookupVariable(SymbolCatalog.NeedsBasecallSymbol).apply(env.lookupVariable(SymbolCatalog.ExtendsSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
// Empties TempJspFieldsContainer before any step fills it. The same reset is repeated after the
// Result is built.
env.setVariable(SymbolCatalog.TempJspFieldsContainerSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
// Reads the current AwtGlobalGetModifierVar before replacing it. For a current value v, a class
// name C and an ExpressionName binding E, RenameIfNeeded gets the list (v, E, StringAppend(C,
// RightTerm, v), TailTerm), and its result becomes the new value.
env.setVariable(SymbolCatalog.AwtGlobalGetModifierVarSymbol, env.lookupVariable(SymbolCatalog.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolCatalog.AwtGlobalGetModifierVarSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ExpressionNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, Keywords.RightTerm.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.AwtGlobalGetModifierVarSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Keywords.TailTerm.cross(Compound.consFunc, Compound.nil)))), null, globals)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.OldAwtIncludeGetModifierSymbol, env.lookupVariable(SymbolCatalog.AwtIncludeGetModifierSymbol))).forceAllSolutions();
// The statement just above saves the previous AwtIncludeGetModifier in OldAwtIncludeGetModifier.
// Only then is it replaced with Epair(FALSE, FALSE), and the saved value is put back near the end.
// If these two statements swapped places, the original value would be lost.
env.setVariable(SymbolCatalog.AwtIncludeGetModifierSymbol, env.lookupVariable(SymbolCatalog.EpairSymbol).apply(Globals.FALSE.cross(Compound.consFunc, Globals.FALSE.cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.TempBodySymbol, env.lookupVariable(SymbolCatalog.ClassBodySymbol))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ClassAttributesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
// InsideVisualClass, which is tested further down, is read only after this call.
env.lookupVariable(SymbolCatalog.SetInsideVisualClassSymbol).apply(Compound.nil, null, globals).forceAllSolutions();
// SolveAlternatives and then ExecuteCompoundPattern are forced in this order. Each one sees the
// bindings set above.
SolveAlternatives(env, globals).forceAllSolutions();
ExecuteCompoundPattern(env, globals).forceAllSolutions();
// The UserControlClass value goes through internal function 41 and then a two-number
// ifinternalfunction step.
env.lookupVariable(SymbolCatalog.UserControlClassSymbol).flatmap(new GenericInternalFunction(this, 41, new object[] { env, globals })).flatmap(new ifinternalfunction(328, 327, this, env, globals)).forceAllSolutions();
// Each TestAndBind step runs alone and is forced before the next. Where a step is chained, its
// stream is fed through the listed internal functions.
TestAndBindSequence(env, globals).flatmap(new GenericInternalFunction(this, 45, new object[] { env, globals })).flatmap(new ifinternalfunction(330, 329, this, env, globals)).forceAllSolutions();
TestAndBindDeferred(env, globals).flatmap(new ifinternalfunction(332, 331, this, env, globals)).forceAllSolutions();
TestAndBindEnvironment(env, globals).flatmap(new ifinternalfunction(334, 333, this, env, globals)).forceAllSolutions();
// The CheckPredicate result goes through four chained stages in order: two conditional steps,
// internal function 55, then one more conditional step.
CheckPredicate(env, globals).flatmap(new ifinternalfunction(342, 341, this, env, globals)).flatmap(new ifinternalfunction(344, 343, this, env, globals)).flatmap(new GenericInternalFunction(this, 55, new object[] { env, globals })).flatmap(new ifinternalfunction(346, 345, this, env, globals)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ExtendsDirectlyFromAppletSymbol, Globals.FALSE)).forceAllSolutions();
// ExtendsDirectlyFromApplet is defined as FALSE just before this call. So it exists while
// ExpandSequence runs and before the TempTransBody binding reads it.
ExpandSequence(env, globals).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.TranslatedBodySymbol, ResolveCondition(env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.TempTransBodySymbol, env.lookupVariable(SymbolCatalog.ExtendsDirectlyFromAppletSymbol).flatmap(new ifinternalfunction(350, 349, this, env, globals)))).forceAllSolutions();
// TranslatedBody was first defined from ResolveCondition. Here it is replaced by the stream from
// the IsAppletClass branch chain.
env.setVariable(SymbolCatalog.TranslatedBodySymbol, env.lookupVariable(SymbolCatalog.IsAppletClassSymbol).flatmap(new ifinternalfunction(352, 351, this, env, globals))).forceAllSolutions();
// The chain starts from IsJspClass, as the return does, but it uses other branch numbers and
// internal function 58.
env.lookupVariable(SymbolCatalog.IsJspClassSymbol).flatmap(new ifinternalfunction(358, 357, this, env, globals)).flatmap(new GenericInternalFunction(this, 58, new object[] { env, globals })).flatmap(new ifinternalfunction(360, 359, this, env, globals)).flatmap(new ifinternalfunction(362, 361, this, env, globals)).forceAllSolutions();
// Tests IsEmptySegment on SegmentRest of InnerClassStack. The same test appears twice more inside
// the Result expression, and each time it is evaluated again from the current stack rather than
// reused.
env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(388, 387, this, env, globals)).flatmap(new ifinternalfunction(390, 389, this, env, globals)).flatmap(new ifinternalfunction(392, 391, this, env, globals)).forceAllSolutions();
// The InsideVisualClass value here is the one left by SetInsideVisualClass and the steps after it.
env.lookupVariable(SymbolCatalog.InsideVisualClassSymbol).flatmap(new ifinternalfunction(396, 395, this, env, globals)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.NeedRenameSymbol, env.lookupVariable(SymbolCatalog.NeedRenameQuerySymbol).apply(env.lookupVariable(SymbolCatalog.ExtendsSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.AuxResExtSymbol, env.lookupVariable(SymbolCatalog.CutExtendsSymbol).apply(env.lookupVariable(SymbolCatalog.ExtendsSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
// The two statements just above define NeedRename and AuxResExt from the Extends binding, through
// NeedRenameQuery and CutExtends, before EvaluateProvable and its branches run.
EvaluateProvable(env, globals).flatmap(new ifinternalfunction(410, 409, this, env, globals)).flatmap(new ifinternalfunction(412, 411, this, env, globals)).forceAllSolutions();
// Replaces the nil default of ResImplements with CutImplements(Implements). The Result expression
// later appends this value right after ResExtends.
env.setVariable(SymbolCatalog.ResImplementsSymbol, env.lookupVariable(SymbolCatalog.CutImplementsSymbol).apply(env.lookupVariable(SymbolCatalog.ImplementsSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
// EvaluateSuccessFailure and EvaluateBooleanForm each feed one conditional step.
EvaluateSuccessFailure(env, globals).flatmap(new ifinternalfunction(414, 413, this, env, globals)).forceAllSolutions();
EvaluateBooleanForm(env, globals).flatmap(new ifinternalfunction(416, 415, this, env, globals)).forceAllSolutions();
// IsEnumerator still holds its FALSE default unless one of the steps above set it.
env.lookupVariable(SymbolCatalog.IsEnumeratorSymbol).flatmap(new ifinternalfunction(418, 417, this, env, globals)).forceAllSolutions();
// EvaluateCallForm runs before ClassHandle, ModifTranslatedBody and FinalModifTranslatedBody are
// defined. FinalModifTranslatedBody comes from ImplementsQuery on the class handle and
// JavaLangRunnableHandle.
EvaluateCallForm(env, globals).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ClassHandleSymbol, env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ModifTranslatedBodySymbol, new QueryClosure(2, env, globals).apply(Compound.nil, null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.FinalModifTranslatedBodySymbol, env.lookupVariable(SymbolCatalog.ImplementsQuerySymbol).apply(env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaLangRunnableHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(456, 455, this, env, globals)))).forceAllSolutions();
// The same IsProfiling test runs before and after PropertyDeclarations is rebuilt. Each run uses
// its own branch pairs, so the two runs bracket that rebuild.
env.lookupVariable(SymbolCatalog.IsProfilingSymbol).flatmap(new ifinternalfunction(458, 457, this, env, globals)).flatmap(new ifinternalfunction(460, 459, this, env, globals)).forceAllSolutions();
// BuildProperty receives the current PropertyDeclarations, and its result replaces that value.
env.setVariable(SymbolCatalog.PropertyDeclarationsSymbol, env.lookupVariable(SymbolCatalog.BuildPropertySymbol).apply(env.lookupVariable(SymbolCatalog.PropertyDeclarationsSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
env.lookupVariable(SymbolCatalog.IsProfilingSymbol).flatmap(new ifinternalfunction(462, 461, this, env, globals)).flatmap(new ifinternalfunction(464, 463, this, env, globals)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ResultSymbol, env.lookupVariable(SymbolCatalog.PercentTempBlockSymbol).apply(env.lookupVariable(SymbolCatalog.UserControlClassSymbol).flatmap(new ifinternalfunction(466, 465, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ComMsDllCallbackHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(468, 467, this, env, globals)).flatmap(new ifinternalfunction(470, 469, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(486, 485, this, env, globals)).flatmap(new ifinternalfunction(488, 487, this, env, globals)).flatmap(new ifinternalfunction(490, 489, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.IsServletSymbol).flatmap(new ifinternalfunction(494, 493, this, env, globals)).flatmap(new ifinternalfunction(496, 495, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.IsIteratorSymbol).flatmap(new ifinternalfunction(498, 497, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(508, 507, this, env, globals)).flatmap(new ifinternalfunction(510, 509, this, env, globals)).flatmap(new ifinternalfunction(512, 511, this, env, globals)).cross(Compound.appendFunc, ComposeOutput(env, globals).flatmap(new ifinternalfunction(514, 513, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.GetHeaderCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentClassSymbol).apply(env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ComMsDllCallbackHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(516, 515, this, env, globals)).flatmap(new ifinternalfunction(518, 517, this, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NeedsNewModifierSymbol).flatmap(new ifinternalfunction(520, 519, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.SegmentFlattenSymbol).apply(BuildAppendChain(env, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.ResExtendsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ResImplementsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.IncludeJspFieldsSymbol).apply(Compound.nil, null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.ModifyConstructorsSymbol).apply(EvaluateConditionalForm(env, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.GetEmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetFooterCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.appendFunc, Compound.nil)))))))))), null, globals))).forceAllSolutions();
// The statement just above defines Result as PercentTempBlock applied to an appended sequence of
// conditional pieces: UserControlClass, Inherits of ComMsDllCallbackHandle, the inner-class-stack
// test, IsServlet, IsIterator, the stack test again, ComposeOutput, header comments, then
// PercentClass of the class parts, then footer comments. This line rebuilds Result with
// FixVolatileDecls(VolatileVars, Result, Name).
env.setVariable(SymbolCatalog.ResultSymbol, env.lookupVariable(SymbolCatalog.FixVolatileDeclsSymbol).apply(env.lookupVariable(SymbolCatalog.VolatileVarsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ResultSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals)).forceAllSolutions();
// Closes the section opened by SetEnvironment. It runs after Result is final, so the restore
// cannot change the output.
env.lookupVariable(SymbolCatalog.RestoreEnvironmentSymbol).apply(Compound.nil, null, globals).forceAllSolutions();
// Puts back the AwtIncludeGetModifier value saved before it was replaced with Epair(FALSE, FALSE).
env.setVariable(SymbolCatalog.AwtIncludeGetModifierSymbol, env.lookupVariable(SymbolCatalog.OldAwtIncludeGetModifierSymbol)).forceAllSolutions();
// TempJspFieldsContainer and InheritsFromCallback are reset so that this class's values do not
// carry over into any later pass.
env.setVariable(SymbolCatalog.TempJspFieldsContainerSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(SymbolCatalog.InheritsFromCallbackSymbol, Globals.FALSE).forceAllSolutions();
// Ends the statistics run started at the top. It uses the same StatisticsControl binding with
// FinishStats and no arguments.
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(SymbolCatalog.FinishStatsSymbol, Compound.nil), env.lookupVariable(SymbolCatalog.StatisticsControlSymbol)).apply(Compound.nil, null, globals).forceAllSolutions();
// Only this chain is returned without being forced. Its value comes from IsJspClass passed through
// two conditional steps around internal function 118 and one last conditional step.
return env.lookupVariable(SymbolCatalog.IsJspClassSymbol).flatmap(new ifinternalfunction(548, 547, this, env, globals)).flatmap(new GenericInternalFunction(this, 118, new object[] { env, globals })).flatmap(new ifinternalfunction(550, 549, this, env, globals)).flatmap(new ifinternalfunction(552, 551, this, env, globals));
}
}
}
