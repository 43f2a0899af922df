/*
 * Translates one conditional statement into a PercentIf call. The call is built from the
 * translated condition, the translated true and optional false blocks, and the embedded comments.
 * The shared InsideFlowControlStatement variable is set to TRUE only while ArrowAtom translates
 * the condition, then restored. Because of that ordering, the block translation sees the caller's
 * value of the flag.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex {
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
public class ProgramClosure : ClosureAtom {
/// <summary>
/// Accepts exactly one argument and binds it to Tl. An empty or longer list yields theEmptyStream
/// and sends apply to its fallback.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Compound exp,Environment env,Globals globals) {
Frame _pernils = PairFrame.nil;
if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
_pernils = _pernils.addBinding(new Binding(StatementSymbols.Tl,(Flowable) exp.car));
return _pernils;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Saves InsideFlowControlStatement into OldInsideFlowControlStatement before setting it TRUE,
/// forcing each step before the next. The restore below then puts back the prior value even if the
/// flag was already TRUE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Environment env,Globals globals) {
((Sexp) (env.defineVariable(StatementSymbols.OldInsideFlowControlStatement,env.lookupVariable(StatementSymbols.InsideFlowControlStatement)))).forceAllSolutions();
env.setVariable(StatementSymbols.InsideFlowControlStatement,(Flowable) Globals.TRUE).forceAllSolutions();
((Sexp) (env.defineVariable(StatementSymbols.IfConditionTranslated,env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.Expression).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),(Flowable) null,globals)))).forceAllSolutions();
env.setVariable(StatementSymbols.InsideFlowControlStatement,env.lookupVariable(StatementSymbols.OldInsideFlowControlStatement)).forceAllSolutions();
// PercentIf receives the translated condition, then what TranslateIfBlocks returns for
// TrueStatement with FalseStatementOpt spliced after it, then ArrowAtom applied to
// GetEmbeddedComments. An empty FalseStatementOpt adds nothing.
return env.lookupVariable(StatementSymbols.PercentIf).apply(env.lookupVariable(StatementSymbols.IfConditionTranslated).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.TranslateIfBlocks).apply(env.lookupVariable(StatementSymbols.TrueStatement).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.FalseStatementOpt).cross((InternalFunction) Compound.appendFunc,(Flowable) Compound.nil)),(Flowable) null,globals).cross((InternalFunction) Compound.appendFunc,env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.GetEmbeddedComments).apply((Compound) Compound.nil,(Flowable) null,globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),(Flowable) null,globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil))),(Flowable) null,globals);
}
//CLOSURE ProgramClosure
private int closureid=0;
public ProgramClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
closureid=cid;
}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Flowable retVal=null;
Flowable _pertempx_2765=null;
switch (closureid) {
case 0:
_pertempx_2765=BindSingleArgument(args,env,globals);
if (_pertempx_2765 != KStream.theEmptyStream) {
retVal=EvaluateBody(env.adjoin((Frame) _pertempx_2765.getHead()),globals);
}
break;
}
// Same fallback as DispatchClosure: theEmptyStream under CallXOperator, a symbol exp returned as
// is, otherwise UnknownErrorException.
if (_pertempx_2765 == KStream.theEmptyStream) {
if (exp == StatementSymbols.CallXOperator) {
retVal=KStream.theEmptyStream;
}
 else if (exp is SymbolAtom) {
retVal=exp;
}
 else {
throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
}
}
return retVal;
}
}
//END CLOSURE ProgramClosure
}
