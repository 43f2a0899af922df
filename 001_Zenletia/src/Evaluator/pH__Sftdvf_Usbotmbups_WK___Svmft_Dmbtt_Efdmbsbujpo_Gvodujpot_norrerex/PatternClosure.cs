/*
 * Implements four rewrite rules in one closure, and closureid picks which one apply runs. Rule 3
 * first makes sure ImportSegment holds an ImportOperator term for AppletStrings.Win32Namespace,
 * then builds a segment with two method terms. Rule 2 moves a DocCommentOperator term out of a
 * method's SeqOperator body and puts it in front of the method. Rule 1 returns a method segment
 * unchanged. Rule 0 tests the class named by an ExtendsToken term through a chain of
 * ifinternalfunction steps. Each matcher walks a list cell by cell and adds segment bindings to a
 * Frame, and deferred work comes back through call by its label number.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
/// <summary>
/// Closure that carries closureid and the env it inherits from ClosureAtom. apply matches the
/// arguments and expands the result. call resumes the flatmap steps and promises that the matchers
/// leave behind, and ifmethod answers the branches opened by ResolveGoals. Each matcher signals
/// failure by returning the single KStream.theEmptyStream object, and callers test for it by
/// reference with != and ==. A successful step returns a Frame itself where a Flowable is expected,
/// and the caller casts getHead() back to a Frame before adjoining it to env.
/// </summary>
public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
/// <summary>
/// Answers the branches that ifinternalfunction opens in ResolveGoals, choosing by label. The six
/// labels come in pairs, one pair per flatmap step: 3992/3991 for the first step, 3994/3993 for the
/// second and 3996/3995 for the third. Only the 3994 label does real work. The other five return
/// one of the two shared constants, Globals.TRUE or Globals.FALSE. env and globals are used only by
/// label 3994.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch(label)
{
// 3995 and 3996 serve the last step of ResolveGoals, which turns the outcome of the step before
// into the plain FALSE or TRUE constant.
case 3995: result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
break;
case 3996: result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
break;
// 3993 is the constant partner of 3994 in the middle step, so that step can give FALSE without
// running the StIsClass query.
case 3993: result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
break;
case 3994: result = env.lookupVariable(SymbolConstants.StIsClass).apply(env.lookupVariable(SymbolConstants.StGetTypeHandle).apply(env.lookupVariable(SymbolConstants.GetLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolConstants.GetCompleteName, 
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolConstants.ClassKeyword)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
break;
// 3991 and 3992 answer the first step, whose test is EqualPredicate comparing that left side with
// AppletStrings.EmptyString.
case 3991: result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
break;
case 3992: result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
break;
}
// Any label not listed above leaves result null, and null is what gets returned.
return result;
}

/// <summary>
/// Body of rule 3. It returns Segment applied to four terms, in this order: ComRegisterFunction(),
/// a MethodOperator term named AppletStrings.RegisterFunctionName, ComUnregisterFunction(), and a
/// MethodOperator term named AppletStrings.UnregisterFunctionName. Both method terms take the same
/// arguments: VoidOperator(); an ArgsOperator holding one VariableOperator of
/// VarOperator(TypeKeyword) and IdOperator(TypeName); two empty EmbeddedCommentsOperator terms; a
/// SeqOperator body; and finally PrivateOperator() and StaticOperator(). Apart from the name, the
/// two methods differ only inside their SeqOperator bodies.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// ProcessAssertion is called only for its effect on ImportSegment. forceAllSolutions drives its
// stream to the end and the value is then thrown away, so the import is checked, and added if
// missing, before the segment below is built.
ProcessAssertion(env, globals).forceAllSolutions();
// Every term below is an operator looked up in env and applied to a list of its arguments, chained
// together with consFunc and ending in Compound.nil. Written here as calls, the register body has
// six items: FieldsDecl of StringTypeName binding GuidKeyName to Plus(Plus(ClsidKeyPrefix,
// TypeKeyword.GuidName), CloseBraceText); an OpenClsidKeyComment line comment; FieldsDecl binding
// KeyLetter to RegistryName.ClassesRootName.OpenSubKeyMethod(GuidKeyName, TrueLiteral()); a
// CreateControlKeyComment line comment; FieldsDecl binding CtrlName to
// KeyLetter.CreateSubKeyMethod(ControlName); and CtrlName.CloseName(). The unregister body repeats
// the first three items, then has a DeleteControlKeyComment line comment and
// KeyLetter.DeleteSubKeyMethod(ControlName, FalseLiteral()).
return env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.ComRegisterFunction).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.MethodOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.RegisterFunctionName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.VoidOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ArgsOperator).apply(env.lookupVariable(SymbolConstants.VariableOperator).apply(env.lookupVariable(SymbolConstants.VarOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.TypeKeyword)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.TypeName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.EmbeddedCommentsOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.EmbeddedCommentsOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.FieldsDecl).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.StringTypeName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.FieldDeclOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.GuidKeyName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.PlusOperator).apply(env.lookupVariable(SymbolConstants.PlusOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.ClsidKeyPrefix)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.TypeKeyword)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.GuidName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.CloseBraceText)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.LineCommentOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.OpenClsidKeyComment)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.FieldsDecl).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.RegistryKeyName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.FieldDeclOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.KeyLetter)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.RegistryName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.ClassesRootName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.OpenSubKeyMethod)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.GuidKeyName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.TrueLiteral).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.LineCommentOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.CreateControlKeyComment)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.FieldsDecl).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.RegistryKeyName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.FieldDeclOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.CtrlName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.KeyLetter)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.CreateSubKeyMethod)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.ControlName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.CtrlName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.CloseName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.PrivateOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.StaticOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ComUnregisterFunction).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.MethodOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.UnregisterFunctionName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.VoidOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ArgsOperator).apply(env.lookupVariable(SymbolConstants.VariableOperator).apply(env.lookupVariable(SymbolConstants.VarOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.TypeKeyword)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.TypeName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.EmbeddedCommentsOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.EmbeddedCommentsOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.FieldsDecl).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.StringTypeName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.FieldDeclOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.GuidKeyName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.PlusOperator).apply(env.lookupVariable(SymbolConstants.PlusOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.ClsidKeyPrefix)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.TypeKeyword)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.GuidName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.CloseBraceText)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.LineCommentOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.OpenClsidKeyComment)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.FieldsDecl).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.RegistryKeyName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.FieldDeclOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.KeyLetter)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.RegistryName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.ClassesRootName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.OpenSubKeyMethod)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.GuidKeyName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.TrueLiteral).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.LineCommentOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.DeleteControlKeyComment)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.KeyLetter)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.DeleteSubKeyMethod)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.ControlName)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.FalseLiteral).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.PrivateOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.StaticOperator).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
}

/// <summary>
/// Makes sure ImportSegment contains an ImportOperator term whose single argument equals
/// AppletStrings.Win32Namespace. TryMatchSegment searches the current list. If such a term is
/// found, nothing changes and Compound.nil is returned. If not, the term is appended at the end of
/// ImportSegment through setVariable, and whatever setVariable returns is returned. Example, with W
/// for Win32Namespace: [Import(A)] becomes [Import(A), Import(W)], while [Import(B), Import(W)]
/// stays as it is. Because a second run finds the term just added, RunQuery can run repeatedly
/// without adding the term again.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// getHead takes the first value of the variable's stream. The search only looks inside a
// SegmentAtom, so if ImportSegment holds any other kind of value, the term counts as missing and
// is appended.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolConstants.ImportSegment).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
// The search starts from PairFrame.nil, so the only bindings a successful match adds are S1 and
// S2.
Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Only the first frame of the match is used. env is extended with it, but this branch never reads
// S1 or S2, so the match works purely as a presence test.
if((result = TryMatchSegment(exp, bindings, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// The local env is reassigned here, so the caller's environment does not see the adjoined frame.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
// Compound.nil marks that nothing had to change. RunQuery ignores the value in any case.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
else if((result = KeepFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// KeepFrame returns the frame it was given, so this branch runs whenever the search failed and
// PairFrame.nil is not the empty stream. The frame it adjoins carries no bindings.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
// appendFunc joins the current ImportSegment list with a one-element list holding the new
// ImportOperator term, so the import lands after all existing entries. setVariable stores the
// result of Segment applied to that joined list under the same ImportSegment symbol, which is what
// the next ProcessAssertion call reads.
return env.setVariable(SymbolConstants.ImportSegment, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.ImportSegment).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.ImportOperator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.Win32Namespace).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

}

/// <summary>
/// Catch-all pattern for the second branch of ProcessAssertion. It matches any expression and
/// returns cframe unchanged, without reading expr, env or globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe;
}

/// <summary>
/// Entry point of the import search. Only a SegmentAtom is searched, and only through the list that
/// segmentValue gives. Any other value returns the empty stream, which ProcessAssertion takes to
/// mean no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
return MatchSegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Both the cell list and iseg start at the head of the list, so the S1 prefix begins empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return MatchSegmentItems(exp, exp, cframe, env, globals);
}

/// <summary>
/// Tries each cell of the list in turn as the place where the import term sits. S1 is a SegmentAtom
/// from iseg up to the cell being tried. The loop advances exp and moves the segment's end with
/// setEnd, so the prefix grows by one cell after each failed try. On the first success, the
/// solutions are interleaved with a GenericPromise for label 14. That promise resumes one cell
/// later from oldcframe, so further matches are computed only if the stream is read that far.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// oldcframe is the frame before S1 was added. The resumed search needs it because it binds S1
// again with its own segment object.
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
// setEnd changes this segment object while the scan runs. Once a match returns, this loop no
// longer touches it, and the resumed search creates a new one, so a frame already returned keeps
// the prefix it was matched with.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom branchsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.S1, branchsegment));
// Example for [i1, Import(W), i2]. Cell i1 fails with S1 = []. setEnd then moves the end forward
// and the Import(W) cell matches, giving S1 = [i1] and, from BindSegmentValue, S2 = [i2]. Label 14
// later resumes from i2, which does not match.
for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr, branchsegment.setEnd(exp))
if((result = MatchItemSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return result.interleave(
new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[]{exp, iseg, oldcframe, env, globals}));
}
// This is reached only when no cell matched. exp is nil at this point, and MatchItemSequence
// returns the empty stream for nil, so an empty list never matches.
return MatchItemSequence(exp, cframe, env, globals);
}

/// <summary>
/// Matches the element in the current cell as the import term. For every frame that yields, flatmap
/// passes the cells after it to label 13, which binds them as S2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchFunctorHead(exp.car, cframe, env, globals)
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Reached from call label 13, with arg being the frame from MatchFunctorHead.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return BindSegmentValue(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds S2 to the cells after the import term, as a SegmentAtom that runs from exp to the end of
/// the list. This step cannot fail, so an import in the last cell simply gives an empty S2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Accepts only a term whose functor is ImportOperator, because wfeFunctorCheckExpression returns
/// null for anything else. On a match, cdr of the checked compound, the arguments after the
/// functor, goes to MatchEmptyTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.ImportOperator)) != null)
return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Requires exactly one argument, and it must be equalp to AppletStrings.Win32Namespace. No
/// arguments, two or more arguments, or a different value all give the empty stream. On success the
/// frame is returned unchanged, because the argument itself is not bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AppletStrings.Win32Namespace))
{
return cframe;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Entry point of rule 2. The argument list must hold exactly one value. That value must be a
/// SegmentAtom whose last item is a MethodOperator term. Among the method's arguments there must be
/// a SeqOperator term, and among that term's items a DocCommentOperator term. A successful frame
/// carries six bindings: ExtractedJavaDocsComments, MethodPreBody, NonJavaDocs1, Comments1,
/// NonJavaDocs2 and MethodPostBody.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchClauseAtom(exp.car, bindings, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// An argument that is not a SegmentAtom fails here with the empty stream, which sends apply to its
/// fallback.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
return MatchClauseSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The scan starts with an empty ExtractedJavaDocsComments prefix.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return MatchClauseItems(exp, exp, cframe, env, globals);
}

/// <summary>
/// Same scan as MatchSegmentItems, except that the prefix is bound to ExtractedJavaDocsComments and
/// the search resumes through call label 11. MatchTrailingItem accepts only a remainder of one
/// cell, so every cell but the last fails. For a list of n items the prefix is therefore the first
/// n − 1, and resuming past the last cell yields nothing more.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom branchsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
// ExtractedJavaDocsComments is also bound by MatchAssertionItems in rule 1. In rule 2,
// ExpandHeadGoals reads it back to decide where the moved comment goes.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.ExtractedJavaDocsComments, branchsegment));
for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr, branchsegment.setEnd(exp))
if((result = MatchTrailingItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return result.interleave(
new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{exp, iseg, oldcframe, env, globals}));
}
// exp is nil here, so this returns the empty stream.
return MatchTrailingItem(exp, cframe, env, globals);
}

/// <summary>
/// Succeeds only on the last cell of the list, where exp.cdr is nil, and then matches that cell's
/// element as a MethodOperator term.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchFunctorClause(exp.car, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Passes the method term's arguments to the body scan. A term with any other functor fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.MethodOperator)) != null)
return MatchFunctorBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The scan of the method arguments starts with an empty MethodPreBody.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return MatchBodyItems(exp, exp, cframe, env, globals);
}

/// <summary>
/// Searches the method arguments for a SeqOperator term and binds the arguments before it to
/// MethodPreBody. Label 10 resumes one argument later, so a second SeqOperator term would give
/// another solution. Example: for Method(n, v, Seq(...), p) the first solution has MethodPreBody =
/// [n, v] and MethodPostBody = [p].
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom branchsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.MethodPreBody, branchsegment));
for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr, branchsegment.setEnd(exp))
if((result = MatchBodyItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return result.interleave(
new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{exp, iseg, oldcframe, env, globals}));
}
return MatchBodyItem(exp, cframe, env, globals);
}

/// <summary>
/// Matches the current argument as a SeqOperator term. flatmap with label 9 then makes each frame
/// from inside the body also bind MethodPostBody to the arguments that follow.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchBodyFunctor(exp.car, cframe, env, globals)
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Reached from call label 9, with arg being a frame that already holds the body bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return BindBodyFrame(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds MethodPostBody to all arguments after the SeqOperator term, which may be none. This step
/// cannot fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.MethodPostBody, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Passes the items of a SeqOperator term to MatchQueryBody. Any other functor fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.SeqOperator)) != null)
return MatchQueryBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The scan of the body items starts with an empty NonJavaDocs1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return MatchQueryItems(exp, exp, cframe, env, globals);
}

/// <summary>
/// Searches the SeqOperator items for a DocCommentOperator term. NonJavaDocs1 gets the items before
/// it, and label 8 resumes after it, so a body with two doc comments gives two solutions, the
/// earlier one first. Example: Seq(s1, Doc(d), s2) binds NonJavaDocs1 = [s1], Comments1 = [d] and
/// NonJavaDocs2 = [s2].
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom branchsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.NonJavaDocs1, branchsegment));
for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr, branchsegment.setEnd(exp))
if((result = MatchQueryItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return result.interleave(
new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{exp, iseg, oldcframe, env, globals}));
}
return MatchQueryItem(exp, cframe, env, globals);
}

/// <summary>
/// Unlike MatchTrailingItem, this accepts a doc comment at any position. Label 7 then binds the
/// items after it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchQueryFunctor(exp.car, cframe, env, globals)
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Reached from call label 7, with arg being the frame in which Comments1 is already bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuerySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return BindQueryFrame(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds NonJavaDocs2 to the body items after the doc comment. An empty tail becomes an empty
/// segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.NonJavaDocs2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Uses the arguments of the DocCommentOperator term as the comment's content.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DocCommentOperator)) != null)
return MatchRuleBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Nothing inside the comment is matched further. All of its arguments go straight to
/// BindRuleSegment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return BindRuleSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds Comments1 to every argument of the doc comment, from the first to the end of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.Comments1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Rebuilds the result of rule 2 and passes it to whatever ExtractJavaDocsCommentsOfMethodBody is
/// bound to in env. The new segment is ExpandHeadGoals' list of items before the method, followed
/// by one MethodOperator term with arguments MethodPreBody, then SeqOperator(NonJavaDocs1 ++
/// NonJavaDocs2), then MethodPostBody. The comment is thus taken out of the body and placed in
/// front of the method. Example: [p, Method(m, Seq(s1, Doc(d), s2))] becomes [p, Doc(d), Method(m,
/// Seq(s1, s2))].
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// appendFunc splices in the items of a bound segment, while consFunc adds a single term. That is
// why the bound segments are joined with appendFunc and the rebuilt SeqOperator and MethodOperator
// terms are joined with consFunc.
return env.lookupVariable(SymbolConstants.ExtractJavaDocsCommentsOfMethodBody).apply(env.lookupVariable(SymbolConstants.Segment).apply(ExpandHeadGoals(env, globals).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.MethodOperator).apply(env.lookupVariable(SymbolConstants.MethodPreBody).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.NonJavaDocs1).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.NonJavaDocs2).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolConstants.MethodPostBody).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}

/// <summary>
/// Builds the items that go before the method. If the ExtractedJavaDocsComments prefix already ends
/// in a DocCommentOperator term, C1 gets everything before that term and Comments0 gets its
/// arguments. The result is then C1 followed by a single comment holding Comments0 and then
/// Comments1, so the moved text joins the existing comment. Otherwise the prefix is kept whole and
/// a new comment made of Comments1 is added after it. Examples: [a, Doc(x)] with Comments1 = [y]
/// gives [a, Doc(x, y)], and [a] gives [a, Doc(y)].
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Reads the prefix that MatchClauseItems bound as a SegmentAtom, so TryMatchHead can scan it.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolConstants.ExtractedJavaDocsComments).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The head match starts from an empty frame. Its C1 and Comments0 bindings are added to the env
// that already holds rule 2's bindings.
if((result = TryMatchHead(exp, bindings, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// After this adjoin, C1 and Comments0 can be looked up next to Comments1 from the rule 2 match.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
// The existing comment's arguments come first and the moved ones follow them, so their order is
// kept inside the merged comment.
return env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.C1).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.DocCommentOperator).apply(env.lookupVariable(SymbolConstants.Comments0).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.Comments1).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}
else if((result = KeepHeadFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// KeepHeadFrame adds no bindings, so only ExtractedJavaDocsComments and Comments1 from the rule 2
// match are read here.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
// The whole prefix is kept and a new DocCommentOperator term holding only Comments1 is appended
// after it.
return env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.ExtractedJavaDocsComments).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.DocCommentOperator).apply(env.lookupVariable(SymbolConstants.Comments1).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

/// <summary>
/// Catch-all pattern for the second branch of ExpandHeadGoals. It returns cframe as given.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe;
}

/// <summary>
/// Only a SegmentAtom can be scanned. Any other value falls through to the second branch of
/// ExpandHeadGoals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
return MatchHeadAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The scan starts with an empty C1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return MatchHeadItems(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds C1 to the cells before the one being tried and resumes through label 6. MatchHeadItem
/// accepts only the last cell, so a match means the prefix ends in a doc comment and C1 is
/// everything before it. An empty prefix never matches, so the second branch handles it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom branchsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.C1, branchsegment));
for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr, branchsegment.setEnd(exp))
if((result = MatchHeadItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return result.interleave(
new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{exp, iseg, oldcframe, env, globals}));
}
return MatchHeadItem(exp, cframe, env, globals);
}

/// <summary>
/// Only the final cell qualifies. A doc comment earlier in the prefix is left where it is.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchHeadFunctor(exp.car, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The same DocCommentOperator check as in MatchQueryFunctor, applied to the last item of the
/// prefix.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DocCommentOperator)) != null)
return MatchHeadBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The comment's arguments are bound as one segment, without any further matching.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return BindHeadSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// Comments0 holds the existing comment's arguments. ExpandHeadGoals puts them before Comments1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.Comments0, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Entry point of rule 1. There must be exactly one argument, and MatchAssertionAtom matches it.
/// Missing or extra arguments give the empty stream and so lead to apply's fallback.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchAssertionAtom(exp.car, bindings, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Runs the structure match first. flatmap with label 4 then binds TheResult to the original
/// argument in every resulting frame, so LookupGoalHead can return that argument itself.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
aux = TryMatchAssertion(exp, cframe, env, globals);
return aux
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp, env, globals}));
}

/// <summary>
/// Binds TheResult to exp, which is the whole argument, not to any part that was matched.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.TheResult, exp));
return cframe;
}

/// <summary>
/// As in the other entry points, only a SegmentAtom is scanned. Any other value gives the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
return MatchAssertionSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The scan starts with an empty ExtractedJavaDocsComments prefix.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return MatchAssertionItems(exp, exp, cframe, env, globals);
}

/// <summary>
/// Same shape as MatchClauseItems, with continuation label 3. Only the last item can match, and it
/// must be a MethodOperator term. The bindings made on the way still go into the frame, but rule 1
/// returns TheResult.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom branchsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.ExtractedJavaDocsComments, branchsegment));
for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr, branchsegment.setEnd(exp))
if((result = MatchAssertionItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return result.interleave(
new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, oldcframe, env, globals}));
}
return MatchAssertionItem(exp, cframe, env, globals);
}

/// <summary>
/// Requires the current cell to be the last one in the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchAssertionFunctor(exp.car, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Passes the method term's arguments to MatchAssertionBody. Any other functor fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.MethodOperator)) != null)
return MatchAssertionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The scan of the method arguments starts with an empty MethodPreBody.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return MatchAssertionBodyItems(exp, exp, cframe, env, globals);
}

/// <summary>
/// Searches for a SeqOperator argument, binding the arguments before it to MethodPreBody and
/// resuming after it with label 2. Unlike rule 2, the items of that body are not searched for a doc
/// comment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionBodyItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom branchsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.MethodPreBody, branchsegment));
for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr, branchsegment.setEnd(exp))
if((result = MatchAssertionBodyItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return result.interleave(
new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, iseg, oldcframe, env, globals}));
}
return MatchAssertionBodyItem(exp, cframe, env, globals);
}

/// <summary>
/// Matches the current argument as a SeqOperator term. flatmap with label 1 then binds
/// MethodPostBody to the arguments that follow it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionBodyItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchGoalFunctor(exp.car, cframe, env, globals)
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Reached from call label 1, with arg being the frame in which NonJavaDocsBody is already bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return BindGoalSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// MethodPostBody gets every argument after the SeqOperator term, possibly none.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.MethodPostBody, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Passes the SeqOperator items to MatchGoalBody.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.SeqOperator)) != null)
return MatchGoalBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The whole list of items is taken as one segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
//Only to help to the conversion into Streams.
return BindGoalFrame(exp, exp, cframe, env, globals);
}

/// <summary>
/// NonJavaDocsBody holds every item of the body. Any SeqOperator term matches, including one with
/// no items, which gives an empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.NonJavaDocsBody, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Result of rule 1. It returns TheResult, the argument that ExpandAssertion matched, unchanged.
/// call label 5 uses it too, once per frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupGoalHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolConstants.TheResult);
}

/// <summary>
/// Entry point of rule 0. There must be exactly one argument, and it must be an ExtendsToken term
/// with exactly one argument. That inner argument is bound to ClassKeyword, which ResolveGoals and
/// ifmethod label 3994 both read.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchQueryGoalFunctor(exp.car, bindings, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Unlike the other entry points, the argument does not have to be a SegmentAtom. It is checked
/// directly for the ExtendsToken functor.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.ExtendsToken)) != null)
return BindQueryGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// No arguments or more than one give the empty stream. A single argument is bound as ClassKeyword.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// exp.car is bound as it is, whether it is an atom or a compound term.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.ClassKeyword, exp.car));
return cframe;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Computes the answer of rule 0. GetCompleteName runs on the ClassKeyword value through
/// MUtils.theexecuting, GetLeftSide is applied to the result, and EqualPredicate compares that left
/// side with AppletStrings.EmptyString. Three ifinternalfunction steps follow in order, each
/// carrying two ifmethod labels, one for each outcome of the step before. 3992/3991 give FALSE or
/// TRUE. 3994/3993 give a StIsClass test of the left side's type handle, or FALSE. 3996/3995 give
/// TRUE or FALSE, so the final value is always one of the two constants.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// theexecuting receives the one-element list (GetCompleteName) and the ClassKeyword value, and
// what it returns is applied with an empty argument list. GetLeftSide and EqualPredicate then get
// their arguments as lists built with consFunc.
return env.lookupVariable(SymbolConstants.EqualPredicate).apply(env.lookupVariable(SymbolConstants.GetLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolConstants.GetCompleteName, 
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolConstants.ClassKeyword)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AppletStrings.EmptyString)
.cross(
(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3992, 3991, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3994, 3993, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3996, 3995, this, env, globals));}

/// <summary>
/// Dispatcher for continuations. The labels given to GenericPromise and GenericInternalFunction
/// come back here with their saved state array and, for flatmap steps, the current frame in arg.
/// Labels 0, 5 and 12 adjoin a frame to the closure env and finish rules 0, 1 and 2. Labels 1, 4,
/// 7, 9 and 13 add bindings for an element that matched. Labels 2, 3, 6, 8, 10, 11 and 14 resume a
/// scan one cell past state[0]. Any other label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch(label)
{
case 0:
// The extended env goes through the shared static field InternalFunction.addjoinresult and is used
// right away. state[0] is the globals that apply saved.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = ResolveGoals(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
// state holds the items after the SeqOperator term, env and globals. arg is the frame from the
// body match.
case 1:
result = MatchGoalList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Resume labels keep a state of five values, {exp, iseg, oldcframe, env, globals}, and restart
// from exp.cdr, so the cell that already matched is not tried again. The resumed scan begins from
// oldcframe, without the prefix binding made for the earlier try.
case 2:
result = MatchAssertionBodyItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
// Resumes the rule 1 scan for a later final method term.
case 3:
result = MatchAssertionItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
// state[0] is the original argument, which becomes TheResult.
case 4:
result = BindAssertionFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Rule 1 in CallX mode: each frame yields its own TheResult.
case 5:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = LookupGoalHead(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
// Resumes the search of the comment prefix.
case 6:
result = MatchHeadItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
// arg is the frame in which Comments1 has just been bound.
case 7:
result = BindQuerySegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Resumes the search for a later doc comment in the same SeqOperator body.
case 8:
result = MatchQueryItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
// arg is the frame after the body match. This binds MethodPostBody.
case 9:
result = BindBodySegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Resumes the search for a later SeqOperator argument in rule 2.
case 10:
result = MatchBodyItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
// Resumes the rule 2 scan of the outer segment.
case 11:
result = MatchClauseItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
// Rule 2 in CallX mode: ExpandRuleBody runs separately on each frame.
case 12:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = ExpandRuleBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
// Completes an import match by binding S2.
case 13:
result = BindSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Resumes the import search one cell past the previous match.
case 14:
result = MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
}
return result;}

/// <summary>
/// Chooses the rule that apply runs. Ids 0 to 3 are handled. Any other id leaves both result and
/// bindings null, so apply returns null without running the fallback.
/// </summary>
private int closureid = 0;
/// <summary>
/// env is passed to ClosureAtom and becomes the env that apply and call adjoin frames to. globals
/// comes in later with each apply call.
/// </summary>
public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env) { closureid = cid; }

/// <summary>
/// Runs the rule that closureid selects on args. exp sets the mode. When exp is
/// SymbolConstants.CallXOperator, every binding frame is expanded through flatmap, and a failed
/// match gives the empty stream. Otherwise only the first frame is expanded, and a failed match
/// returns exp if it is a SymbolAtom, or throws UnknownErrorException if not.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
// bindings also serves as the success flag. It is theEmptyStream exactly when the pattern failed,
// and that is what the fallback after the switch tests.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
switch(closureid)
{
// Rule 3 accepts only an empty argument list. Any argument makes it fail like a mismatch, and in
// that case exp decides the result.
case 3: 
if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// The empty frame adds no bindings. RunQuery reads only variables that already exist in env, and
// exp plays no part on this path.
bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
}
else
bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;
// Rule 2: pulls a doc comment out of a method body.
case 2: 
bindings = MatchSingleClause(args, env, globals);
// In direct mode the first frame is adjoined and expanded at once. In CallX mode, label 12 does
// the same for each frame.
if(bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
if(exp != SymbolConstants.CallXOperator)
result = ExpandRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
else
result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{globals}));
break;
// Rule 1: returns the matched method segment unchanged.
case 1: 
bindings = ExpandAssertion(args, env, globals);
if(bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
if(exp != SymbolConstants.CallXOperator)
result = LookupGoalHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
else
result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
break;
// Rule 0: the ExtendsToken class test. In CallX mode, label 0 runs ResolveGoals for each frame.
case 0: 
bindings = MatchQueryGoal(args, env, globals);
if(bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
if(exp != SymbolConstants.CallXOperator)
result = ResolveGoals(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
else
result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
break;}
// Fallback when the match failed. Example: rule 0 given a term with a different functor returns
// exp if it is a SymbolAtom. If exp is null, it throws with the text "Out of the language". Any
// other exp throws with exp.ToString() as the message.
if(bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
if(exp == SymbolConstants.CallXOperator)
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
result = exp;
else
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
// result is null only when closureid is outside 0 to 3.
return result;}

}
}
