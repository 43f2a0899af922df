/*
 * Three closure atoms that each bind their argument list to a pattern variable and test whether
 * its first element is a compound headed by one fixed functor with exactly two operands. On a
 * match, the operands are bound in a fresh frame layered onto the environment. A callable looked
 * up there is then forced for its effects, and a second callable's result on the first operand is
 * passed, with a per-class literal, to a third callable. Input that does not match yields
 * Compound.nil or Globals.FALSE, depending on the fallback result.
 */
using System;
namespace Zenletia.JLCA.Maps{

using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;




/// <summary>
/// The only class-specific part is Literals.z13807, passed in EvaluateFieldAccess.
/// </summary>
public class com_ms_win32_MENUITEMINFO_fMask : ClosureAtom {



/// <summary>
/// The environment given to the base class is the one apply matches arguments against.
/// </summary>
public com_ms_win32_MENUITEMINFO_fMask(Environment env):base(env) {
}


public override Flowable apply(Compound args, Flowable exp, Globals globals) {

Environment matchEnv=null;

 // mmpat returns an environment where the whole argument list is bound to Symbols.m12756, which
 // MatchAndEvaluate reads back.
 matchEnv=MUtils.mmpat(Symbols.m12756, args, env);


return this.MatchAndEvaluate(matchEnv, globals);
}


public Flowable MatchAndEvaluate(Environment env, Globals globals)  {

 Sexp expr;
Flowable syntaxErrorHandlerResult;
Frame cframe;
// Only the head of the bound value is examined, so the first argument is the expression to match
// and any later arguments play no part here.
expr=(Sexp)env.lookupVariable(Symbols.m12756).getHead();
// Each attempt starts from the empty PairFrame.nil so no bindings carry between attempts. Any
// result other than KStream.theEmptyStream counts as success, and its head is taken as the frame
// to layer onto env.
if((syntaxErrorHandlerResult=this.MatchStructAccess(expr, (cframe=PairFrame.nil), env, globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)syntaxErrorHandlerResult.getHead());
return this.EvaluateFieldAccess(env, globals);
}

else 
if((syntaxErrorHandlerResult=this.MatchFallback(expr, (cframe=PairFrame.nil), env, globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)syntaxErrorHandlerResult.getHead());
return Compound.nil;
}

else return Globals.FALSE;
}

public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
}

/// <summary>
/// Runs in the environment extended with the two operands. All solutions of the first call are
/// forced and then discarded, so that call only contributes its effects, and they happen before the
/// returned value is computed.
/// </summary>
public Flowable EvaluateFieldAccess(Environment env, Globals globals)  {

env.lookupVariable(Symbols.z112761).apply(env.lookupVariable(Symbols.z116905).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

// Wraps the value bound to Symbols.z112773 (the first operand) as a one-element list and applies
// Symbols.z112779 to it. Symbols.z112763 is then applied to the two-element list of that result
// and Literals.z13807.
return env.lookupVariable(Symbols.z112763).apply(env.lookupVariable(Symbols.z112779).apply(env.lookupVariable(Symbols.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Literals.z13807).cross(Compound.consFunc, Compound.nil)), null, globals);
}

public Flowable MatchStructAccess(Sexp exp, Frame cframe, Environment env, Globals globals)  {


// wfeFunctorCheckExpression gives null when exp is not headed by Symbols.z112777; otherwise the
// cdr of its result, the operand list, is bound.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(Symbols.z112777)))!=null)
return this.BindStructFields(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}

public Flowable BindStructFields(Compound exp, Frame cframe, Environment env, Globals globals)  {


 // Exactly two operands are required. With F the checked functor, (F a b) binds a to
 // Symbols.z112773 and b to Symbols.m12774, while (F a) or (F a b c) yields the empty stream and
 // sends MatchAndEvaluate to the fallback.
 if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(Symbols.z112773,(Flowable)exp.car));

 exp=exp.cdr;


cframe=cframe.addBinding(new Binding(Symbols.m12774,(Flowable)exp.car));

 exp=exp.cdr;

 // The frame itself is the success value, which MatchAndEvaluate tells apart from
 // KStream.theEmptyStream.
 return cframe;
}

else 
return KStream.theEmptyStream;
}

}


///-------


public class com_ms_win32_MENUITEMINFO_fState : ClosureAtom {



/// <summary>
/// Matches and evaluates exactly as com_ms_win32_MENUITEMINFO_fMask does; only the literal used in
/// EvaluateFieldAccess, Literals.z116963, differs.
/// </summary>
public com_ms_win32_MENUITEMINFO_fState(Environment env):base(env) {
}


public override Flowable apply(Compound args, Flowable exp, Globals globals) {

Environment matchEnv=null;

 matchEnv=MUtils.mmpat(Symbols.m12756, args, env);


return this.MatchAndEvaluate(matchEnv, globals);
}


public Flowable MatchAndEvaluate(Environment env, Globals globals)  {

 Sexp expr;
Flowable syntaxErrorHandlerResult;
Frame cframe;
expr=(Sexp)env.lookupVariable(Symbols.m12756).getHead();
if((syntaxErrorHandlerResult=this.MatchStructAccess(expr, (cframe=PairFrame.nil), env, globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)syntaxErrorHandlerResult.getHead());
return this.EvaluateFieldAccess(env, globals);
}

else 
if((syntaxErrorHandlerResult=this.MatchFallback(expr, (cframe=PairFrame.nil), env, globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)syntaxErrorHandlerResult.getHead());
return Compound.nil;
}

else return Globals.FALSE;
}

public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
}

public Flowable EvaluateFieldAccess(Environment env, Globals globals)  {

env.lookupVariable(Symbols.z112761).apply(env.lookupVariable(Symbols.z116905).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

// Same call chain as the first class, with Literals.z116963 as the second element of the final
// argument list.
return env.lookupVariable(Symbols.z112763).apply(env.lookupVariable(Symbols.z112779).apply(env.lookupVariable(Symbols.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Literals.z116963).cross(Compound.consFunc, Compound.nil)), null, globals);
}

public Flowable MatchStructAccess(Sexp exp, Frame cframe, Environment env, Globals globals)  {


if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(Symbols.z112777)))!=null)
return this.BindStructFields(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}

public Flowable BindStructFields(Compound exp, Frame cframe, Environment env, Globals globals)  {


 // Same two-operand rule: any other count returns the empty stream and leads to the fallback
 // branch.
 if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(Symbols.z112773,(Flowable)exp.car));

 exp=exp.cdr;


cframe=cframe.addBinding(new Binding(Symbols.m12774,(Flowable)exp.car));

 exp=exp.cdr;

 return cframe;
}

else 
return KStream.theEmptyStream;
}

}


///-------


public class com_ms_win32_MENUITEMINFO_fType : ClosureAtom {



/// <summary>
/// Matches and evaluates exactly as the two classes above do; only the literal, Literals.z116973,
/// differs.
/// </summary>
public com_ms_win32_MENUITEMINFO_fType(Environment env):base(env) {
}


public override Flowable apply(Compound args, Flowable exp, Globals globals) {

Environment matchEnv=null;

 matchEnv=MUtils.mmpat(Symbols.m12756, args, env);


return this.MatchAndEvaluate(matchEnv, globals);
}


public Flowable MatchAndEvaluate(Environment env, Globals globals)  {

 Sexp expr;
Flowable syntaxErrorHandlerResult;
Frame cframe;
expr=(Sexp)env.lookupVariable(Symbols.m12756).getHead();
if((syntaxErrorHandlerResult=this.MatchStructAccess(expr, (cframe=PairFrame.nil), env, globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)syntaxErrorHandlerResult.getHead());
return this.EvaluateFieldAccess(env, globals);
}

else 
if((syntaxErrorHandlerResult=this.MatchFallback(expr, (cframe=PairFrame.nil), env, globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)syntaxErrorHandlerResult.getHead());
return Compound.nil;
}

else return Globals.FALSE;
}

public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
}

public Flowable EvaluateFieldAccess(Environment env, Globals globals)  {

env.lookupVariable(Symbols.z112761).apply(env.lookupVariable(Symbols.z116905).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

// Same call chain again, ending with Literals.z116973 as the second argument to Symbols.z112763.
return env.lookupVariable(Symbols.z112763).apply(env.lookupVariable(Symbols.z112779).apply(env.lookupVariable(Symbols.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Literals.z116973).cross(Compound.consFunc, Compound.nil)), null, globals);
}

public Flowable MatchStructAccess(Sexp exp, Frame cframe, Environment env, Globals globals)  {


if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(Symbols.z112777)))!=null)
return this.BindStructFields(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}

public Flowable BindStructFields(Compound exp, Frame cframe, Environment env, Globals globals)  {


 // As before, the first operand goes to Symbols.z112773 and the second to Symbols.m12774; other
 // lengths fail the structure match.
 if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(Symbols.z112773,(Flowable)exp.car));

 exp=exp.cdr;


cframe=cframe.addBinding(new Binding(Symbols.m12774,(Flowable)exp.car));

 exp=exp.cdr;

 return cframe;
}

else 
return KStream.theEmptyStream;
}

}


//--------

}
