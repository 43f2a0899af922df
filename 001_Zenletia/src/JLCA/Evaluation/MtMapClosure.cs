/*
 * Runs four closure variants selected by closureid: apply matches the argument list into a Frame,
 * adjoins it to the captured environment and hands it to EvalPlain, EvalCast, EvalCall or
 * EvalExpr. Each Eval method wraps its work in optional profiler StartBlock and FinishBlock calls
 * and returns the work's value through the ProfilerResult variable. The work calls functions
 * looked up in the environment, such as MtMap3 and MtMap4. The Cast and Call paths then wrap
 * results whose fetched type is a byte or byte-array form in GeneratedCastCs. Matchers return a
 * Frame or KStream.theEmptyStream, and deferred steps are integer labels dispatched by call and
 * ifmethod.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Evaluation
{

/// <summary>
/// A ClosureAtom whose entry point is apply; ifmethod is the branch table behind every
/// ifinternalfunction created in this class. Each ifinternalfunction is built with two neighbouring
/// labels, the higher one first, and evaluation lands here with one of them; the first acts as the
/// branch for a true value and the second as the alternative. Most alternatives are constants.
/// FALSE after a test makes a chained flatmap act as a logical and, a FALSE/TRUE pair negates a
/// boolean, and TRUE fills in when the action is wanted only for its side effect. Each case reads
/// variables from the env that the ifinternalfunction captured.
/// </summary>
public class MtMapClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Stays null for a label with no case below, and ifmethod then returns null.
Flowable result=null;
switch(label){
// Expr epilogue pair. 3326 sends FinishBlock with an empty argument list to the object bound to
// Profiler, closing the block that 3322 opened. 3325 yields TRUE when the gate fails, so the
// statement still has a value to force.
case 3325:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3326:result=Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);break;
// Gate for the Expr epilogue. Once IsProfiling holds, 3324 returns IsProfilingMaps as the deciding
// test, while 3323 returns FALSE so the FinishBlock arm is skipped. The two chained flatmaps
// therefore finish the block only when both flags are true, the same condition the prologue used.
case 3323:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;case 3324:result=env.lookupVariable(Symbols.IsProfilingMaps);break;
// Expr prologue pair. 3322 sends StartBlock to Profiler with a one-element argument list holding
// the label that ExprProfileLabel computes. 3321 is the TRUE placeholder when profiling is off.
case 3321:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3322:result=Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Profiler)).apply(ExprProfileLabel(env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);break;
// Gate for the Expr prologue, same shape as the epilogue gate: FALSE when IsProfiling fails,
// otherwise the value of IsProfilingMaps decides whether StartBlock runs.
case 3319:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;case 3320:result=env.lookupVariable(Symbols.IsProfilingMaps);break;
// Call epilogue pair used by EvalCall: FinishBlock on Profiler with no arguments, or TRUE when the
// gate fails.
case 3317:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3318:result=Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);break;
// Gate for the Call epilogue: IsProfilingMaps once IsProfiling holds, FALSE otherwise.
case 3315:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;case 3316:result=env.lookupVariable(Symbols.IsProfilingMaps);break;
// Last step of the parent-mapping chain in CallBody. 3314 runs ApplyParentMethodMapping, which may
// overwrite Result; 3313 returns TRUE and leaves Result as it is.
case 3313:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3314:result=ApplyParentMethodMapping(env,globals);break;
// Middle step of the parent-mapping chain. Once the method has a MapToNonVirtualMethods entry,
// 3312 asks IsNonSuperDotRef whether Ref is a two-part dot reference whose left side is not an
// argument-less SuperToken form. 3311 returns FALSE, so the mapping is skipped for methods without
// an entry.
case 3311:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;case 3312:result=IsNonSuperDotRef(env,globals);break;
// Negation for the map lookup: IsNull of the Gethash result is true when CompleteName has no
// entry, so 3310 turns that into FALSE and 3309 turns a found entry into TRUE.
case 3309:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3310:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;
// 3308 runs when the parent method's complete name equals CompleteName. It replaces Result with
// PropertyRefToInvokeAsStatic applied to the current Result and to ArrowToken of the fetched type
// of Exp. The argument lists are built innermost first: FetchType gets (Exp), ArrowToken gets the
// one-element list of that type, and the outer call gets (Result, arrow). 3307 returns TRUE and
// Result is untouched.
case 3307:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3308:result=env.setVariable(Symbols.Result,env.lookupVariable(Symbols.PropertyRefToInvokeAsStatic).apply(env.lookupVariable(Symbols.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.Exp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));break;
// Cast step for CallBody. 3306 returns CastCallResult when Result is not null. 3305 returns Result
// itself, so the setVariable in CallBody writes back the same value when Result is null.
case 3305:result=env.lookupVariable(Symbols.Result);break;case 3306:result=CastCallResult(env,globals);break;
// Negates IsNull of Result so the next flatmap casts only non-null results.
case 3303:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3304:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;
// 3302 calls ApplyWarningToSpecialFields with the list (Ref Exp Result) once both earlier tests
// pass; CallBody forces it for its effect and ignores its value. 3301 returns TRUE when the
// warning is skipped.
case 3301:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3302:result=env.lookupVariable(Symbols.ApplyWarningToSpecialFields).apply(env.lookupVariable(Symbols.Ref).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Exp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);break;
// 3300 runs when ContextClassification of Ref differs from MethodName. It sends GetHandle to Ref
// with no arguments, passes that handle and the value of ComMsDllCallbackHandle to StInherits, and
// negates the answer through labels 3296 and 3295. 3299 returns FALSE, so equal names skip the
// warning step.
case 3299:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;case 3300:result=env.lookupVariable(Symbols.StInherits).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.GetHandle,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Ref)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.ComMsDllCallbackHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3296,3295,this,env,globals));break;
// Negates IsEqual of ContextClassification and MethodName: equal gives FALSE, different gives
// TRUE.
case 3297:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3298:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;
// Negates the StInherits answer for the warning chain, so only a false answer lets
// ApplyWarningToSpecialFields run.
case 3295:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3296:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;
// Call prologue pair: StartBlock on Profiler with the label from CallProfileLabel, or the TRUE
// placeholder.
case 3293:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3294:result=Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Profiler)).apply(CallProfileLabel(env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);break;
// Gate for the Call prologue, requiring IsProfiling and then IsProfilingMaps.
case 3291:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;case 3292:result=env.lookupVariable(Symbols.IsProfilingMaps);break;
// Cast epilogue pair used by EvalCast: FinishBlock on Profiler with no arguments, or TRUE.
case 3289:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3290:result=Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);break;
// Gate for the Cast epilogue, read again after CastBody has run.
case 3287:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;case 3288:result=env.lookupVariable(Symbols.IsProfilingMaps);break;
// Cast prologue pair: StartBlock on Profiler with the label from CastProfileLabel, or TRUE.
case 3285:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3286:result=Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Profiler)).apply(CastProfileLabel(env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);break;
// Gate for the Cast prologue.
case 3283:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;case 3284:result=env.lookupVariable(Symbols.IsProfilingMaps);break;
// Plain epilogue pair used by EvalPlain: FinishBlock on Profiler with no arguments, or TRUE.
case 3281:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3282:result=Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);break;
// Gate for the Plain epilogue.
case 3279:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;case 3280:result=env.lookupVariable(Symbols.IsProfilingMaps);break;
// Plain prologue pair: StartBlock on Profiler with the label from PlainProfileLabel, or TRUE.
case 3277:result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;break;case 3278:result=Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Profiler)).apply(PlainProfileLabel(env,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);break;
// Gate for the Plain prologue. As with every gate, a failed IsProfiling yields FALSE and stops the
// chain before StartBlock.
case 3275:result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;break;case 3276:result=env.lookupVariable(Symbols.IsProfilingMaps);break;
}return result;
}


/// <summary>
/// Argument matcher for closureid 3. It succeeds only for a one-element list and binds that element
/// to Expression in a fresh Frame; for (e) the frame holds Expression = e. An empty list, or (e f),
/// yields KStream.theEmptyStream, which apply treats as a failed match.
/// </summary>
public Flowable MatchExprArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression,exp.car));return frame;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Body of closureid 3. Three statements run in fixed order, each forced with forceAllSolutions
/// before the next: the profiler gate and StartBlock, then ExprBody stored as ProfilerResult, then
/// the gate and FinishBlock. Reading ProfilerResult at the end lets the method return the body's
/// value even though the epilogue ran after it. Moving the epilogue ahead of the body would close
/// the profiler block before the measured work.
/// </summary>
public Flowable EvalExpr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{env.lookupVariable(Symbols.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3320,3319,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3322,3321,this,env,globals)).forceAllSolutions();
// The body's value is held in the environment that apply built for this call, not in a C# local,
// so the epilogue statement cannot replace it.
env.defineVariable(Symbols.ProfilerResult,ExprBody(env,globals)).forceAllSolutions();
// Runs after the body so FinishBlock closes the block the prologue opened; both flags are looked
// up again here rather than reused from the prologue.
env.lookupVariable(Symbols.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3324,3323,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3326,3325,this,env,globals)).forceAllSolutions();
// Returns the stored body value, not the epilogue's TRUE or FinishBlock result.
return env.lookupVariable(Symbols.ProfilerResult);}

/// <summary>
/// First defines Ref as ExtractRef applied to the one-element list (Expression), forced so Ref is
/// bound before the next statement reads it. It then returns MtMap3 applied to the three-element
/// list (Ref, name, Expression). The name comes from sending FetchCompleteName with no arguments to
/// Ref through MUtils.theexecuting.
/// </summary>
public Flowable ExprBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{env.defineVariable(Symbols.Ref,env.lookupVariable(Symbols.ExtractRef).apply(env.lookupVariable(Symbols.Expression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
// Each cross with consFunc prepends one value to the list built inside it, so the nested calls
// give the arguments in left-to-right order, ending with Compound.nil.
return env.lookupVariable(Symbols.MtMap3).apply(env.lookupVariable(Symbols.Ref).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FetchCompleteName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Ref)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Expression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);}

/// <summary>
/// Builds the profiler label for the Expr variant. It calls Format with the list (nil FormatAToken
/// quoted form), where the quoted form is (MtMap2 Expression), and takes the head. If that head is
/// a string that fits the pattern QuoteChar, open paren or bracket, functor characters, a space,
/// parameter characters, closing paren or bracket, the label is a string of the functor characters
/// alone. Otherwise the formatted value itself is returned through the XSymbol binding.
/// </summary>
public Flowable ExprProfileLabel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Sexp expr=env.lookupVariable(Symbols.Format).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.FormatAToken.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.MtMap2,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Expression,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).getHead();Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Tries the character pattern first; a successful frame holds FunctorChars and
// FunctionParamsChars, and only the head solution is adjoined.
if((result=MatchLabelStringExpr(expr,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// FunctorChars is a SegmentAtom joined with appendFunc rather than consFunc, so its characters are
// spread into StringToken's argument list. Worked example: for the characters Q ( a b space c )
// with Q equal to QuoteChar, FunctorChars covers a b, FunctionParamsChars covers c, and the label
// is the string ab.
return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);}
else if((result=BindLabelExpr(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Fallback when the formatted value is not a string or does not fit the pattern: BindLabelExpr
// binds the value to XSymbol, so the label is the formatted value unchanged.
return env.lookupVariable(Symbols.XSymbol);}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

/// <summary>
/// Catch-all matcher: binds XSymbol to the whole value and always returns a frame.
/// </summary>
public Flowable BindLabelExpr(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, expr));
return cframe;
}

/// <summary>
/// Only a StringAtom can match; toCharList turns it into a Compound list of characters that are
/// matched one at a time. Any other value gives the empty stream, which sends ExprProfileLabel to
/// its fallback.
/// </summary>
public Flowable MatchLabelStringExpr(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
return MatchLabelCharsExpr(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Requires the first character to equal QuoteChar and at least one more character after it. That
/// next character goes to MatchOpenCharExpr, and for each frame that accepts it label 23 continues
/// with MatchFunctorSegmentExpr on the remaining characters. A list holding only QuoteChar, or
/// starting with any other character, fails.
/// </summary>
public Flowable MatchLabelCharsExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(TranslationConstants.QuoteChar))exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// flatmap hands the frame produced by the opening-character match to label 23 as its arg, while
// the rest of the list, env and globals travel in the state array.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchOpenCharExpr(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{exp.cdr, env, globals}));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Starts the functor scan with an empty segment: the segment start and the current position are
/// the same list.
/// </summary>
public Flowable MatchFunctorSegmentExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ScanFunctorSegmentExpr(exp,exp,cframe,env,globals);
}

/// <summary>
/// Finds where the functor characters end by trying each position from exp onward as the separating
/// space. exp2 is one SegmentAtom bound as FunctorChars before the loop; setEnd moves its end in
/// place, so the frame passed to MatchSpaceThenParamsExpr always covers the characters from iseg up
/// to the current position. At the first position that matches, the result is returned interleaved
/// with a promise (label 22) that resumes the scan one step further, keeping longer functor
/// candidates as later solutions.
/// </summary>
public Flowable ScanFunctorSegmentExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// ocframe is the frame before FunctorChars was added; the resumed scan starts from it because it
// binds its own new segment.
Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
// The segment runs from iseg up to exp, and is empty at the start.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom exp2=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
// Bound once; later setEnd calls change what this binding covers without adding more bindings to
// the frame.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctorChars, exp2));
// The loop advances exp before calling setEnd, so after k steps the segment holds the first k
// characters. Example: for a b space c ), the third position starts with the space, and at that
// point the segment covers a b.
for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr,exp2.setEnd(exp))
if((result=MatchSpaceThenParamsExpr(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[]{exp, iseg, ocframe, env, globals}));
// Reached only when exp is nil, where MatchSpaceThenParamsExpr fails at once, so a string with no
// space after the functor yields the empty stream.
return MatchSpaceThenParamsExpr(exp, cframe, env, globals);
}

/// <summary>
/// Requires the current character to equal SpaceChar and consumes exactly that one; everything
/// after it is scanned as parameter characters.
/// </summary>
public Flowable MatchSpaceThenParamsExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(TranslationConstants.SpaceChar))
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// Starts the parameter segment empty at the character after the space.
return ScanParamsSegmentExpr(exp,exp,cframe,env,globals);
}

/// <summary>
/// Same scanning scheme as the functor scan, for the characters bound as FunctionParamsChars. A
/// position matches only when exactly one character remains and it is a closing paren or bracket,
/// so the parameter segment ends just before the final character. The promise with label 21 resumes
/// one step further; that resumed scan starts at nil and yields the empty stream.
/// </summary>
public Flowable ScanParamsSegmentExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Kept so the resumed scan starts from a frame without FunctionParamsChars.
Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom exp2=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
// The binding refers to exp2 itself, so moving its end in the loop updates the frame that is
// passed on.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionParamsChars, exp2));
// Example: after the space in a b space c ), the tail c ) fails because two characters remain; one
// step on, the tail ) succeeds and the segment covers c. For a b space ), the first tail )
// succeeds with an empty parameter segment.
for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr,exp2.setEnd(exp))
if((result=MatchLastCharExpr(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, new object[]{exp, iseg, ocframe, env, globals}));
// Reached with exp nil, where MatchLastCharExpr fails, so a string with nothing after the space
// does not match.
return MatchLastCharExpr(exp, cframe, env, globals);
}

/// <summary>
/// Matches only a one-element tail and hands that element to MatchCloseCharExpr; longer or empty
/// tails fail.
/// </summary>
public Flowable MatchLastCharExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchCloseCharExpr(exp.car, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Accepts a closing paren directly or, through the promise with label 20, a closing bracket. The
/// two tests exclude each other, so at most one of them yields the frame. The closing character is
/// checked on its own, so an opening paren followed by a closing bracket also matches.
/// </summary>
public Flowable MatchCloseCharExpr(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
// The paren test runs now; the bracket test is deferred in the promise.
result=MatchCloseParenExpr(exp,cframe,env,globals);
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[]{exp, ocframe, env, globals}));
}

/// <summary>
/// Alternative reached through label 20; returns the frame unchanged when exp equals
/// CloseBracketChar.
/// </summary>
public Flowable MatchCloseBracketExpr(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.CloseBracketChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Returns the frame unchanged for CloseParenChar and the empty stream for anything else.
/// </summary>
public Flowable MatchCloseParenExpr(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.CloseParenChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Opening counterpart of MatchCloseCharExpr: a paren is tested directly, a bracket through the
/// promise with label 19.
/// </summary>
public Flowable MatchOpenCharExpr(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
result=MatchOpenParenExpr(exp,cframe,env,globals);
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[]{exp, ocframe, env, globals}));
}

/// <summary>
/// Label 19 alternative; passes the frame through when exp equals OpenBracketChar.
/// </summary>
public Flowable MatchOpenBracketExpr(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.OpenBracketChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Passes the frame through when exp equals OpenParenChar, otherwise fails.
/// </summary>
public Flowable MatchOpenParenExpr(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.OpenParenChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Argument matcher for closureid 2. It binds Ref and CompleteName from the first two elements,
/// then requires exactly one more element, which MatchCallExp must recognise as a CallToken form.
/// Fewer or more than three elements give the empty stream. The partly filled frame is passed on,
/// so the final frame carries all bindings.
/// </summary>
public Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref,exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;}
else{
// A missing first element fails before any further check.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
// The second element becomes CompleteName.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompleteName,exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;}
else{
// A list with only one element fails here.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
// The third element must also be the last.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchCallExp(exp.car,frame,env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Tests the call expression with MatchCallToken and, for each frame it yields, label 17 adds Exp
/// bound to the whole expression. The original exp goes in the state array; MatchCallToken only
/// reassigns its own copy of the parameter.
/// </summary>
public Flowable MatchCallExp(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {Flowable result=null;
result=MatchCallToken(exp,cframe,env,globals);
// Continuation label 17 receives the matched frame as its arg.
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{exp, env, globals}));
}

/// <summary>
/// Runs as the flatmap continuation with label 17 and binds Exp to the full call form; it never
/// fails.
/// </summary>
public Flowable BindCallExp(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, exp));
return cframe;
}

/// <summary>
/// A non-null result from wfeFunctorCheckExpression for CallToken is treated as a Compound, and its
/// cdr, the arguments, goes to MatchCallTokenArgs. A null result fails the match.
/// </summary>
public Flowable MatchCallToken(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CallToken))!=null)
return MatchCallTokenArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Needs at least one argument: the first becomes OriginalMethodRef, and all remaining ones,
/// possibly none, become OriginalParams. Example: (CallToken m p q) binds OriginalMethodRef = m and
/// OriginalParams = the segment p q; (CallToken) fails.
/// </summary>
public Flowable MatchCallTokenArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OriginalMethodRef,exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
// The rest of the list is passed both as the current position and as the segment start.
return BindOriginalParams(exp,exp,cframe,env,globals);}

/// <summary>
/// Binds OriginalParams to a SegmentAtom from exp to nil, covering every remaining argument; it
/// never fails.
/// </summary>
public Flowable BindOriginalParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OriginalParams,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;}

/// <summary>
/// Body of closureid 2, in the same prologue, body and epilogue order as EvalExpr, using
/// CallProfileLabel and CallBody. Its epilogue uses the label pairs 3315/3316 and 3317/3318.
/// </summary>
public Flowable EvalCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{env.lookupVariable(Symbols.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3292,3291,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3294,3293,this,env,globals)).forceAllSolutions();
// CallBody's final Result becomes ProfilerResult.
env.defineVariable(Symbols.ProfilerResult,CallBody(env,globals)).forceAllSolutions();
// Epilogue, run only after the body has been forced.
env.lookupVariable(Symbols.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3316,3315,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3318,3317,this,env,globals)).forceAllSolutions();
// Returns CallBody's value rather than the epilogue's.
return env.lookupVariable(Symbols.ProfilerResult);}

/// <summary>
/// Computes the value of a mapped call in forced steps that share the Result variable. It defines
/// Result as ApplyParamCastsToByte of (Exp, MtMap4 of (Ref CompleteName Exp), CompleteName), then
/// optionally warns, applies ApplySupportClassToStack, casts non-null results by the fetched type
/// of Exp, and optionally rewrites Result through the parent method mapping. Each step reads the
/// Result left by the one before, so the order matters; the cast, for example, sees
/// ApplySupportClassToStack's value.
/// </summary>
public Flowable CallBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{env.defineVariable(Symbols.Result,env.lookupVariable(Symbols.ApplyParamCastsToByte).apply(env.lookupVariable(Symbols.Exp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.MtMap4).apply(env.lookupVariable(Symbols.Ref).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Exp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
// Warning step: ApplyWarningToSpecialFields runs only when ContextClassification of Ref differs
// from MethodName and StInherits answers false for Ref's handle against ComMsDllCallbackHandle.
// Its value is not stored; only the call's effect matters.
env.lookupVariable(Symbols.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.ContextClassification,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.Ref)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.MethodName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3298,3297,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3300,3299,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3302,3301,this,env,globals)).forceAllSolutions();
// Result is replaced by ApplySupportClassToStack of (CompleteName Exp Result); setVariable
// overwrites the binding that defineVariable created in the first step.
env.setVariable(Symbols.Result,env.lookupVariable(Symbols.ApplySupportClassToStack).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Exp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
// Result becomes CastCallResult when it is not null and keeps its value otherwise, through labels
// 3303 to 3306.
env.setVariable(Symbols.Result,env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3304,3303,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3306,3305,this,env,globals))).forceAllSolutions();
// Parent mapping step: looks CompleteName up in MapToNonVirtualMethods with Gethash. When an entry
// exists and IsNonSuperDotRef returns TRUE, ApplyParentMethodMapping may overwrite Result. The
// chain's own value is discarded.
env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.MapToNonVirtualMethods).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3310,3309,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3312,3311,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3314,3313,this,env,globals)).forceAllSolutions();
// Returns Result after every step above has been forced.
return env.lookupVariable(Symbols.Result);}

/// <summary>
/// Returns TRUE when the head of Ref is a DotToken form with exactly two arguments whose first is
/// not an argument-less SuperToken form, and FALSE otherwise. MatchOtherRef accepts anything, so
/// every other shape ends in FALSE. The environments built by adjoin are only assigned to the
/// parameter and go no further.
/// </summary>
public Flowable IsNonSuperDotRef(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Sexp expr=env.lookupVariable(Symbols.Ref).getHead();Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((result=MatchNonSuperDot(expr,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;}
else if((result=MatchOtherRef(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

/// <summary>
/// Catch-all branch: returns the given frame for any value.
/// </summary>
public Flowable MatchOtherRef(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe;
}

/// <summary>
/// Dot references only; the arguments after DotToken go to MatchNonSuperDotArgs.
/// </summary>
public Flowable MatchNonSuperDot(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotToken))!=null)
return MatchNonSuperDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Requires exactly two arguments. If the first matches MatchSuperToken, the reference is on super
/// and the match fails; otherwise the second argument is bound to AName. Example: (DotToken x n)
/// succeeds, (DotToken (SuperToken) n) fails, and (DotToken x) fails on length.
/// </summary>
public Flowable MatchNonSuperDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp.Length()==2)
if(MatchSuperToken(exp.car, cframe, env, globals)!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
{exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
// AName is bound, but IsNonSuperDotRef only checks whether a frame came back.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AName, exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

/// <summary>
/// Recognises a SuperToken form and hands its arguments to MatchSuperTokenArgs.
/// </summary>
public Flowable MatchSuperToken(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.SuperToken))!=null)
return MatchSuperTokenArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Only an argument-less SuperToken form counts, so (SuperToken y) is not treated as super.
/// </summary>
public Flowable MatchSuperTokenArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return cframe;else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

/// <summary>
/// Reached from CallBody's parent mapping step. It defines ParentHandle from FetchParentHandle,
/// then ParentMethodHandle from StGetMethodHandle of (ParentHandle, GetRightSide of CompleteName,
/// OriginalParams), then ParentMethodName from CmethodtypeGetCompleteNameFirstOccurence. Each
/// define is forced before the next reads it. When ParentMethodName equals CompleteName, label 3308
/// rewrites Result; otherwise 3307 returns TRUE.
/// </summary>
public Flowable ApplyParentMethodMapping(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{env.defineVariable(Symbols.ParentHandle,FetchParentHandle(env,globals)).forceAllSolutions();
// OriginalParams, bound by MatchCallTokenArgs, is the third argument to StGetMethodHandle.
env.defineVariable(Symbols.ParentMethodHandle,env.lookupVariable(Symbols.StGetMethodHandle).apply(env.lookupVariable(Symbols.ParentHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.GetRightSide).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.OriginalParams).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
env.defineVariable(Symbols.ParentMethodName,env.lookupVariable(Symbols.CmethodtypeGetCompleteNameFirstOccurence).apply(env.lookupVariable(Symbols.ParentMethodHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
// The comparison is against the method's own CompleteName, not against Name from the dot
// reference.
return env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.ParentMethodName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3308,3307,this,env,globals));}

/// <summary>
/// For a DotToken form with exactly two arguments, returns the handle of the left side's type:
/// FetchType is applied to LeftSide and GetHandle is sent to the result with no arguments. Any
/// other Ref shape returns FALSE, which then becomes ParentHandle.
/// </summary>
public Flowable FetchParentHandle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Sexp expr=env.lookupVariable(Symbols.Ref).getHead();Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// LeftSide is readable only after the matched frame is adjoined.
if((result=MatchDotRef(expr,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.GetHandle,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.LeftSide).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

/// <summary>
/// Recognises DotToken forms and hands their arguments to MatchDotRefArgs.
/// </summary>
public Flowable MatchDotRef(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotToken))!=null)
return MatchDotRefArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Exactly two arguments: the first is bound to LeftSide and the second to Name; other lengths
/// fail. Example: (DotToken obj f) gives LeftSide = obj and Name = f.
/// </summary>
public Flowable MatchDotRefArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp.Length()==2)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LeftSide, exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

/// <summary>
/// Picks the cast for a call result from the fetched type of Exp, trying three shapes in order. An
/// argument-less ByteToken form gives GeneratedCastCs of (SbyteOperator(), ByteOperator(), Result).
/// An ArrayToken form whose first element is such a ByteToken form and whose only other element is
/// bound to Dims gives GeneratedCastCs of two ArrayOperator results plus Result. Any other type
/// returns Result unchanged, since MatchAnyTypeCall accepts everything.
/// </summary>
public Flowable CastCallResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Sexp expr=env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.Exp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Byte is tested before byte array; their top-level tokens differ, so at most one of the two
// matches.
if((result=MatchByteTypeCall(expr,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// SbyteOperator and ByteOperator are called with empty argument lists, and their results lead the
// argument list ahead of Result.
return env.lookupVariable(Symbols.GeneratedCastCs).apply(env.lookupVariable(Symbols.SbyteOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.ByteOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);}
else if((result=MatchByteArrayTypeCall(expr,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Example: for the type (ArrayToken (ByteToken) d), Dims = d, and ArrayOperator is applied once to
// (SbyteOperator(), d) and once to (ByteOperator(), d).
return env.lookupVariable(Symbols.GeneratedCastCs).apply(env.lookupVariable(Symbols.ArrayOperator).apply(env.lookupVariable(Symbols.SbyteOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Dims).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.ArrayOperator).apply(env.lookupVariable(Symbols.ByteOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Dims).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);}
else if((result=MatchAnyTypeCall(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Any other type returns Result as left by ApplySupportClassToStack.
return env.lookupVariable(Symbols.Result);}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

/// <summary>
/// Catch-all: accepts any type and returns the frame.
/// </summary>
public Flowable MatchAnyTypeCall(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe;
}

/// <summary>
/// Recognises an ArrayToken form and matches its arguments with MatchByteArrayArgsCall.
/// </summary>
public Flowable MatchByteArrayTypeCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ArrayToken))!=null)
return MatchByteArrayArgsCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The first argument must be an argument-less ByteToken form; label 16 then passes the remaining
/// list to BindDimsCall together with the frame that matched.
/// </summary>
public Flowable MatchByteArrayArgsCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchByteElementCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Requires exactly one remaining element and binds it to Dims, so (ArrayToken (ByteToken)) with no
/// dimension element, or with two, fails.
/// </summary>
public Flowable BindDimsCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Dims,exp.car));
return cframe;}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// ByteToken check for the array element type.
/// </summary>
public Flowable MatchByteElementCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ByteToken))!=null)
return MatchByteElementArgsCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// An element ByteToken form with any arguments is rejected.
/// </summary>
public Flowable MatchByteElementArgsCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return cframe;else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

/// <summary>
/// Top-level ByteToken check for a scalar byte type.
/// </summary>
public Flowable MatchByteTypeCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ByteToken))!=null)
return MatchByteTypeArgsCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Only an argument-less ByteToken form counts as the byte type.
/// </summary>
public Flowable MatchByteTypeArgsCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return cframe;else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

/// <summary>
/// Call variant of the profiler label. It formats the quoted form (MtMap3 Ref CompleteName
/// (CaretAnd (CallToken OriginalMethodRef AtSymbol OriginalParams) Exp)) and applies the same
/// character pattern as ExprProfileLabel. It returns the functor characters as a string, or the
/// formatted value itself when the pattern fails. The quoted form is built from symbols, not from
/// values looked up in env.
/// </summary>
public Flowable CallProfileLabel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Sexp expr=env.lookupVariable(Symbols.Format).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.FormatAToken.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.MtMap3,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Ref,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.CompleteName,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.CaretAnd,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.CallToken,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.OriginalMethodRef,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.AtSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.OriginalParams,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).getHead();Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Character pattern first, using the Call copies of the matchers.
if((result=MatchLabelStringCall(expr,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Spreads the FunctorChars segment into StringToken's arguments, as in the Expr label.
return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);}
else if((result=BindLabelCall(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Fallback: the formatted value itself becomes the label.
return env.lookupVariable(Symbols.XSymbol);}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

/// <summary>
/// Catch-all for the Call label: binds XSymbol to the value and never fails.
/// </summary>
public Flowable BindLabelCall(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, expr));
return cframe;
}

/// <summary>
/// Only a StringAtom is matched, via its character list.
/// </summary>
public Flowable MatchLabelStringCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
return MatchLabelCharsCall(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Skips a leading QuoteChar and needs one more character; after the opening character matches,
/// label 15 continues with the functor scan.
/// </summary>
public Flowable MatchLabelCharsCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(TranslationConstants.QuoteChar))exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchOpenCharCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Starts the Call functor scan with an empty segment.
/// </summary>
public Flowable MatchFunctorSegmentCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ScanFunctorSegmentCall(exp,exp,cframe,env,globals);
}

/// <summary>
/// Functor scan for the Call label; label 14 resumes one position further from ocframe. As in the
/// Expr variant, setEnd moves the bound segment in place.
/// </summary>
public Flowable ScanFunctorSegmentCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom exp2=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctorChars, exp2));
for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr,exp2.setEnd(exp))
if((result=MatchSpaceThenParamsCall(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[]{exp, iseg, ocframe, env, globals}));
// Reached with exp nil and fails, so a string without a space after the functor does not match.
return MatchSpaceThenParamsCall(exp, cframe, env, globals);
}

/// <summary>
/// Consumes exactly one SpaceChar before the parameter characters.
/// </summary>
public Flowable MatchSpaceThenParamsCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(TranslationConstants.SpaceChar))
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// The parameter segment starts empty right after the space.
return ScanParamsSegmentCall(exp,exp,cframe,env,globals);
}

/// <summary>
/// Parameter scan for the Call label; the segment ends just before the one-element tail holding the
/// closing character, and label 13 resumes one step further.
/// </summary>
public Flowable ScanParamsSegmentCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom exp2=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionParamsChars, exp2));
for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr,exp2.setEnd(exp))
if((result=MatchLastCharCall(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[]{exp, iseg, ocframe, env, globals}));
// Reached with exp nil, which fails.
return MatchLastCharCall(exp, cframe, env, globals);
}

/// <summary>
/// Only a one-element tail is checked as the closing character.
/// </summary>
public Flowable MatchLastCharCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchCloseCharCall(exp.car, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Closing paren tested directly, closing bracket through the promise with label 12.
/// </summary>
public Flowable MatchCloseCharCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
result=MatchCloseParenCall(exp,cframe,env,globals);
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[]{exp, ocframe, env, globals}));
}

/// <summary>
/// Label 12 alternative; succeeds on CloseBracketChar.
/// </summary>
public Flowable MatchCloseBracketCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.CloseBracketChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Succeeds on CloseParenChar.
/// </summary>
public Flowable MatchCloseParenCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.CloseParenChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Opening paren tested directly, opening bracket through the promise with label 11.
/// </summary>
public Flowable MatchOpenCharCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
result=MatchOpenParenCall(exp,cframe,env,globals);
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{exp, ocframe, env, globals}));
}

/// <summary>
/// Label 11 alternative; succeeds on OpenBracketChar.
/// </summary>
public Flowable MatchOpenBracketCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.OpenBracketChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Succeeds on OpenParenChar.
/// </summary>
public Flowable MatchOpenParenCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.OpenParenChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Argument matcher for closureid 1: exactly three elements, bound in order to Ref, CompleteName
/// and Exp. Length is checked first, so each step below reads an existing element. Any other length
/// gives the empty stream.
/// </summary>
public Flowable MatchCastArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp.Length()==3)
{frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref,exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompleteName,exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp,exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
// The frame holds all three bindings and is adjoined by apply.
return frame;}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

/// <summary>
/// Body of closureid 1: the cast-profile prologue, CastBody stored as ProfilerResult, then the
/// epilogue, each forced in turn.
/// </summary>
public Flowable EvalCast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{env.lookupVariable(Symbols.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3284,3283,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3286,3285,this,env,globals)).forceAllSolutions();
// CastBody's value, possibly nil, becomes ProfilerResult.
env.defineVariable(Symbols.ProfilerResult,CastBody(env,globals)).forceAllSolutions();
// Epilogue after the body, with the same two-flag gate.
env.lookupVariable(Symbols.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3288,3287,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3290,3289,this,env,globals)).forceAllSolutions();
// Returns the body's value.
return env.lookupVariable(Symbols.ProfilerResult);}

/// <summary>
/// Defines Result as MtMap4 applied to (Ref CompleteName Exp), forced so it is bound before
/// CastUnlessNil reads it.
/// </summary>
public Flowable CastBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{env.defineVariable(Symbols.Result,env.lookupVariable(Symbols.MtMap4).apply(env.lookupVariable(Symbols.Ref).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Exp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
// Returns nil for a nil Result and the cast value otherwise.
return CastUnlessNil(env,globals);
}

/// <summary>
/// Returns Compound.nil when Result is Compound.nil; for any other Result it returns
/// CastMappedResult's value.
/// </summary>
public Flowable CastUnlessNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Sexp expr=env.lookupVariable(Symbols.Result).getHead();Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Nil is checked first; in the opposite order nil would reach CastMappedResult, because
// MatchNonNilResult accepts any value.
if((result=MatchNilResult(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// A nil Result is returned as nil without any cast.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}
else if((result=MatchNonNilResult(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Any other Result goes through the type-based cast.
return CastMappedResult(env,globals);}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

/// <summary>
/// Cast-path copy of CastCallResult with the same three shapes: an argument-less ByteToken type, an
/// ArrayToken byte array whose dimension is bound to Dims, or anything else, which returns Result
/// as is.
/// </summary>
public Flowable CastMappedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Sexp expr=env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.Exp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Scalar byte first, then byte array, then the catch-all.
if((result=MatchByteTypeCast(expr,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Wraps Result with the sbyte and byte operators.
return env.lookupVariable(Symbols.GeneratedCastCs).apply(env.lookupVariable(Symbols.SbyteOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.ByteOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);}
else if((result=MatchByteArrayTypeCast(expr,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Example: for (ArrayToken (ByteToken) d), both ArrayOperator calls receive d as their second
// argument.
return env.lookupVariable(Symbols.GeneratedCastCs).apply(env.lookupVariable(Symbols.ArrayOperator).apply(env.lookupVariable(Symbols.SbyteOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Dims).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.ArrayOperator).apply(env.lookupVariable(Symbols.ByteOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Dims).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);}
else if((result=MatchAnyTypeCast(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Any other type leaves the MtMap4 value unchanged.
return env.lookupVariable(Symbols.Result);}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

/// <summary>
/// Catch-all for the cast path: accepts any type.
/// </summary>
public Flowable MatchAnyTypeCast(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe;}

/// <summary>
/// Recognises an ArrayToken form for the cast path.
/// </summary>
public Flowable MatchByteArrayTypeCast(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ArrayToken))!=null)
return MatchByteArrayArgsCast(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The first argument must be an argument-less ByteToken form; label 10 then hands the rest and the
/// matched frame to BindDimsCast.
/// </summary>
public Flowable MatchByteArrayArgsCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchByteElementCast(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Exactly one element must remain, bound to Dims.
/// </summary>
public Flowable BindDimsCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Dims,exp.car));
return cframe;}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// ByteToken check for the array element on the cast path.
/// </summary>
public Flowable MatchByteElementCast(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ByteToken))!=null)
return MatchByteElementArgsCast(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The element form must have no arguments.
/// </summary>
public Flowable MatchByteElementArgsCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return cframe;else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

/// <summary>
/// ByteToken check for a scalar byte type on the cast path.
/// </summary>
public Flowable MatchByteTypeCast(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ByteToken))!=null)
return MatchByteTypeArgsCast(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Accepts only the argument-less ByteToken form.
/// </summary>
public Flowable MatchByteTypeArgsCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return cframe;else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

/// <summary>
/// Accepts any value; placed after MatchNilResult, it is reached only for non-nil results.
/// </summary>
public Flowable MatchNonNilResult(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
return cframe;}

/// <summary>
/// Succeeds only when the value is Compound.nil.
/// </summary>
public Flowable MatchNilResult(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(expr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;}

/// <summary>
/// Cast variant of the profiler label; the quoted form is (MtMap3 Ref CompleteName Exp), and the
/// result is the functor characters as a string or the formatted value itself.
/// </summary>
public Flowable CastProfileLabel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Sexp expr=env.lookupVariable(Symbols.Format).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.FormatAToken.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.MtMap3,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Ref,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.CompleteName,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).getHead();Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Character pattern first, using the Cast copies of the matchers.
if((result=MatchLabelStringCast(expr,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Functor characters are spread into StringToken's arguments.
return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);}
else if((result=BindLabelCast(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Fallback: the formatted value becomes the label.
return env.lookupVariable(Symbols.XSymbol);}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

/// <summary>
/// Catch-all for the Cast label; never fails.
/// </summary>
public Flowable BindLabelCast(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, expr));
return cframe;
}

/// <summary>
/// Only a StringAtom is matched, via its character list.
/// </summary>
public Flowable MatchLabelStringCast(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
return MatchLabelCharsCast(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Skips a leading QuoteChar; after the opening character matches, label 9 continues with the
/// functor scan.
/// </summary>
public Flowable MatchLabelCharsCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(TranslationConstants.QuoteChar))exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchOpenCharCast(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Starts the Cast functor scan with an empty segment.
/// </summary>
public Flowable MatchFunctorSegmentCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ScanFunctorSegmentCast(exp,exp,cframe,env,globals);
}

/// <summary>
/// Functor scan for the Cast label; label 8 resumes one position further from ocframe.
/// </summary>
public Flowable ScanFunctorSegmentCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom exp2=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctorChars, exp2));
for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr,exp2.setEnd(exp))
if((result=MatchSpaceThenParamsCast(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{exp, iseg, ocframe, env, globals}));
// Reached with exp nil, which fails.
return MatchSpaceThenParamsCast(exp, cframe, env, globals);
}

/// <summary>
/// Consumes exactly one SpaceChar.
/// </summary>
public Flowable MatchSpaceThenParamsCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(TranslationConstants.SpaceChar))
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// Parameter segment starts empty after the space.
return ScanParamsSegmentCast(exp,exp,cframe,env,globals);
}

/// <summary>
/// Parameter scan for the Cast label; label 7 resumes one position further.
/// </summary>
public Flowable ScanParamsSegmentCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom exp2=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionParamsChars, exp2));
for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr,exp2.setEnd(exp))
if((result=MatchLastCharCast(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, ocframe, env, globals}));
// Reached with exp nil, which fails.
return MatchLastCharCast(exp, cframe, env, globals);
}

/// <summary>
/// Only a one-element tail is checked as the closing character.
/// </summary>
public Flowable MatchLastCharCast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchCloseCharCast(exp.car, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Closing paren directly, closing bracket through the promise with label 6.
/// </summary>
public Flowable MatchCloseCharCast(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
result=MatchCloseParenCast(exp,cframe,env,globals);
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{exp, ocframe, env, globals}));
}

/// <summary>
/// Label 6 alternative; succeeds on CloseBracketChar.
/// </summary>
public Flowable MatchCloseBracketCast(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.CloseBracketChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Succeeds on CloseParenChar.
/// </summary>
public Flowable MatchCloseParenCast(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.CloseParenChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Opening paren directly, opening bracket through the promise with label 5.
/// </summary>
public Flowable MatchOpenCharCast(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
result=MatchOpenParenCast(exp,cframe,env,globals);
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, ocframe, env, globals}));
}

/// <summary>
/// Label 5 alternative; succeeds on OpenBracketChar.
/// </summary>
public Flowable MatchOpenBracketCast(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.OpenBracketChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Succeeds on OpenParenChar.
/// </summary>
public Flowable MatchOpenParenCast(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.OpenParenChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Argument matcher for closureid 0, identical in shape to MatchCastArgs: exactly three elements
/// bound to Ref, CompleteName and Exp, otherwise the empty stream.
/// </summary>
public Flowable MatchPlainArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp.Length()==3)
{frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref,exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompleteName,exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp,exp.car));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
return frame;}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Body of closureid 0. Unlike the other variants it has no separate body method and no cast step:
/// MtMap4 of (Ref CompleteName Exp) is stored directly as ProfilerResult between the prologue and
/// the epilogue.
/// </summary>
public Flowable EvalPlain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{env.lookupVariable(Symbols.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3276,3275,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3278,3277,this,env,globals)).forceAllSolutions();
// The MtMap4 value, whatever it is, becomes the result; nil is not treated specially here.
env.defineVariable(Symbols.ProfilerResult,env.lookupVariable(Symbols.MtMap4).apply(env.lookupVariable(Symbols.Ref).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Symbols.Exp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
// Epilogue after the body, gated by the same flags.
env.lookupVariable(Symbols.IsProfiling).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3280,3279,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3282,3281,this,env,globals)).forceAllSolutions();
// Returns the MtMap4 value.
return env.lookupVariable(Symbols.ProfilerResult);}

/// <summary>
/// Plain variant of the profiler label, formatting the same quoted form as the Cast label, (MtMap3
/// Ref CompleteName Exp).
/// </summary>
public Flowable PlainProfileLabel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Sexp expr=env.lookupVariable(Symbols.Format).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,TranslationConstants.FormatAToken.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.MtMap3,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Ref,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.CompleteName,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).getHead();Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Character pattern first, using the Plain copies of the matchers.
if((result=MatchLabelStringPlain(expr,frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Functor characters are spread into StringToken's arguments.
return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);}
else if((result=BindLabelPlain(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{env=env.adjoin(result.getHead());
// Fallback: the formatted value becomes the label.
return env.lookupVariable(Symbols.XSymbol);}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}

/// <summary>
/// Catch-all for the Plain label; never fails.
/// </summary>
public Flowable BindLabelPlain(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, expr));
return cframe;
}

/// <summary>
/// Only a StringAtom is matched, via its character list.
/// </summary>
public Flowable MatchLabelStringPlain(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
return MatchLabelCharsPlain(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Skips a leading QuoteChar; after the opening character matches, label 4 continues with the
/// functor scan.
/// </summary>
public Flowable MatchLabelCharsPlain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(TranslationConstants.QuoteChar))exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchOpenCharPlain(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Starts the Plain functor scan with an empty segment.
/// </summary>
public Flowable MatchFunctorSegmentPlain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ScanFunctorSegmentPlain(exp,exp,cframe,env,globals);
}

/// <summary>
/// Functor scan for the Plain label; label 3 resumes one position further from ocframe.
/// </summary>
public Flowable ScanFunctorSegmentPlain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom exp2=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctorChars, exp2));
for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr,exp2.setEnd(exp))
if((result=MatchSpaceThenParamsPlain(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, ocframe, env, globals}));
// Reached with exp nil, which fails.
return MatchSpaceThenParamsPlain(exp, cframe, env, globals);
}

/// <summary>
/// Consumes exactly one SpaceChar.
/// </summary>
public Flowable MatchSpaceThenParamsPlain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp(TranslationConstants.SpaceChar))
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// Parameter segment starts empty after the space.
return ScanParamsSegmentPlain(exp,exp,cframe,env,globals);
}

/// <summary>
/// Parameter scan for the Plain label; label 2 resumes one position further.
/// </summary>
public Flowable ScanParamsSegmentPlain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom exp2=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionParamsChars, exp2));
for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr,exp2.setEnd(exp))
if((result=MatchLastCharPlain(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, iseg, ocframe, env, globals}));
// Reached with exp nil, which fails.
return MatchLastCharPlain(exp, cframe, env, globals);
}

/// <summary>
/// Only a one-element tail is checked as the closing character.
/// </summary>
public Flowable MatchLastCharPlain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchCloseCharPlain(exp.car, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Closing paren directly, closing bracket through the promise with label 1.
/// </summary>
public Flowable MatchCloseCharPlain(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
result=MatchCloseParenPlain(exp,cframe,env,globals);
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, ocframe, env, globals}));
}

/// <summary>
/// Label 1 alternative; succeeds on CloseBracketChar.
/// </summary>
public Flowable MatchCloseBracketPlain(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.CloseBracketChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Succeeds on CloseParenChar.
/// </summary>
public Flowable MatchCloseParenPlain(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.CloseParenChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Opening paren directly, opening bracket through the promise with label 0.
/// </summary>
public Flowable MatchOpenCharPlain(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;Flowable result=null;
result=MatchOpenParenPlain(exp,cframe,env,globals);
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, ocframe, env, globals}));
}

/// <summary>
/// Label 0 alternative; succeeds on OpenBracketChar.
/// </summary>
public Flowable MatchOpenBracketPlain(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.OpenBracketChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Succeeds on OpenParenChar.
/// </summary>
public Flowable MatchOpenParenPlain(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(TranslationConstants.OpenParenChar)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else return cframe;
}

/// <summary>
/// Dispatcher for the GenericInternalFunction and GenericPromise objects created in this class.
/// Promise labels 0-3, 5-8, 11-14 and 19-22 take every input from the state array; the scan
/// promises resume at the cdr of the stored position and start from the stored frame from before
/// the segment binding. Flatmap labels 4, 9, 10, 15, 16, 17, 18 and 23 receive the previous stage's
/// frame as arg. Each label maps to one method, so changing a number here means changing the
/// constructor call that uses it.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable result=null;
switch(label){
// Label 0: bracket alternative for the Plain opening character.
case 0: result=MatchOpenBracketPlain((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
// Label 1: bracket alternative for the Plain closing character.
case 1: result=MatchCloseBracketPlain((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
// Label 2: resumes the Plain parameter scan one step past the stored position; state[1] is the
// segment start and state[2] the frame without FunctionParamsChars.
case 2: result=ScanParamsSegmentPlain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
// Label 3: resumes the Plain functor scan one step past the stored position, from the frame
// without FunctorChars.
case 3: result=ScanFunctorSegmentPlain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
// Label 4: arg is the frame from the Plain opening-character match; state[0] is the character list
// after that character.
case 4: result=MatchFunctorSegmentPlain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
// Label 5: bracket alternative for the Cast opening character.
case 5: result=MatchOpenBracketCast((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
// Label 6: bracket alternative for the Cast closing character.
case 6: result=MatchCloseBracketCast((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
// Label 7: resumes the Cast parameter scan.
case 7: result=ScanParamsSegmentCast(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
// Label 8: resumes the Cast functor scan.
case 8: result=ScanFunctorSegmentCast(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
// Label 9: continues the Cast label match after its opening character, with the matched frame as
// arg.
case 9: result=MatchFunctorSegmentCast((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
// Label 10: binds Dims for a Cast byte array, with the frame from the element match as arg.
case 10: result=BindDimsCast((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
// Label 11: bracket alternative for the Call opening character.
case 11: result=MatchOpenBracketCall((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
// Label 12: bracket alternative for the Call closing character.
case 12: result=MatchCloseBracketCall((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
// Label 13: resumes the Call parameter scan.
case 13: result=ScanParamsSegmentCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
// Label 14: resumes the Call functor scan.
case 14: result=ScanFunctorSegmentCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
// Label 15: continues the Call label match after its opening character.
case 15: result=MatchFunctorSegmentCall((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
// Label 16: binds Dims for a Call byte array.
case 16: result=BindDimsCall((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
// Label 17: adds Exp to the frame produced by MatchCallToken.
case 17: result=BindCallExp((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
// Label 18, used by apply for a CallXOperator call: adjoins the frame given as arg to the
// closure's captured env, holds it in the static InternalFunction.addjoinresult, then runs
// EvalCall with the globals from state[0].
case 18:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(arg.getHead());result=EvalCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
// Label 19: bracket alternative for the Expr opening character.
case 19: result=MatchOpenBracketExpr((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
// Label 20: bracket alternative for the Expr closing character.
case 20: result=MatchCloseBracketExpr((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
// Label 21: resumes the Expr parameter scan.
case 21: result=ScanParamsSegmentExpr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
// Label 22: resumes the Expr functor scan.
case 22: result=ScanFunctorSegmentExpr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
// Label 23: continues the Expr label match after its opening character, with the matched frame as
// arg.
case 23: result=MatchFunctorSegmentExpr((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
}return result;
}

/// <summary>
/// Selects the variant that apply runs: 0 Plain, 1 Cast, 2 Call, 3 Expr; only the constructor sets
/// it.
/// </summary>
private int closureid=0;
/// <summary>
/// The env goes to the base ClosureAtom, and apply and label 18 later adjoin match frames to it;
/// the globals argument is not stored.
/// </summary>
public MtMapClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){closureid=cid;}

/// <summary>
/// Matches args with the matcher for closureid and, on success, runs the variant on env extended by
/// the head frame. exp tells how a failed match is reported: for Symbols.CallXOperator the empty
/// stream is returned, for any other SymbolAtom that symbol is returned, and for anything else an
/// UnknownErrorException is thrown. Its message is exp's text, or a fixed text when exp is null.
/// </summary>
public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable result=null;Flowable bindings=null;
switch(closureid){
// Expr variant: one argument, bound as Expression.
case 3:bindings=MatchExprArgs(args,env,globals);
if(bindings!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=EvalExpr(env.adjoin(bindings.getHead()),globals);break;
// Call variant: three arguments, the last a CallToken form.
case 2:bindings=MatchCallArgs(args,env,globals);
// Under CallXOperator, evaluation is wrapped as the flatmap continuation with label 18 on the
// bindings stream, instead of calling EvalCall on the head frame directly.
if(bindings!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
if(exp!=Symbols.CallXOperator)result=EvalCall(env.adjoin(bindings.getHead()),globals);
else result=bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{globals}));
break;
// Cast variant: three arguments, result cast unless nil.
case 1:bindings=MatchCastArgs(args,env,globals);
if(bindings!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=EvalCast(env.adjoin(bindings.getHead()),globals);break;
// Plain variant: three arguments, MtMap4 value returned as is.
case 0:bindings=MatchPlainArgs(args,env,globals);
if(bindings!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=EvalPlain(env.adjoin(bindings.getHead()),globals);break;
}
// Checked only after a failed match; a successful match keeps the result from the variant above.
if(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
if(exp==Symbols.CallXOperator)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)result=exp;
else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp==null?"Out of the language":exp.ToString());
// Either the variant's value, the empty stream, or the symbol passed as exp.
return result;
}
}


}
