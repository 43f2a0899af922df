/*
 * Rewrites one kind of expression by pattern matching. apply binds the incoming arguments, and
 * Evaluate tries four structural cases in a fixed order, then a catch-all, then returns FALSE.
 * Each case checks the head functor, binds argument positions one at a time into a Frame, and runs
 * a test for each position that prunes the stream of frames. Matching is written in
 * continuation-passing style: each step flatmaps its frames through a GenericInternalFunction
 * whose integer label call dispatches, either to the next argument matcher or to keep a frame
 * whose test was not FALSE. The first surviving frame is adjoined to the environment and that
 * case's action runs.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
using MapLiterals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {

/// <summary>
/// Declares no fields of its own, so all match state moves through the Frame and Environment
/// parameters and through the state arrays captured by each GenericInternalFunction.
/// </summary>
public class com_ms_dxmedia_Statics_roundRect:ClosureAtom {
/// <summary>
/// The env stored by the base is the one apply later extends with the argument bindings.
/// </summary>
public com_ms_dxmedia_Statics_roundRect(Environment env)
  : base(env) {
}

/// <summary>
/// Invoked when the closure is called; exp is ignored, and the whole args list goes to MUtils.mmpat
/// under the pattern xxxx.z166705.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment localEnv = null;
// The resulting environment must bind xxxx.z166705, because Evaluate starts by looking that
// variable up and taking its head.
localEnv = MUtils.mmpat(xxxx.z166705,
		    args, env);
return Evaluate(localEnv, globals);
}
/// <summary>
/// Returns the result of the first case whose match stream is not empty; once one succeeds, later
/// cases are never tried. Only the head frame of the winning stream is used, so any further
/// solutions of that match are dropped.
/// </summary>
public Flowable Evaluate(Environment env, Globals globals) {
// dest is the first element of the value bound in apply; the rest of that value is not examined.
Sexp dest = env.lookupVariable(xxxx.z166705).getHead();
Flowable resultList;
// Every case starts from the same empty frame, PairFrame.nil.
Frame cframe = PairFrame.nil;
// Cases 1 and 3 accept the same shape: functor m66754, a target sub-expression, then four
// arguments. They differ only in their argument tests and one literal in the rewrite, so case 1
// wins whenever both would match.
if ((resultList =MatchCase1(dest,cframe,env,globals)) != KStream.theEmptyStream){
 // Adjoining the frame exposes the matched pieces to RewriteCase1 as variables, for example m67124
 // for the first argument after the target.
 env = env.adjoin((Frame)resultList.getHead());
return RewriteCase1(env, globals);
}else if ((resultList =MatchCase2(dest,cframe,env,globals)) != KStream.theEmptyStream){
 // Cases 2 and 4 both match functor z166783 followed by four arguments with no target; case 2 is
 // tried first, so its tests take precedence.
 env = env.adjoin((Frame)resultList.getHead());
// The result is the function bound to xxxx.m66784 called with an empty argument list; the new
// bindings reach it only through whatever that function looks up itself.
return env.lookupVariable(xxxx.m66784).apply(Compound.nil, null,
		       globals);
}else if ((resultList =MatchCase3(dest,cframe,env,globals)) != KStream.theEmptyStream){
 // Reached only when cases 1 and 2 failed; case 3's tests compare against z166745 applied to a
 // literal instead of z167177().
 env = env.adjoin((Frame)resultList.getHead());
return RewriteCase3(env, globals);
}else if ((resultList =MatchCase4(dest,cframe,env,globals)) != KStream.theEmptyStream){
 env = env.adjoin((Frame)resultList.getHead());
// Case 4 ends with the same call as case 2.
return env.lookupVariable(xxxx.m66784).apply(Compound.nil, null,
		       globals);
}else if ((resultList =MatchAny(dest,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
 // MatchAny ignores the expression and hands back the frame it was given; when that counts as a
 // non-empty result the call yields Compound.nil, otherwise Evaluate returns Globals.FALSE.
 env = env.adjoin((Frame)resultList.getHead());
return Compound.nil;
}
else return Globals.FALSE; 
}
/// <summary>
/// Accepts any expression without inspecting it and without adding bindings.
/// </summary>
public Flowable MatchAny(Sexp expr, Frame cframe,
			Environment env, Globals globals) {
return cframe;
}
/// <summary>
/// Requires functor z166783. wfeFunctorCheckExpression returns the expression, which is then used
/// as a Compound whose cdr is the argument list, or null when the functor differs.
/// </summary>
public Flowable MatchCase4(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z166783))!=null)
   return MatchCase4Arg1(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// Binds the first argument to m67124 and keeps the frame only if TestCase4Arg1 passes. Each
/// surviving frame continues through label 29 (MatchCase4Arg2), with the rest of the list, env and
/// globals saved in the state array.
/// </summary>
public Flowable MatchCase4Arg1(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// An empty argument list cannot supply a first argument, so the case fails with the empty stream.
if (exp!=Compound.nil) {
return FilterCase4Arg1(BindCase4Arg1(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		29,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase4Arg2(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds the second argument to z167125; label 28 resumes at MatchCase4Arg3 with the remaining
// list.
if (exp!=Compound.nil) {
return FilterCase4Arg2(BindCase4Arg2(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		28,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase4Arg3(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds the third argument to m67126; label 27 resumes at MatchCase4Arg4.
if (exp!=Compound.nil) {
return FilterCase4Arg3(BindCase4Arg3(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		27,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase4Arg4(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// The last position also enforces arity by requiring exactly one element left. Arguments (a b c d)
// reach this point as (d) and pass; (a b c d e) arrive as (d e) and fail, and (a b c) arrive as
// nil and fail.
if (exp!=Compound.nil&&exp.cdr==Compound.nil)
 return FilterCase4Arg4((BindCase4Arg4(exp.car,cframe,env,globals)), env, globals);
else return KStream.theEmptyStream;
}public Flowable FilterCase4Arg4(Flowable matchresult, Environment env,
			Globals globals) {
// Turns a test result into a frame stream. An empty bind result stays empty. A single test value
// keeps the frame unless it equals Globals.FALSE. A test yielding several values is flatmapped
// through label 26, which emits the frame once per non-FALSE value, so the same frame can appear
// several times.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
// The test runs in env extended with the candidate frame, so the just-bound z167421 is visible to
// TestCase4Arg4.
test = TestCase4Arg4(env.adjoin((Frame)matchresult), globals);
// Only a result equal to Globals.FALSE counts as failure; any other single value passes.
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  26,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase4Arg4(Environment env, Globals globals) {
// Calls the predicate bound at m66744 with two arguments: the value of z167421, and the result of
// applying z166745 to a one-element list holding MapLiterals.m67160.
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(MapLiterals.m67160.cross(Compound.consFunc, Compound.nil), null,
		   globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase4Arg4(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
// Records the fourth argument under z167421; both the filter test and any later use read this
// binding.
return cframe.addBinding(new Binding(xxxx.z167421,exp));
}public Flowable FilterCase4Arg3(Flowable matchresult, Environment env,
			Globals globals) {
// Same pruning as FilterCase4Arg4; a multi-valued test goes through label 25.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase4Arg3(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  25,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase4Arg3(Environment env, Globals globals) {
// Same predicate and comparison value as the other case 4 tests, applied to the third argument
// m67126.
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(MapLiterals.m67160.cross(Compound.consFunc, Compound.nil), null,
		   globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase4Arg3(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.m67126,exp));
}public Flowable FilterCase4Arg2(Flowable matchresult, Environment env,
			Globals globals) {
// Label 24 handles a multi-valued test for the second argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase4Arg2(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  24,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase4Arg2(Environment env, Globals globals) {
// Applies the case 4 test to the second argument z167125.
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(MapLiterals.m67160.cross(Compound.consFunc, Compound.nil), null,
		   globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase4Arg2(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.z167125,exp));
}public Flowable FilterCase4Arg1(Flowable matchresult, Environment env,
			Globals globals) {
// Label 23 handles a multi-valued test for the first argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase4Arg1(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  23,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase4Arg1(Environment env, Globals globals) {
// Case 4 tests differ from case 2 only in the second argument to m66744: here it is z166745
// applied to MapLiterals.m67160, while case 2 calls z167177 with no arguments.
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(MapLiterals.m67160.cross(Compound.consFunc, Compound.nil), null,
		   globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase4Arg1(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.m67124,exp));
}public Flowable RewriteCase3(Environment env, Globals globals) {
// Two calls run first only for their effects: forceAllSolutions drives each result stream to
// completion and discards the values. The first passes z166817, which no matcher here binds, so it
// resolves from the environment built in apply.
env.lookupVariable(xxxx.m66816).apply(env.lookupVariable(xxxx.z166817).cross(Compound.consFunc, Compound.nil),null
		 ,globals).forceAllSolutions();
// The second passes z166775, the first argument of the target sub-expression bound by
// BindCase3Target.
env.lookupVariable(xxxx.z171483).apply(env.lookupVariable(xxxx.z166775).cross(Compound.consFunc, Compound.nil),null
		 ,globals).forceAllSolutions();
// Returns m66766 applied to two values. The first is a chain: m66732 on z166821(), then three
// z166731 calls that each add one literal (m66822, z166823, then z175545). The second is m66768
// applied to the four matched arguments, each first passed through z166795.
return env.lookupVariable(xxxx.m66766).
    apply(env.lookupVariable(xxxx.z166731).
	  apply(env.lookupVariable(xxxx.z166731).
		apply(env.lookupVariable(xxxx.z166731).
		      apply(env.lookupVariable(xxxx.m66732).
			    apply(env.lookupVariable(xxxx.z166821).
				  apply(Compound.nil, null,
		   globals).cross(Compound.consFunc, Compound.nil),
			     null,globals).cross(Compound.consFunc, MapLiterals.m66822.cross(Compound.consFunc, Compound.nil)),
		   null,globals).cross(Compound.consFunc, MapLiterals.z166823.cross(Compound.consFunc, Compound.nil)),
	   null,globals).cross(Compound.consFunc, MapLiterals.z175545.cross(Compound.consFunc, Compound.nil)),
     null,globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m66768).
	  apply(env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, Compound.nil),
		   null,globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, Compound.nil),
		   null,globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.m67126).cross(Compound.consFunc, Compound.nil),
		   null,globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z167421).cross(Compound.consFunc, Compound.nil),
		   null,globals).cross(Compound.consFunc, Compound.nil)))),
	   null,globals).cross(Compound.consFunc, Compound.nil)),
    null,globals);
}public Flowable MatchCase3(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
// Same functor check as case 1; the cdr must hold the target followed by four arguments.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m66754))!=null)
   return MatchCase3Target(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// The first element must itself be an m66778 expression with exactly two arguments. Each frame
/// from that binding flows through label 22 into MatchCase3Arg1 with the remaining list.
/// </summary>
public Flowable MatchCase3Target(Compound exp, Frame cframe,
			Environment env, Globals globals) {
if (exp!=Compound.nil) {
return MatchCase3TargetHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(
		this,
		22,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase3Arg1(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds m67124 and filters it; label 21 continues at MatchCase3Arg2.
if (exp!=Compound.nil) {
return FilterCase3Arg1(BindCase3Arg1(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		21,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase3Arg2(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds z167125; label 20 continues at MatchCase3Arg3.
if (exp!=Compound.nil) {
return FilterCase3Arg2(BindCase3Arg2(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		20,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase3Arg3(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds m67126; label 19 continues at MatchCase3Arg4.
if (exp!=Compound.nil) {
return FilterCase3Arg3(BindCase3Arg3(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		19,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase3Arg4(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Exactly one argument must remain, so case 3 needs a target plus four arguments in total.
if (exp!=Compound.nil&&exp.cdr==Compound.nil)
 return FilterCase3Arg4((BindCase3Arg4(exp.car,cframe,env,globals)), env, globals);
else return KStream.theEmptyStream;
}public Flowable FilterCase3Arg4(Flowable matchresult, Environment env,
			Globals globals) {
// Label 18 handles a multi-valued test for the fourth argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase3Arg4(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  18,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase3Arg4(Environment env, Globals globals) {
// Compares against z166745 applied to MapLiterals.m67160, the same value case 4 uses.
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(MapLiterals.m67160.cross(Compound.consFunc, Compound.nil), null,
		   globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase3Arg4(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.z167421,exp));
}public Flowable FilterCase3Arg3(Flowable matchresult, Environment env,
			Globals globals) {
// Label 17 handles a multi-valued test for the third argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase3Arg3(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  17,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase3Arg3(Environment env, Globals globals) {
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(MapLiterals.m67160.cross(Compound.consFunc, Compound.nil), null,
		   globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase3Arg3(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.m67126,exp));
}public Flowable FilterCase3Arg2(Flowable matchresult, Environment env,
			Globals globals) {
// Label 16 handles a multi-valued test for the second argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase3Arg2(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  16,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase3Arg2(Environment env, Globals globals) {
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(MapLiterals.m67160.cross(Compound.consFunc, Compound.nil), null,
		   globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase3Arg2(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.z167125,exp));
}public Flowable FilterCase3Arg1(Flowable matchresult, Environment env,
			Globals globals) {
// Label 15 handles a multi-valued test for the first argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase3Arg1(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  15,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase3Arg1(Environment env, Globals globals) {
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(xxxx.z166745).apply(MapLiterals.m67160.cross(Compound.consFunc, Compound.nil), null,
		   globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase3Arg1(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.m67124,exp));
}public Flowable MatchCase3TargetHead(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
// If the target's functor is not m66778, the empty stream ends case 3 before any argument is
// bound.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m66778))!=null)
   return BindCase3Target(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}
public Flowable BindCase3Target(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// The target must have exactly two arguments: (u v) binds z166775 to u and z166751 to v, while one
// or three arguments fail the case.
if (exp.Length()==2) {
 cframe =
   cframe.addBinding(new Binding(xxxx.z166775,exp.car));
     exp = exp.cdr;
   cframe =
   cframe.addBinding(new Binding(xxxx.z166751,exp.car));
     exp = exp.cdr; return cframe;}else return KStream.theEmptyStream;
}
/// <summary>
/// Case 2 matches functor z166783 with four arguments directly after it and no target.
/// </summary>
public Flowable MatchCase2(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z166783))!=null)
   return MatchCase2Arg1(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// Binds m67124; label 14 continues at MatchCase2Arg2.
/// </summary>
public Flowable MatchCase2Arg1(Compound exp, Frame cframe,
			Environment env, Globals globals) {
if (exp!=Compound.nil) {
return FilterCase2Arg1(BindCase2Arg1(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		14,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase2Arg2(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds z167125; label 13 continues at MatchCase2Arg3.
if (exp!=Compound.nil) {
return FilterCase2Arg2(BindCase2Arg2(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		13,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase2Arg3(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds m67126; label 12 continues at MatchCase2Arg4.
if (exp!=Compound.nil) {
return FilterCase2Arg3(BindCase2Arg3(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		12,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase2Arg4(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Requires exactly one remaining argument, for four in total.
if (exp!=Compound.nil&&exp.cdr==Compound.nil)
 return FilterCase2Arg4((BindCase2Arg4(exp.car,cframe,env,globals)), env, globals);
else return KStream.theEmptyStream;
}public Flowable FilterCase2Arg4(Flowable matchresult, Environment env,
			Globals globals) {
// Label 11 handles a multi-valued test for the fourth argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase2Arg4(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  11,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase2Arg4(Environment env, Globals globals) {
// m66744 compares z167421 with the value of z167177 called with no arguments; that call is made
// again for every test.
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(xxxx.z167177).apply(Compound.nil,
		  null,globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase2Arg4(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.z167421,exp));
}public Flowable FilterCase2Arg3(Flowable matchresult, Environment env,
			Globals globals) {
// Label 10 handles a multi-valued test for the third argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase2Arg3(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  10,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase2Arg3(Environment env, Globals globals) {
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(xxxx.z167177).apply(Compound.nil,
		  null,globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase2Arg3(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.m67126,exp));
}public Flowable FilterCase2Arg2(Flowable matchresult, Environment env,
			Globals globals) {
// Label 9 handles a multi-valued test for the second argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase2Arg2(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  9,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase2Arg2(Environment env, Globals globals) {
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(xxxx.z167177).apply(Compound.nil,
		  null,globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase2Arg2(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.z167125,exp));
}public Flowable FilterCase2Arg1(Flowable matchresult, Environment env,
			Globals globals) {
// Label 8 handles a multi-valued test for the first argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase2Arg1(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  8,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase2Arg1(Environment env, Globals globals) {
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(xxxx.z167177).apply(Compound.nil,
		  null,globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase2Arg1(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.m67124,exp));
}public Flowable RewriteCase1(Environment env, Globals globals) {
// The same two effect-only calls as RewriteCase3, made in the same order before the result is
// built.
env.lookupVariable(xxxx.m66816).apply(env.lookupVariable(xxxx.z166817).cross(Compound.consFunc, Compound.nil),null
		 ,globals).forceAllSolutions();
env.lookupVariable(xxxx.z171483).apply(env.lookupVariable(xxxx.z166775).cross(Compound.consFunc, Compound.nil),null
		 ,globals).forceAllSolutions();
// Builds the same nested shape as RewriteCase3; only the third literal differs, m75498 here
// instead of z175545.
return env.lookupVariable(xxxx.m66766).
    apply(env.lookupVariable(xxxx.z166731).
	  apply(env.lookupVariable(xxxx.z166731).
		apply(env.lookupVariable(xxxx.z166731).
		      apply(env.lookupVariable(xxxx.m66732).
			    apply(env.lookupVariable(xxxx.z166821).
				  apply(Compound.nil, null,
		   globals).cross(Compound.consFunc, Compound.nil),
			     null,globals).cross(Compound.consFunc, MapLiterals.m66822.cross(Compound.consFunc, Compound.nil)),
		   null,globals).cross(Compound.consFunc, MapLiterals.z166823.cross(Compound.consFunc, Compound.nil)),
	   null,globals).cross(Compound.consFunc, MapLiterals.m75498.cross(Compound.consFunc, Compound.nil)),
     null,globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m66768).
	  apply(env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, Compound.nil),
		   null,globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, Compound.nil),
		   null,globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.m67126).cross(Compound.consFunc, Compound.nil),
		   null,globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z167421).cross(Compound.consFunc, Compound.nil),
		   null,globals).cross(Compound.consFunc, Compound.nil)))),
	   null,globals).cross(Compound.consFunc, Compound.nil)),
    null,globals);
}public Flowable MatchCase1(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
// Case 1's entry check. A non-matching functor returns the empty stream, and Evaluate falls
// through to case 2.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m66754))!=null)
   return MatchCase1Target(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// Label 7 carries each frame from the target binding into MatchCase1Arg1 with the rest of the
/// list.
/// </summary>
public Flowable MatchCase1Target(Compound exp, Frame cframe,
			Environment env, Globals globals) {
if (exp!=Compound.nil) {
return MatchCase1TargetHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(
		this,
		7,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase1Arg1(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds m67124; label 6 continues at MatchCase1Arg2.
if (exp!=Compound.nil) {
return FilterCase1Arg1(BindCase1Arg1(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		6,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase1Arg2(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds z167125; label 5 continues at MatchCase1Arg3.
if (exp!=Compound.nil) {
return FilterCase1Arg2(BindCase1Arg2(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		5,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase1Arg3(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds m67126; label 4 continues at MatchCase1Arg4.
if (exp!=Compound.nil) {
return FilterCase1Arg3(BindCase1Arg3(exp.car,cframe,env,globals), env,
		 globals).flatmap(new GenericInternalFunction(
		this,
		4,
		  new object[]{exp.cdr,env,globals}));
}else return KStream.theEmptyStream;
}public Flowable MatchCase1Arg4(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// The final arity check for case 1; a list with extra arguments fails here even if every earlier
// test passed.
if (exp!=Compound.nil&&exp.cdr==Compound.nil)
 return FilterCase1Arg4((BindCase1Arg4(exp.car,cframe,env,globals)), env, globals);
else return KStream.theEmptyStream;
}public Flowable FilterCase1Arg4(Flowable matchresult, Environment env,
			Globals globals) {
// Label 3 handles a multi-valued test for the fourth argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase1Arg4(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  3,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase1Arg4(Environment env, Globals globals) {
// Compares with z167177(), the same value case 2 uses.
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(xxxx.z167177).apply(Compound.nil,
		  null,globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase1Arg4(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.z167421,exp));
}public Flowable FilterCase1Arg3(Flowable matchresult, Environment env,
			Globals globals) {
// Label 2 handles a multi-valued test for the third argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase1Arg3(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  2,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase1Arg3(Environment env, Globals globals) {
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(xxxx.z167177).apply(Compound.nil,
		  null,globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase1Arg3(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.m67126,exp));
}public Flowable FilterCase1Arg2(Flowable matchresult, Environment env,
			Globals globals) {
// Label 1 handles a multi-valued test for the second argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase1Arg2(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  1,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase1Arg2(Environment env, Globals globals) {
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(xxxx.z167177).apply(Compound.nil,
		  null,globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase1Arg2(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.z167125,exp));
}public Flowable FilterCase1Arg1(Flowable matchresult, Environment env,
			Globals globals) {
// Label 0 handles a multi-valued test for the first argument.
if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
else {
 Flowable test = null;
test = TestCase1Arg1(env.adjoin((Frame)matchresult), globals);
if (test==KStream.theEmptyStream) test = KStream.theEmptyStream;
else if (test.isSingletonStream())
  if (test!=Globals.FALSE) test = matchresult;
  else test = KStream.theEmptyStream;
else
 test = test.flatmap(new GenericInternalFunction(this,
		  0,
		  new object[]{matchresult}));
 return test; }
}public Flowable TestCase1Arg1(Environment env, Globals globals) {
return env.lookupVariable(xxxx.m66744).apply(env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(xxxx.z167177).apply(Compound.nil,
		  null,globals).cross(Compound.consFunc, Compound.nil)),
		   null, globals);
}public Flowable BindCase1Arg1(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
return cframe.addBinding(new Binding(xxxx.m67124,exp));
}public Flowable MatchCase1TargetHead(Sexp exp, Frame cframe,
			Environment env, Globals globals) {
// Checks functor m66778 on the target, as MatchCase3TargetHead does.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m66778))!=null)
   return BindCase1Target(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}
public Flowable BindCase1Target(Compound exp, Frame cframe,
			Environment env, Globals globals) {
// Binds the target's two arguments in order: the first to z166775, which RewriteCase1 passes to
// z171483, and the second to z166751.
if (exp.Length()==2) {
 cframe =
   cframe.addBinding(new Binding(xxxx.z166775,exp.car));
     exp = exp.cdr;
   cframe =
   cframe.addBinding(new Binding(xxxx.z166751,exp.car));
     exp = exp.cdr; return cframe;}else return KStream.theEmptyStream;
}
/// <summary>
/// Dispatches every continuation created in this class by its label. Filter labels (0–3, 8–11,
/// 15–18, 23–26) receive one test value and return the saved frame in state[0] unless the value is
/// Globals.FALSE. Step labels (4–7, 12–14, 19–22, 27–29) receive a frame and resume matching, with
/// state holding the remaining list, env and globals.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
  Flowable value = null;
switch(label) {
// Labels 0 to 3 serve FilterCase1Arg1 through FilterCase1Arg4, in that order.
case 0:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 1:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 2:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 3:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
// Case 1 step labels count down along the pattern: 7 follows the target, 6 the first argument, 5
// the second, 4 the third.
case 4:
value = MatchCase1Arg4((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 5:
value = MatchCase1Arg3((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 6:
value = MatchCase1Arg2((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 7:
value = MatchCase1Arg1((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
// Labels 8 to 11 serve FilterCase2Arg1 through FilterCase2Arg4.
case 8:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 9:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 10:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 11:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
// Case 2 has no target, so it needs only three step labels: 14 after the first argument, 13 after
// the second, 12 after the third.
case 12:
value = MatchCase2Arg4((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 13:
value = MatchCase2Arg3((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 14:
value = MatchCase2Arg2((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
// Labels 15 to 18 serve FilterCase3Arg1 through FilterCase3Arg4.
case 15:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 16:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 17:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 18:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
// Labels 19 to 22 mirror case 1's 4 to 7: 22 follows the target and 19 leads into the fourth
// argument.
case 19:
value = MatchCase3Arg4((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 20:
value = MatchCase3Arg3((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 21:
value = MatchCase3Arg2((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 22:
value = MatchCase3Arg1((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
// Labels 23 to 26 serve FilterCase4Arg1 through FilterCase4Arg4.
case 23:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 24:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 25:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
case 26:
if(arg != Globals.FALSE) value = (Flowable) state[0];
else return KStream.theEmptyStream;
break;
// Labels 27 to 29 mirror case 2's 12 to 14.
case 27:
value = MatchCase4Arg4((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 28:
value = MatchCase4Arg3((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 29:
value = MatchCase4Arg2((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
}
  // A step label returns the next matcher's stream unchanged, which flatmap then merges into the
  // caller's stream.
  return value; 
}
}
}
